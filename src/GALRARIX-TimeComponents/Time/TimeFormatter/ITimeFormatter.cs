using System;

namespace GALRARIX.TimeComponents
{
  /// <summary>
  /// Turns a clock time into the text shown for it.
  /// </summary>
  public interface ITimeFormatter
  {
    string Format(TimeSpan TheTime, GALRARIX.Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool TheIsEmpty);
  }
}
