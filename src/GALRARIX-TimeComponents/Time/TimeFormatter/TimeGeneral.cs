/*
 * Builds fixed TimeSpan units, from one hour down to a power-of-ten fraction of a second, for the
 * formatters to round against.
 */
using System;

namespace GALRARIX.TimeComponents
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    sealed class TimeGeneral
{
  #region Methods
  public static TimeSpan GetTimeSpanHour()
  {
    TimeSpan yTimeSpan = new TimeSpan(1, 0, 0);
    return yTimeSpan;
  }

  public static TimeSpan GetTimeSpanMinute()
  {
    TimeSpan yTimeSpan = new TimeSpan(0, 1, 0);
    return yTimeSpan;
  }

  public static TimeSpan GetTimeSpanSecond()
  {
      TimeSpan yTimeSpan = new TimeSpan(0, 0, 1);
      return yTimeSpan;
  }

    /// <summary>
    /// Decimals is clamped to 0..7 and the step is 10,000,000 / 10^Decimals ticks: 0 gives one
    /// second, 2 gives 100,000 ticks (0.01 s) and 7 gives a single tick.
    /// </summary>
    public static TimeSpan GetTimeSpanSecondDecimals(int Decimals)
    {
      if (Decimals<= 0)
      {
        // Account for out of range errors by clamping them.
        Decimals = 0;
      }
      if (Decimals >= 7)
      {
        Decimals = 7;
      }
      long lTicks = TimeSpan.TicksPerSecond / (long)(Math.Round(Math.Pow(10d, Decimals)));
      TimeSpan yTimeSpan = new TimeSpan(lTicks);
      return yTimeSpan;
    }
}
#endregion Methods
}
