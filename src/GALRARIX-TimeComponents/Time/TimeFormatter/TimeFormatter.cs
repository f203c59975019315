/*
 * Keeps a clock's time as text produced by an ITimeFormatter and publishes it both as a string
 * source and as a data-output item. Any tick, emptiness change or direction change of the clock
 * reruns UpdateData. UpdateData formats the last tick time and raises DataChanged and StateChanged
 * only when the text differs from the stored one. The second constructor also names the item and
 * adds it to a container once the first has formatted the initial text.
 */
using System;
using GALRARIX.DataOutput;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;

namespace GALRARIX.TimeComponents
{
/// <summary>
/// The time of a clock as text, through an <see cref="ITimeFormatter"/>; it changes only when the text does.
/// </summary>
class TimeFormatter : IStringSource, IScoreboardItem, IScoreboardDataOutputItem
{
  private ITimeFormatter m_oFormatter;
  /// <summary>
  /// Starts empty, so a first format that yields "" raises no events.
  /// </summary>
  private string m_sData = "";
  private string m_sName = "";
  private StringReadOnly m_oReadOnly;
  private IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent;

  private IClockSource _m_oClock;
  /// <summary>
  /// Moves all three clock subscriptions from the old clock to the new one, so a replaced clock no
  /// longer drives this formatter.
  /// </summary>
  private IClockSource m_oClock
  {
    get
    {
      return _m_oClock;
    }
    set
    {
      if (_m_oClock != null)
      {
        _m_oClock.TimeTicked -= m_oClock_TimeTicked;
        _m_oClock.IsEmptyChanged -= m_oClock_IsEmptyChanged;
        _m_oClock.CountDirectionChanged -= m_oClock_CountDirectionChanged;
      }
      _m_oClock = value;
      if (_m_oClock != null)
      {
        _m_oClock.TimeTicked += m_oClock_TimeTicked;
        _m_oClock.IsEmptyChanged += m_oClock_IsEmptyChanged;
        _m_oClock.CountDirectionChanged += m_oClock_CountDirectionChanged;
      }
    }
  }

  public TimeFormatter(ITimeFormatter TheFormatter, IClockSource TheClock)
  {
    m_oFormatter = TheFormatter;
    // Assigning through the property hooks the clock's events before the first format.
    m_oClock = TheClock;
    UpdateData();
  }

  public TimeFormatter(ITimeFormatter TheFormatter, IClockSource TheClock, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
    : this(TheFormatter, TheClock)
  {
    // The name is set before the item is added to the container.
    m_sName = TheName;
    if (TheScoreboardItemContainer != null)
    {
      TheScoreboardItemContainer.AddScoreboardItem(this);
    }
  }

  public event ISourceGeneric<string>.DataChangedEventHandler DataChanged;

  event IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem.StateChanged
  {
    add { IScoreboardDataOutputItem_StateChangedEvent += value; }
    remove { IScoreboardDataOutputItem_StateChangedEvent -= value; }
  }

  public string Name
  {
    get { return m_sName; }
  }

  /// <summary>
  /// Gets or sets how the time is turned into text.
  /// </summary>
  public ITimeFormatter Formatter
  {
    get { return m_oFormatter; }
    // Reformats at once, so a new formatter shows without waiting for a tick. A null formatter
    // gives "".
    set
    {
      m_oFormatter = value;
      UpdateData();
    }
  }

  public string Data
  {
    get { return m_sData; }
  }

  /// <summary>
  /// Created on the first call and reused, so every caller shares one wrapper.
  /// </summary>
  public StringReadOnly AsReadOnly()
  {
    if (m_oReadOnly == null)
    {
      m_oReadOnly = new StringReadOnly(this);
    }
    return m_oReadOnly;
  }

  OptionsModular.BaseOptionObject IScoreboardDataOutputItem.State
  {
    get
    {
      // A fresh state object is built on each read, holding the current text.
      DataOutputState TheState = new DataOutputState();
      TheState.Value.Value = m_sData;
      return TheState;
    }
  }

  private class DataOutputState : OptionsModular.BaseOptionObject
  {
    public OptionsModular.StringOption Value = new OptionsModular.StringOption();
  }

  private void UpdateData()
  {
    string NewData = "";
    // A missing formatter or clock yields empty text rather than an error.
    if (m_oFormatter != null && m_oClock != null)
    {
      NewData = m_oFormatter.Format(m_oClock.LastTickTime, m_oClock.CountDirection, m_oClock.IsEmpty);
    }

    // Unchanged text raises nothing. With a formatter that shows whole seconds, many ticks a
    // second still produce one change per second.
    if (NewData == m_sData)
    {
      return;
    }
    m_sData = NewData;

    // Each handler list is copied before the null check so an unsubscribe in between cannot make
    // the call fail.
    ISourceGeneric<string>.DataChangedEventHandler DataChangedEvent = DataChanged;
    if (DataChangedEvent != null)
    {
      DataChangedEvent(this, m_sData);
    }

    IScoreboardDataOutputItem.StateChangedEventHandler StateChangedEvent = IScoreboardDataOutputItem_StateChangedEvent;
    if (StateChangedEvent != null)
    {
      StateChangedEvent(this);
    }
  }

  /// <summary>
  /// The event arguments are ignored. UpdateData rereads the clock's own properties instead.
  /// </summary>
  private void m_oClock_TimeTicked(IClockSource source, TimeSpan NewTime, Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
  {
    UpdateData();
  }

  private void m_oClock_IsEmptyChanged(IClockSource sender, bool NewIsEmpty)
  {
    UpdateData();
  }

  private void m_oClock_CountDirectionChanged(IClockSource sender, Timing.TimeKeeper.CountDirectionEnum NewCountDirection)
  {
    UpdateData();
  }
}
}
