/*
 * Publishes a clock's live state to scoreboard data output. The class listens to a clock's
 * RunningChanged and CountDirectionChanged events and to a formatted string source's DataChanged
 * event. Any of the three raises the item's StateChanged event, which carries nothing but the
 * sender. A listener then reads State, which builds a new snapshot holding the trimmed formatted
 * time, the running flag and the direction as "Up" or "Down". The interface members are
 * implemented explicitly, so State and StateChanged can only be reached through
 * IScoreboardDataOutputItem.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
namespace GALRARIX.TimeComponents
{
class ClockDataOutput: GALRARIX.Scoreboard.IScoreboardItem
, GALRARIX.DataOutput.IScoreboardDataOutputItem
{
  #region Properties
  /// <summary>
  /// Backing field for m_oClock. Writing it directly skips the event wiring that the property
  /// setter does.
  /// </summary>
  private GALRARIX.TimeComponents.Clock _m_oClock;
  /// <summary>
  /// The setter detaches both handlers from the previous clock before it stores the new one, then
  /// attaches them to the new one. At most one clock ever feeds StateChanged, and assigning null
  /// leaves no clock subscription.
  /// </summary>
  private GALRARIX.TimeComponents.Clock m_oClock
  {
    get
    {
      return this._m_oClock;
    }
    set
    {
      // New delegate objects are built on every set. Removal still finds the earlier ones because
      // delegates compare equal when they target the same method on the same instance.
      GALRARIX.TimeComponents.Clock.RunningChangedEventHandler oRunningChangedEventHandler =
                            new GALRARIX.TimeComponents.Clock.RunningChangedEventHandler(m_oClock_RunningChanged);
      GALRARIX.TimeComponents.Clock.CountDirectionChangedEventHandler oCountDirectionChangedEventHandler =
                            new GALRARIX.TimeComponents.Clock.CountDirectionChangedEventHandler(
                            m_oClock_CountDirectionChanged);

      if (this._m_oClock != null)
      {
        this._m_oClock.RunningChanged -= oRunningChangedEventHandler;
        this._m_oClock.CountDirectionChanged -= oCountDirectionChangedEventHandler;
      }
      this._m_oClock = value;
      if (this._m_oClock != null)
      {
        this._m_oClock.RunningChanged += oRunningChangedEventHandler;
        this._m_oClock.CountDirectionChanged += oCountDirectionChangedEventHandler;
      }
    }
  }

  private GALRARIX.StringComponents.IStringSource _m_oFormattedClock;
  /// <summary>
  /// Uses the same detach-then-attach pattern as m_oClock, so only the current string source can
  /// trigger StateChanged.
  /// </summary>
  private GALRARIX.StringComponents.IStringSource m_oFormattedClock
  {
    get
    {
      return this._m_oFormattedClock;
    }
    set
    {
      GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler
         oDataChangedEventHandler =
         new GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler(
         m_oFormattedClock_DataChanged);

      if (this._m_oFormattedClock != null)
      {
        this._m_oFormattedClock.DataChanged -= oDataChangedEventHandler;
      }
      this._m_oFormattedClock = value;
      if (this._m_oFormattedClock != null)
      {
        this._m_oFormattedClock.DataChanged += oDataChangedEventHandler;
      }
    }
  }
  #endregion Properties
  /// <summary>
  /// Sets the name to empty first. Assigning through the properties, not the fields, is what
  /// subscribes this item to both sources.
  /// </summary>
  public ClockDataOutput(GALRARIX.TimeComponents.Clock TheClock, GALRARIX.StringComponents.IStringSource TheFormattedClock)
  {
    m_sName = "";
    this.m_oClock = TheClock;
    this.m_oFormattedClock = TheFormattedClock;
  }

  /// <summary>
  /// The chained constructor has already wired both sources before the container sees this item, so
  /// the container receives a ready object. A null container simply skips registration.
  /// </summary>
  public ClockDataOutput(GALRARIX.TimeComponents.Clock TheClock, GALRARIX.StringComponents.IStringSource TheFormattedClock,
                         GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
    : this(TheClock, TheFormattedClock)
  {
    m_sName = TheName;
    if (TheScoreboardItemContainer != null)
    {
      TheScoreboardItemContainer.AddScoreboardItem(this);
    }
  }

  #region IScoreboardItem Members
  /// <summary>
  /// Set only by the constructors; it stays "" when the two-argument constructor is used.
  /// </summary>
  private string m_sName;
  public string Name
  {
    get
    {
      return m_sName;
    }
  }
  #endregion IScoreboardItem Members

  #region IScoreboardDataOutputItem Members
  /// <summary>
  /// The snapshot type returned by State. Running starts false and both strings start at the
  /// defaults of their option types until State fills them.
  /// </summary>
  private class DataOutputState : GALRARIX.OptionsModular.BaseOptionObject
  {
    public GALRARIX.OptionsModular.StringOption CurrentTime;
    public GALRARIX.OptionsModular.BooleanOption Running;
    public GALRARIX.OptionsModular.StringOption Direction;
    public DataOutputState()
    {
      this.CurrentTime = new GALRARIX.OptionsModular.StringOption();
      this.Running = new GALRARIX.OptionsModular.BooleanOption(false);
      this.Direction = new GALRARIX.OptionsModular.StringOption();
    }
  }

  /// <summary>
  /// Builds a new snapshot on every read, so callers never share or mutate a previous one. The
  /// values are read at call time, not when StateChanged fired.
  /// </summary>
  GALRARIX.OptionsModular.BaseOptionObject GALRARIX.DataOutput.IScoreboardDataOutputItem.State
  {
    get
    {
      GALRARIX.TimeComponents.ClockDataOutput.DataOutputState oState = new GALRARIX.TimeComponents.ClockDataOutput.DataOutputState();
#region "Adding current time information (formatted)"
      {
        var withBlock = oState;
        // Strings.Trim removes the spaces that formatters add with PadRight, so the output holds
        // just the digits and separator.
        withBlock.CurrentTime.Value = Strings.Trim(m_oFormattedClock.Data);
      }
#endregion
#region "Adding clock's running state"
      oState.Running.Value = m_oClock.Running;
#endregion
#region "Adding clock's direction"
      // Only Up yields "Up"; every other CountDirectionEnum value is reported as "Down".
      if (m_oClock.CountDirection == Timing.TimeKeeper.CountDirectionEnum.Up)
      {
        oState.Direction.Value = "Up";
      }
      else
      {
        oState.Direction.Value = "Down";
      }
#endregion
      return oState;
    }
  }
  #endregion IScoreboardDataOutputItem Members

#region Events
/// <summary>
/// Backing delegate for the explicit StateChanged event. It is null while no handler is attached.
/// </summary>
private GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent;
event GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler
 GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChanged
{
  add
  {
    IScoreboardDataOutputItem_StateChangedEvent =
      (GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler)System.Delegate.Combine(IScoreboardDataOutputItem_StateChangedEvent, value);
  }
  remove
  {
    IScoreboardDataOutputItem_StateChangedEvent =
      (GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler)
      System.Delegate.Remove(IScoreboardDataOutputItem_StateChangedEvent, value);
  }
}

  #region OnX Methods
  #endregion OnX Methods
  #region Event Handlers
  /// <summary>
  /// Copies the delegate to a local before testing for null, so the test and the call use the same
  /// invocation list. The new string is not passed on; listeners pull it through State.
  /// </summary>
  private void m_oFormattedClock_DataChanged(GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<string> sender, string NewData)
  {
    GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler theEvent = IScoreboardDataOutputItem_StateChangedEvent;
    if (theEvent != null)
    {
      theEvent(this);
    }
  }

  /// <summary>
  /// The new direction is dropped here too; State rereads it from the clock.
  /// </summary>
  private void m_oClock_CountDirectionChanged(Clock source, Timing.TimeKeeper.CountDirectionEnum NewCountDirection)
  {
    GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler theEvent = IScoreboardDataOutputItem_StateChangedEvent;
    if (theEvent != null)
    {

      theEvent(this);
    }
  }

  /// <summary>
  /// Running changes raise the same argument-free notification as the other two sources.
  /// </summary>
  private void m_oClock_RunningChanged(Clock source, bool NewRunning)
  {
    GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler theEvent = IScoreboardDataOutputItem_StateChangedEvent;
    if (theEvent != null)
    {
      theEvent(this);
    }
  }
  #endregion Event Handlers
#endregion Events
}
}
