using System;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
  /// <summary>
  /// Rounds a clock time to a whole unit the way a scoreboard shows it.
  /// </summary>
  static class TimeRounder
  {
    /// <summary>
    /// Rounds up to a multiple of <c>TheRoundTo</c> when counting down (23.01 s shows 24) and down when counting up.
    /// </summary>
    public static TimeSpan RoundTime(TimeSpan TheTime, TimeSpan TheRoundTo, TimeKeeper.CountDirectionEnum TheDirection)
    {
      if (TheRoundTo <= TimeSpan.Zero)
      {
        return TheTime;
      }

      long lUnits = TheTime.Ticks / TheRoundTo.Ticks;
      long lRemainder = TheTime.Ticks % TheRoundTo.Ticks;

      if (TheDirection == TimeKeeper.CountDirectionEnum.Down && lRemainder > 0)
      {
        lUnits++;
      }
      else if (TheDirection == TimeKeeper.CountDirectionEnum.Up && lRemainder < 0)
      {
        lUnits--;
      }

      return new TimeSpan(lUnits * TheRoundTo.Ticks);
    }
  }
}
