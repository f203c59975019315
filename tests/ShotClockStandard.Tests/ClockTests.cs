/*
 * Checks Clock and its seconds formatting. A NetworkTimer's Tick calls Clock.Tick, so a clock
 * moves only while that timer runs; the running tests start it, wait on WinFormsLoop.RunUntil and
 * then stop it. Counting down, a partial second rounds up (23.01 shows 24); counting up, it rounds
 * down (23.01 shows 23).
 */
using System;
using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.Scoreboard;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using Xunit;

namespace ShotClockStandard.Tests
{
	[Collection("WinForms")]
	public class ClockTests
	{
		private static Clock NewShotClock(ScoreboardItemContainer TheContainer, out NetworkTimer TheTimer)
		{
			var oClock = new Clock(TimeSpan.Zero, TimeSpan.FromSeconds(24), true, TheContainer, "ShotClockTime");
			TheTimer = new NetworkTimer(20);
			TheTimer.Tick += sender => oClock.Tick();
			return oClock;
		}

		[Fact]
		public void ShotClockCountsDownToZeroStopsAndRaisesCountToTimeReached()
		{
			WinFormsLoop.Install();
			var oClock = NewShotClock(new ScoreboardItemContainer(), out NetworkTimer oTimer);
			var oFormatter = new TimeFormatter(new TimeFormatterSeconds(0, TimeSpan.FromSeconds(5), 1), oClock);
			Clock.ExternalController oController = oClock.GetExternalController();
			int iReached = 0;
			TimeKeeper.CountDirectionEnum oReachedDirection = TimeKeeper.CountDirectionEnum.Up;
			// The handler asserts that the clock was running when it reached its time, and the
			// count lets a second raise fail the check below.
			oClock.CountToTimeReached += (source, NewTime, TheClockDirection, WasRunning) => { iReached++; oReachedDirection = TheClockDirection; Assert.True(WasRunning); };

			oController.SetTime(TimeSpan.FromSeconds(24));
			Assert.Equal("24", oFormatter.Data);
			oController.StartRunning();
			oTimer.Start();
			// Dropping below 23.8 proves that ticks ran, yet the display still reads "24", because
			// counting down rounds 23.79 up.
			WinFormsLoop.RunUntil(() => oClock.CurrentTime < TimeSpan.FromSeconds(23.8));
			Assert.True(oClock.Running);
			Assert.Equal("24", oFormatter.Data);

			// Setting the time stops a running clock, hence the second StartRunning; under the
			// 5-second threshold one decimal shows.
			oController.SetTime(TimeSpan.FromSeconds(0.4));
			Assert.False(oClock.Running);
			Assert.Equal("0.4", oFormatter.Data);
			oController.StartRunning();
			Assert.True(WinFormsLoop.RunUntil(() => iReached > 0));
			oTimer.Stop();

			// At zero there is one Down event, the clock is stopped and cannot be restarted, and
			// its last tick is held at exactly zero, shown as "0.0".
			Assert.Equal(1, iReached);
			Assert.Equal(TimeKeeper.CountDirectionEnum.Down, oReachedDirection);
			Assert.False(oClock.Running);
			Assert.False(oClock.CanChangeRunning);
			Assert.Equal(TimeSpan.Zero, oClock.LastTickTime);
			Assert.Equal("0.0", oFormatter.Data);
		}

		[Fact]
		public void ClockCountingUpStopsAtItsCountUpTimeAndShowsWholeSecondsRoundedDown()
		{
			WinFormsLoop.Install();
			var oClock = NewShotClock(null, out NetworkTimer oTimer);
			var oFormatter = new TimeFormatter(new TimeFormatterSeconds(), oClock);
			TimeKeeper.CountDirectionEnum? oReachedDirection = null;
			oClock.CountToTimeReached += (source, NewTime, TheClockDirection, WasRunning) => oReachedDirection = TheClockDirection;

			oClock.CountDirection = TimeKeeper.CountDirectionEnum.Up;
			oClock.CountUpToTime = TimeSpan.FromSeconds(1.3);
			oClock.CurrentTime = TimeSpan.FromSeconds(0.9);
			oClock.Running = true;
			oTimer.Start();
			Assert.True(WinFormsLoop.RunUntil(() => oClock.LastTickTime >= TimeSpan.FromSeconds(1.05)));
			Assert.Equal("1", oFormatter.Data);
			Assert.True(WinFormsLoop.RunUntil(() => oReachedDirection != null));
			oTimer.Stop();

			Assert.Equal(TimeKeeper.CountDirectionEnum.Up, oReachedDirection);
			Assert.False(oClock.Running);
			// The clock stops at exactly 1.3, not past it, and 1.3 still rounds down to "1".
			Assert.Equal(TimeSpan.FromSeconds(1.3), oClock.LastTickTime);
			Assert.Equal("1", oFormatter.Data);
		}

		[Fact]
		public void SecondsRoundUpCountingDownAndDownCountingUp()
		{
			var oFormatter = new TimeFormatterSeconds();
			TimeSpan oTime = TimeSpan.FromSeconds(23.01);

			Assert.Equal("24", oFormatter.Format(oTime, TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("23", oFormatter.Format(oTime, TimeKeeper.CountDirectionEnum.Up, false));
			Assert.Equal("24", oFormatter.Format(TimeSpan.FromSeconds(24), TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("", oFormatter.Format(oTime, TimeKeeper.CountDirectionEnum.Down, true));
		}

		[Fact]
		public void TenthsShowOnlyBelowTheThreshold()
		{
			var oFormatter = new TimeFormatterSeconds(0, TimeSpan.FromSeconds(5), 1);

			// Threshold 5 seconds, one decimal: 4.81 rounds up to 4.9, 4.95 shows as plain "5",
			// and 11.2, above the threshold, rounds up to whole 12.
			Assert.Equal("4.9", oFormatter.Format(TimeSpan.FromSeconds(4.81), TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("5", oFormatter.Format(TimeSpan.FromSeconds(4.95), TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("12", oFormatter.Format(TimeSpan.FromSeconds(11.2), TimeKeeper.CountDirectionEnum.Down, false));
		}
	}
}
