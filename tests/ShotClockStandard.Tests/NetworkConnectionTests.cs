/*
 * Checks the network layer at three levels. First, a NetClient message arrives through a NetServer
 * on loopback. Second, MessageEncoder round-trips a typed object through text. Third, a clock
 * change on one scoreboard connection becomes messages that set the matching clock on another.
 * Events are awaited for at most 5 seconds, so a failed connection fails the test instead of
 * hanging.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALRARIX.NetworkConnection;
using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardConnection;
using GALRARIX.TimeComponents;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class NetworkConnectionTests
	{
		public class SampleMessage
		{
			public string Field;
			public List<int> Values;
		}

		[Fact]
		public void MessageSentByNetClientArrivesThroughNetServer()
		{
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			var oServer = new NetServer();
			var oReceived = new ManualResetEventSlim();
			string sReceived = "";
			// Each message is appended rather than assigned, so a duplicated message would show in
			// the final text.
			oServer.DataReceived += (ref TcpClient Client, string Message) => { sReceived += Message; oReceived.Set(); };
			IPEndPoint oEndPoint = new IPEndPoint(IPAddress.Loopback, 0);
			// Port 0 lets the OS choose a port; Start returns the endpoint actually bound, which
			// the client then uses.
			oEndPoint = oServer.Start(ref oEndPoint);

			var oClient = new NetClient();
			var oConnected = new ManualResetEventSlim();
			oClient.Connected += () => oConnected.Set();
			string sAddress = "127.0.0.1";
			int iPort = oEndPoint.Port;
			oClient.Connect(ref sAddress, ref iPort);
			Assert.True(oConnected.Wait(5000));

			string sMessage = "reset-1";
			oClient.SendData(ref sMessage);
			Assert.True(oReceived.Wait(5000));
			Assert.Equal("reset-1", sReceived);
			oClient.Disconnect();
			oServer.StopServer();
		}

		[Fact]
		public void MessageEncoderRoundTripsAMessageWithItsType()
		{
			var oEncoder = new MessageEncoder<object>();
			// The assembly list lets the decoder resolve the type whose name is written into the
			// text.
			var oAssemblies = new List<System.Reflection.Assembly> { typeof(SampleMessage).Assembly };
			string sText = oEncoder.MessageToString(new SampleMessage { Field = "ShotClock", Values = new List<int> { 24, 14 } }, oAssemblies);

			var oBack = Assert.IsType<SampleMessage>(oEncoder.StringToMessage(sText, oAssemblies));
			Assert.Equal("ShotClock", oBack.Field);
			Assert.Equal(new List<int> { 24, 14 }, oBack.Values);
		}
		[Fact]
		public void ClockStateSentAsJsonSetsTheSameClockOnTheOtherScoreboard()
		{
			var oOperatorItems = new ScoreboardItemContainer();
			var oOperatorClock = new Clock(System.TimeSpan.Zero, System.TimeSpan.FromSeconds(24), true, oOperatorItems, "ShotClockTime");
			var oOperator = new ScoreboardNetworkConnection(oOperatorItems);
			var oDisplayItems = new ScoreboardItemContainer();
			var oDisplayClock = new Clock(System.TimeSpan.Zero, System.TimeSpan.FromSeconds(24), true, oDisplayItems, "ShotClockTime");
			// Both clocks use the name "ShotClockTime", in separate item containers, so the
			// display can match the operator's clock by name.
			var oDisplay = new ScoreboardNetworkConnection(oDisplayItems);
			var oEncoder = new MessageEncoder<ScoreboardMessageList>();
			string sSent = null;
			// The operator's change is captured as encoded text. The display must not send
			// anything, since a received state echoed back would fail the test.
			oOperator.MessagesToSend += (sender, Messages) => sSent = oEncoder.MessageToString(Messages, null);
			oDisplay.MessagesToSend += (sender, Messages) => Assert.Fail("a received state was sent back");

			oOperatorClock.CurrentTime = System.TimeSpan.FromSeconds(14);
			oDisplay.ReceiveMessages(oEncoder.StringToMessage(sSent, null));
			Assert.Equal(System.TimeSpan.FromSeconds(14), oDisplayClock.CurrentTime);

			oOperatorClock.IsEmpty = true;
			// The same text also deserializes with plain Json.NET, so the wire format is ordinary
			// JSON of ScoreboardMessageList.
			oDisplay.ReceiveMessages(Newtonsoft.Json.JsonConvert.DeserializeObject<ScoreboardMessageList>(sSent));
			Assert.True(oDisplayClock.IsEmpty);
		}
	}
}
