using System;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class ClockTests
	{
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

			Assert.Equal("4.9", oFormatter.Format(TimeSpan.FromSeconds(4.81), TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("5", oFormatter.Format(TimeSpan.FromSeconds(4.95), TimeKeeper.CountDirectionEnum.Down, false));
			Assert.Equal("12", oFormatter.Format(TimeSpan.FromSeconds(11.2), TimeKeeper.CountDirectionEnum.Down, false));
		}
	}
}
