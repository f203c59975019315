/*
 * Declares a clock that can only be watched and read. Listeners subscribe to tick, count-to
 * reached, direction, running, emptiness, time and can-change-running notifications, and read the
 * current values through getters that have no setters.
 */
using System;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
/// <summary>
/// A clock that others can read and watch but not change.
/// </summary>
public interface IClockSource
{
  /// <summary>
  /// Ticks and count-to events carry the time, direction and running flag together, so a handler
  /// has the whole state without reading the getters back.
  /// </summary>
  delegate void TimeTickedEventHandler(IClockSource source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning);
  delegate void CountToTimeReachedEventHandler(IClockSource source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning);
  delegate void CountDirectionChangedEventHandler(IClockSource sender, TimeKeeper.CountDirectionEnum NewCountDirection);
  delegate void RunningChangingEventHandler(IClockSource sender, bool NewRunning);
  delegate void RunningChangedEventHandler(IClockSource sender, bool NewRunning);
  delegate void IsEmptyChangedEventHandler(IClockSource sender, bool NewIsEmpty);
  delegate void TimeChangedEventHandler(IClockSource source, TimeSpan NewTime);
  delegate void CanChangeRunningChangedEventHandler(IClockSource source, bool NewCanChangeRunning);

  /// <summary>
  /// Each event passes the source first so one handler can serve several clocks.
  /// </summary>
  event TimeTickedEventHandler TimeTicked;
  event CountToTimeReachedEventHandler CountToTimeReached;
  event CountDirectionChangedEventHandler CountDirectionChanged;
  event RunningChangingEventHandler RunningChanging;
  event RunningChangedEventHandler RunningChanged;
  event IsEmptyChangedEventHandler IsEmptyChanged;
  event TimeChangedEventHandler TimeChanged;
  event CanChangeRunningChangedEventHandler CanChangeRunningChanged;

  TimeSpan LastTickTime { get; }
  TimeKeeper.CountDirectionEnum CountDirection { get; }
  bool Running { get; }
  bool IsEmpty { get; }
  bool CanChangeRunning { get; }
}
}
