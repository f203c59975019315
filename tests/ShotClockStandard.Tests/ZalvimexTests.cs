using GALRARIX.Zalvimex;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class ZalvimexTests
	{
		[Fact]
		public void BasketballRecordPutsShotClockAndRunningFlagAtTheirColumns()
		{
			var oData = new ZalvimexScoreboardDataBasketball();
			oData.SetShotClock("7", true);
			oData.SetClock("12:34", false);

			string sData = oData.Data;
			Assert.Equal(150, sData.Length);
			Assert.Equal("03", sData.Substring(0, 2));
			Assert.Equal(" 7", sData.Substring(8, 2));
			Assert.Equal("1234", sData.Substring(2, 4));
			Assert.Equal(":", sData.Substring(117, 1));
			Assert.Equal("R", sData.Substring(118, 1));
			Assert.Equal("S", sData.Substring(116, 1));
		}
	}
}
