/*
 * Formats a time as whole seconds, or as seconds with up to seven decimals once the time, rounded
 * to the decimal step, is below a set threshold. Rounding goes through TimeRounder with the
 * clock's direction. An empty clock yields "".
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Linq;

namespace GALRARIX.TimeComponents
{
 class TimeFormatterSeconds : ITimeFormatter
{
  #region Member Data
  private long m_lDigitsRight;
  private TimeSpan m_oBelowTimeShowDecimals;
  private long m_lDecimalsToShowBelowTime;
  #endregion Member Data
  #region Constructors
  #region 0 Argument Constructor
  /// <summary>
  /// Zero decimals means the decimal branch is never taken.
  /// </summary>
  public TimeFormatterSeconds() : this(0, TimeSpan.Zero, 0)
  {
  }
  #endregion 0 Argument Constructor
  #region 1 Argument Constructor
  public TimeFormatterSeconds(long TheDigitsRight)
    : this(TheDigitsRight, TimeSpan.Zero, 0)
  {
  }
  #endregion 1 Argument Constructor
  #region 3 Argument Constructor

  public TimeFormatterSeconds(long TheDigitsRight, TimeSpan TheBelowTimeShowDecimals,
                              long TheDecimalsToShowBelowTime)
  {
    // Negative widths become 0, and the decimal count is clamped to the 0 to 7 range that
    // GetTimeSpanSecondDecimals supports.
    TheDigitsRight = Math.Max(TheDigitsRight, 0);
    TheDecimalsToShowBelowTime = Math.Min(Math.Max(TheDecimalsToShowBelowTime, 0), 7);

    m_lDigitsRight = TheDigitsRight;
    m_oBelowTimeShowDecimals = TheBelowTimeShowDecimals;
    m_lDecimalsToShowBelowTime = TheDecimalsToShowBelowTime;
  }
  #endregion 3 Argument Constructor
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

    if (m_lDecimalsToShowBelowTime > 0)
    {
      TimeSpan yDecimalsTimeSpan;
      TimeSpan yRoundedTime;
      yDecimalsTimeSpan = TimeGeneral.GetTimeSpanSecondDecimals((int)m_lDecimalsToShowBelowTime);
      yRoundedTime = TimeRounder.RoundTime(TheTime, yDecimalsTimeSpan, TheClockDirection);
      // The threshold is compared against the rounded value, so 9.996 s rounded to 10.00 with a 10
      // s threshold shows no decimals.
      if (yRoundedTime < m_oBelowTimeShowDecimals)
      {
        bShowDecimals = true;
      }
    }

    {
      long lTicks;
      if (bShowDecimals)
      {
        TimeSpan yDecimalsTimeSpan = TimeGeneral.GetTimeSpanSecondDecimals((int)m_lDecimalsToShowBelowTime);
        TimeSpan yRoundedTime = TimeRounder.RoundTime(TheTime, yDecimalsTimeSpan, TheClockDirection);
        lTicks = yRoundedTime.Ticks;
        // Example with 2 decimals: 9.88 s is 98,800,000 ticks, which gives 9 seconds and 8,800,000
        // / 100,000 = 88, so the result is "9.88". PadLeft turns a fraction of 5 into "05", so the
        // output reads 9.05 rather than 9.5.
        sTime = sTime + (lTicks / TimeSpan.TicksPerSecond);
        // separator
        sTime = sTime + ".";

        // decimal part
        string sWithoutPadding = ((lTicks % TimeSpan.TicksPerSecond) / (yDecimalsTimeSpan.Ticks)).ToString();
        sTime = sTime + sWithoutPadding.PadLeft((int)m_lDecimalsToShowBelowTime, '0').
                          PadRight((int)m_lDigitsRight, ' ');

      }
      else
      {
        TimeSpan yTimeSpan = TimeRounder.RoundTime(TheTime, TimeGeneral.GetTimeSpanSecond(), TheClockDirection);
        lTicks = yTimeSpan.Ticks;
        // Regular seconds
        string sLeftNumber = (lTicks / TimeSpan.TicksPerSecond).ToString();
        // With DigitsRight 2, 125 seconds becomes "1 25"; counts no longer than DigitsRight are
        // left unsplit.
        if ((m_lDigitsRight > 0) && (sLeftNumber.Length > m_lDigitsRight))
        {
          sTime += Strings.Left(sLeftNumber, (int)(sLeftNumber.Length - m_lDigitsRight)) + " " +
                     Strings.Right(sLeftNumber, (int)m_lDigitsRight);
        }
        else
        {
          sTime = sTime + sLeftNumber;
        }
      }
    }

    return sTime;
  }
  #endregion ITimeFormatter Members
  #endregion Methods
 }

}
