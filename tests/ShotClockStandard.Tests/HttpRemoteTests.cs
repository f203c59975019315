using GALRARIX.HttpRemote2;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class HttpRemoteTests
	{
		[Fact]
		public void ContentTokenHandlerReplacesEachKindOfToken()
		{
			var oHandler = new ContentTokenHandler();
			string sQueues = "[]";
			oHandler["queues"] = new TokenContentString(ref sQueues);
			oHandler.TokenContentRequested += (string Token, ref string Content) => { if (Token == "time") Content = "0:24"; };

			string sPage = oHandler.ProcessContent("<?include library-head ?>|<?include queues ?>|<?include  time ?>|<?include unknown ?>|<?include library-body-end ?>");

			string[] sParts = sPage.Split('|');
			Assert.Contains("function sendCommand(Field, Command)", sParts[0]);
			Assert.Equal("[]", sParts[1]);
			Assert.Equal("0:24", sParts[2]);
			Assert.Equal("<?include unknown ?>", sParts[3]);
			Assert.Contains("id=\"remote-status\"", sParts[4]);
		}
	}
}
