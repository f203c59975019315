/*
 * Wraps another IClockSource and exposes only its read surface. Every property getter reads
 * straight through to the wrapped source. Every event the source raises is raised again here, with
 * this object as the sender and the other arguments unchanged. The private source property does
 * the wiring: it attaches eight private handlers to a new source and detaches them from the old
 * one, so the wrapper keeps no clock state of its own. Among the members shown, none sets the
 * time, direction or running state, so holders of this object can only watch and query the clock.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;

namespace GALRARIX.TimeComponents
{
 public class ClockReadOnly: IClockSource
{
  #region Properties
  /// <summary>
  /// Backing field for m_oSource. Writing it directly would skip the subscription work done by the
  /// property.
  /// </summary>
  private GALRARIX.TimeComponents.IClockSource _m_oSource;
  /// <summary>
  /// The setter removes all eight handlers from the old source before it stores the new one, then
  /// attaches them to the new one. Only one source feeds the re-raised events. Reassigning the same
  /// source removes its handlers and adds them back, so no handler ends up attached twice.
  /// </summary>
  private GALRARIX.TimeComponents.IClockSource m_oSource
  {
    get
    {
      return this._m_oSource;
    }
    set
    {
      // These delegates are rebuilt on each set. The removals below still match the earlier
      // instances because delegate equality compares method and target, not object identity.
      GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler oTimeTickedEventHandler =
                                                          new GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler(m_oSource_TimeTicked);
      GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler oRunningChangingEventHandler =
                                                                 new GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler(m_oSource_RunningChanging);
      GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler oRunningChangedEventHandler =
                                                                new GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler(m_oSource_RunningChanged);
      GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler oTimeChangedEventHandler =
                                                             new GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler(m_oSource_TimeChanged);
      GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler oIsEmptyChangedEventHandler =
                                                                new GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler(m_oSource_IsEmptyChanged);
      GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler oCountToTimeReachedEventHandler =
                                                                    new GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler(m_oSource_CountToTimeReached);
      GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler oCountDirectionChangedEventHandler =
                                                                       new GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler(m_oSource_CountDirectionChanged);
      GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler oCanChangeRunningChangedEventHandler =
                                                                         new GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler(m_oSource_CanChangeRunningChanged);

      // The null test covers the first assignment, when there is no earlier source to detach from.
      if (this._m_oSource != null)
      {
        this._m_oSource.TimeTicked -= oTimeTickedEventHandler;
        this._m_oSource.RunningChanging -= oRunningChangingEventHandler;
        this._m_oSource.RunningChanged -= oRunningChangedEventHandler;
        this._m_oSource.TimeChanged -= oTimeChangedEventHandler;
        this._m_oSource.IsEmptyChanged -= oIsEmptyChangedEventHandler;
        this._m_oSource.CountToTimeReached -= oCountToTimeReachedEventHandler;
        this._m_oSource.CountDirectionChanged -= oCountDirectionChangedEventHandler;
        this._m_oSource.CanChangeRunningChanged -= oCanChangeRunningChangedEventHandler;
      }
      this._m_oSource = value;
      // A null value leaves the wrapper with no subscriptions, so none of its events will fire.
      if (this._m_oSource != null)
      {
        this._m_oSource.TimeTicked += oTimeTickedEventHandler;
        this._m_oSource.RunningChanging += oRunningChangingEventHandler;
        this._m_oSource.RunningChanged += oRunningChangedEventHandler;
        this._m_oSource.TimeChanged += oTimeChangedEventHandler;
        this._m_oSource.IsEmptyChanged += oIsEmptyChangedEventHandler;
        this._m_oSource.CountToTimeReached += oCountToTimeReachedEventHandler;
        this._m_oSource.CountDirectionChanged += oCountDirectionChangedEventHandler;
        this._m_oSource.CanChangeRunningChanged += oCanChangeRunningChangedEventHandler;
      }
    }
  }
  #endregion Properties
  /// <summary>
  /// The source is assigned only here, so each wrapper stays bound to the one source it was built
  /// with.
  /// </summary>
  public ClockReadOnly(GALRARIX.TimeComponents.IClockSource TheSource)
  {
    m_oSource = TheSource;
  }

  #region IClockSource Members
  /// <summary>
  /// Each getter asks the source on every call, so the value always matches the source's current
  /// state and nothing is cached.
  /// </summary>
  public TimeSpan LastTickTime
  {
    get
    {
      return m_oSource.LastTickTime;
    }
  }

  /// <summary>
  /// Passes the source's direction enum through unchanged.
  /// </summary>
  public GALRARIX.Timing.TimeKeeper.CountDirectionEnum CountDirection
  {
    get
    {
      return m_oSource.CountDirection;
    }
  }

  public bool Running
  {
    get
    {
      return m_oSource.Running;
    }
  }

  public bool IsEmpty
  {
    get
    {
      return m_oSource.IsEmpty;
    }
  }

  /// <summary>
  /// Reports whether the source allows a running change; the wrapper itself offers no way to make
  /// one.
  /// </summary>
  public bool CanChangeRunning
  {
    get
    {
      return m_oSource.CanChangeRunning;
    }
  }





  #region Events
  /// <summary>
  /// Each event keeps its own delegate field, joined and split with Delegate.Combine and
  /// Delegate.Remove. Removing a handler that was never added leaves the list as it was. Removing
  /// the last one sets the field back to null, which is the case the handlers test for.
  /// </summary>
  private GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler TimeTickedEvent;
  /// <summary>
  /// Listeners receive the tick's time, direction and running flag exactly as the source sent them.
  /// </summary>
  public event GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler TimeTicked
  {
    add
    {
      TimeTickedEvent =
      (GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler)System.Delegate.Combine(TimeTickedEvent, value);
    }
    remove
    {
      TimeTickedEvent =
      (GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler)
      System.Delegate.Remove(TimeTickedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler CountToTimeReachedEvent;
  /// <summary>
  /// The time, direction and WasRunning values pass through untouched; only the sender is replaced.
  /// </summary>
  public event GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler CountToTimeReached
  {
    add
    {
      CountToTimeReachedEvent =
      (GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler)System.Delegate.Combine(CountToTimeReachedEvent, value);
    }
    remove
    {
      CountToTimeReachedEvent =
      (GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler)
      System.Delegate.Remove(CountToTimeReachedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler CountDirectionChangedEvent;
  public event GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler CountDirectionChanged
  {
    add
    {
      CountDirectionChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler)System.Delegate.Combine(CountDirectionChangedEvent, value);
    }
    remove
    {
      CountDirectionChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler)
      System.Delegate.Remove(CountDirectionChangedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler RunningChangingEvent;
  /// <summary>
  /// Relayed synchronously from inside the source's own raise, so it reaches listeners in the same
  /// order relative to RunningChanged as the source fires them.
  /// </summary>
  public event GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler RunningChanging
  {
    add
    {
      RunningChangingEvent =
      (GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler)System.Delegate.Combine(RunningChangingEvent, value);
    }
    remove
    {
      RunningChangingEvent =
      (GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler)
      System.Delegate.Remove(RunningChangingEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler RunningChangedEvent;
  public event GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler RunningChanged
  {
    add
    {
      RunningChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler)System.Delegate.Combine(RunningChangedEvent, value);
    }
    remove
    {
      RunningChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler)
      System.Delegate.Remove(RunningChangedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler IsEmptyChangedEvent;
  /// <summary>
  /// Forwards the source's new empty flag. Formatters given that flag return "" for an empty clock.
  /// </summary>
  public event GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler IsEmptyChanged
  {
    add
    {
      IsEmptyChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler)System.Delegate.Combine(IsEmptyChangedEvent, value);
    }
    remove
    {
      IsEmptyChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler)
      System.Delegate.Remove(IsEmptyChangedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler TimeChangedEvent;
  public event GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler TimeChanged
  {
    add
    {
      TimeChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler)System.Delegate.Combine(TimeChangedEvent, value);
    }
    remove
    {
      TimeChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler)
      System.Delegate.Remove(TimeChangedEvent, value);
    }
  }

  private GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler CanChangeRunningChangedEvent;
  /// <summary>
  /// Lets listeners react when the source changes whether running can be toggled.
  /// </summary>
  public event GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler CanChangeRunningChanged
  {
    add
    {
      CanChangeRunningChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler)System.Delegate.Combine(CanChangeRunningChangedEvent, value);
    }
    remove
    {
      CanChangeRunningChangedEvent =
      (GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler)
      System.Delegate.Remove(CanChangeRunningChangedEvent, value);
    }
  }

  #region OnX Methods

  #endregion OnX Methods
  #region Event Handlers
  /// <summary>
  /// Each handler copies its event field to a local before the null check, so the check and the
  /// call see the same invocation list even if a subscriber is removed in between. The incoming
  /// source argument is dropped and this wrapper is passed instead, so listeners never get a
  /// reference to the wrapped source.
  /// </summary>
  private void m_oSource_CanChangeRunningChanged(IClockSource source, bool NewCanChangeRunning)
  {
    GALRARIX.TimeComponents.IClockSource.CanChangeRunningChangedEventHandler theEvent = CanChangeRunningChangedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewCanChangeRunning);
    }
  }

  /// <summary>
  /// Passes the new direction as given; listeners that need it later can also read CountDirection
  /// through the wrapper.
  /// </summary>
  private void m_oSource_CountDirectionChanged(IClockSource sender, Timing.TimeKeeper.CountDirectionEnum NewCountDirection)
  {
    GALRARIX.TimeComponents.IClockSource.CountDirectionChangedEventHandler theEvent = CountDirectionChangedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewCountDirection);
    }
  }

  /// <summary>
  /// Keeps all three payload values and their order, replacing only the sender.
  /// </summary>
  private void m_oSource_CountToTimeReached(IClockSource source, TimeSpan NewTime, Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning)
  {
    GALRARIX.TimeComponents.IClockSource.CountToTimeReachedEventHandler theEvent = CountToTimeReachedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewTime, TheClockDirection, WasRunning);
    }
  }

  /// <summary>
  /// Passes the source's new empty flag straight on.
  /// </summary>
  private void m_oSource_IsEmptyChanged(IClockSource sender, bool NewIsEmpty)
  {
    GALRARIX.TimeComponents.IClockSource.IsEmptyChangedEventHandler theEvent = IsEmptyChangedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewIsEmpty);
    }
  }

  /// <summary>
  /// Fires after RunningChanging for the same change whenever the source raises them in that order.
  /// </summary>
  private void m_oSource_RunningChanged(IClockSource sender, bool NewRunning)
  {
    GALRARIX.TimeComponents.IClockSource.RunningChangedEventHandler theEvent = RunningChangedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewRunning);
    }
  }

  /// <summary>
  /// Passes on the value that Running is about to take.
  /// </summary>
  private void m_oSource_RunningChanging(IClockSource sender, bool NewRunning)
  {
    GALRARIX.TimeComponents.IClockSource.RunningChangingEventHandler theEvent = RunningChangingEvent;
    if (theEvent != null)
    {
      theEvent(this, NewRunning);
    }
  }

  /// <summary>
  /// Carries the new time from a direct time change, as distinct from TimeTicked.
  /// </summary>
  private void m_oSource_TimeChanged(IClockSource source, TimeSpan NewTime)
  {
    GALRARIX.TimeComponents.IClockSource.TimeChangedEventHandler theEvent = TimeChangedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewTime);
    }
  }

  /// <summary>
  /// The busiest relay during play, since ticks arrive continuously while the clock runs. Listeners
  /// are called synchronously on whatever thread the source raised the tick.
  /// </summary>
  private void m_oSource_TimeTicked(IClockSource source, TimeSpan NewTime,
                                    Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
  {
    GALRARIX.TimeComponents.IClockSource.TimeTickedEventHandler theEvent = TimeTickedEvent;
    if (theEvent != null)
    {
      theEvent(this, NewTime, TheClockDirection, TheRunning);
    }
  }
  #endregion Event Handlers
#endregion
  #endregion IClockSource Members
}
}
