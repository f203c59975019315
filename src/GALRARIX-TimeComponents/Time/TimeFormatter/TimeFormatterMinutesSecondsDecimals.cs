/*
 * Formats a time as minutes and whole seconds, and switches to seconds with fixed decimals once
 * the time, rounded to the decimal step, falls below one minute. Rounding goes through TimeRounder
 * with the clock's count direction. The decimal step comes from TimeGeneral, and an empty clock
 * yields "".
 */
using GALRARIX.TimeComponents;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace GALRARIX.TimeComponents
{
    class TimeFormatterMinutesSecondsDecimals:ITimeFormatter
    {
      #region Member Data
      private long m_lDigitsRight;
      private long m_lDecimalsUnderMinute;
      #endregion Member Data

      #region Constructors
      #region 2 Argument Constructors
      /// <summary>
      /// A decimals count of 0 or less turns off the under-a-minute decimal display. DigitsRight is
      /// the total width that the part after the separator is padded to.
      /// </summary>
      public TimeFormatterMinutesSecondsDecimals(long TheDigitsRight, long TheDecimalsUnderMinute)
      {
        m_lDigitsRight = TheDigitsRight;
        m_lDecimalsUnderMinute = TheDecimalsUnderMinute;
      }
      #endregion 2 Argument Constructors
      #endregion Constructors

      #region Methods
      #region ITimeFormatter Members
      public string Format(TimeSpan TheTime, Timing.TimeKeeper.CountDirectionEnum TheClockDirection,
                           bool TheIsEmpty)
      {
        bool bShowDecimals = false;
        string sTime = "";

        if (TheIsEmpty)
        {
          return "";
        }
        TimeSpan yDecimalsTimeSpan = TimeSpan.Zero;
        TimeSpan yRoundedTime = TimeSpan.Zero;
        // The rounded time is reused below, so the decimal text agrees with the value that decided
        // the branch.
        if (m_lDecimalsUnderMinute > 0)
        {
          yDecimalsTimeSpan = TimeGeneral.GetTimeSpanSecondDecimals((int)m_lDecimalsUnderMinute);
          yRoundedTime = TimeRounder.RoundTime(TheTime, yDecimalsTimeSpan, TheClockDirection);
          if (yRoundedTime < TimeGeneral.GetTimeSpanMinute())
          {
            bShowDecimals = true;
          }
        }
        {
          long lTicks;
          TimeSpan yTimeSpan;

          if (bShowDecimals)
          {
            // Example with 1 decimal and DigitsRight 3: the step is 1,000,000 ticks and 42.3 s is
            // 423,000,000 ticks. The seconds are 42 and the fraction is 3,000,000 / 1,000,000 = 3,
            // giving "42.3  ".
            lTicks = yRoundedTime.Ticks;
            // seconds
            sTime = sTime + Conversions.ToString(lTicks / TimeSpan.TicksPerSecond);
            // separator
            sTime = sTime + ".";

            // decimal part
            sTime = sTime + (Conversions.ToString(lTicks % TimeSpan.TicksPerSecond / yDecimalsTimeSpan.Ticks)).PadLeft((int)m_lDecimalsUnderMinute, '0').PadRight((int)m_lDigitsRight, ' ');
          }
          else
          {
            // Example with DigitsRight 3: 125 s rounded to whole seconds gives 2 minutes and 5
            // seconds, which becomes "05" after PadLeft and "2:05 " after PadRight.
            yTimeSpan = TimeRounder.RoundTime(TheTime, TimeGeneral.GetTimeSpanSecond(), TheClockDirection);
            lTicks = yTimeSpan.Ticks;
            // minutes
            sTime = sTime + Conversions.ToString(lTicks / TimeSpan.TicksPerMinute);
            // separator
            sTime = sTime + ":";

            // seconds
            sTime = sTime + (Conversions.ToString(lTicks % TimeSpan.TicksPerMinute / TimeSpan.TicksPerSecond)).PadLeft(2, '0').PadRight((int)m_lDigitsRight, ' ');
          }
        } 

        return sTime;
      }
      #endregion ITimeFormatter Members
      #endregion Methods
    }
}
