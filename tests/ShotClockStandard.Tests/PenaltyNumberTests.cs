using System;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.NumberComponents;
using GALRARIX.PenaltyComponents;
using GALRARIX.PossessionComponents;
using GALRARIX.TimeComponents;
using Xunit;

namespace ShotClockStandard.Tests
{
	[Collection("WinForms")]
	public class PenaltyNumberTests
	{
		private static PenaltyList NewPenaltyList()
		{
			return new PenaltyList(2, TimeSpan.Zero, TimeSpan.FromMinutes(10)) { PenaltyTimeFormatter = new TimeFormatterMinutesSecondsDecimals(1, 1) };
		}

		private static Penalty Add(PenaltyList TheList, string ThePlayer, double TheSeconds)
		{
			return TheList.AddPenalty(new PenaltyData { PlayerNumber = ThePlayer, PenaltyTime = TimeSpan.FromSeconds(TheSeconds) });
		}

		private static string Order(PenaltyList TheList)
		{
			return string.Join(",", Enumerable.Range(0, TheList.PenaltyCount).Select(i => TheList[i].PlayerNumber.Data + (TheList[i].PenaltyTime.Running ? "*" : "")));
		}

		private static void Type(Control TheControl, params Keys[] TheKeys)
		{
			var oOnKeyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			foreach (Keys TheKey in TheKeys)
				oOnKeyDown.Invoke(TheControl, new object[] { new KeyEventArgs(TheKey) });
		}

		[Fact]
		public void PenaltyListRunsTheAllowedPenaltiesPerTeamAndPlayerAndPromotesTheNextWhenOneExpires()
		{
			var oList = NewPenaltyList();
			oList.RunningTimes = 2;
			oList.MaxRunningPerPlayer = 1;
			Add(oList, "12", 120);
			Add(oList, "12", 120);
			Add(oList, "7", 0.3);
			Add(oList, "9", 120);
			oList.Running = true;
			// the second penalty of player 12 waits: player 7's comes forward and runs
			Assert.Equal("12*,7*,12,9", Order(oList));
			Assert.Equal("0.3", oList[1].PenaltyTimeFormatted.Data);

			System.Threading.Thread.Sleep(400);
			oList.Tick();
			// player 7's penalty expired and went; the next one another player may serve comes forward and starts
			Assert.Equal("12*,9*,12", Order(oList));
		}

		[Fact]
		public void PenaltyListStateIsSavedAndRestored()
		{
			var oList = NewPenaltyList();
			Add(oList, "12", 90);
			Add(oList, "7", 45);
			var oSaved = ((GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem)oList).State;

			var oRestored = NewPenaltyList();
			((GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem)oRestored).State = oSaved;
			Assert.Equal("12,7", Order(oRestored));
			Assert.Equal("1:30", oRestored[0].PenaltyTimeFormatted.Data);
		}

		private static GALRARIX.HttpRemote2.HttpRemoteServer StartServer()
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
			var oServer = new GALRARIX.HttpRemote2.HttpRemoteServer();
			var oOptions = new GALRARIX.HttpRemote2.HttpRemoteServerOption();
			oOptions.PortAutoPreferred.Value = 0;
			oOptions.Running.Value = true;
			new GALRARIX.HttpRemote2.HttpRemoteServerManager(oServer, oOptions, "Shot Clock Standard").MakeServerUseOptions();
			return oServer;
		}

		private static string Command(GALRARIX.HttpRemote2.HttpRemoteServer Server, string Field, string Command)
		{
			return HttpConnectionTests.Post(Server.LocalEndPoint.Port, "/message/", "{\"Commands\":[{\"Field\":\"" + Field + "\",\"Command\":" + Command + "}]}");
		}

		[Fact]
		public void WebRemotePenaltyCommandsAddGetEditStartStopAndRemove()
		{
			var oServer = StartServer();
			var oList = NewPenaltyList();
			new GALRARIX.HttpRemote2.CommandReceiverPenaltyList("penalties-home", oServer, oList.GetExternalController());

			Command(oServer, "penalties-home", "{\"Action\":\"add-penalty\",\"PlayerNumber\":\"23\",\"PenaltyTimeTicks\":1200000000}");
			Assert.Equal("23", Order(oList));
			string sId = oList[0].Id;
			Assert.Contains("{\"Id\":\"" + sId + "\",\"PlayerNumber\":\"23\",\"PenaltyTimeTicks\":1200000000,\"PenaltyTimeEmpty\":false,\"PenaltyTimeFormatted\":\"2:00\",\"Running\":false}", Command(oServer, "penalties-home", "{\"Action\":\"get-penalties\"}"));
			Command(oServer, "penalties-home", "{\"Action\":\"edit-penalty\",\"PenaltyId\":\"" + sId + "\",\"PlayerNumber\":\"4\",\"PenaltyTimeTicks\":3000000000}");
			Assert.Equal("4", Order(oList));
			Assert.Equal("5:00", oList[0].PenaltyTimeFormatted.Data);
			Command(oServer, "penalties-home", "{\"Action\":\"start-penalty\",\"PenaltyId\":\"" + sId + "\"}");
			Assert.True(oList[0].PenaltyTime.Running);
			Command(oServer, "penalties-home", "{\"Action\":\"stop-penalty\",\"PenaltyId\":\"" + sId + "\"}");
			Assert.False(oList[0].PenaltyTime.Running);
			Command(oServer, "penalties-home", "{\"Action\":\"remove-penalty\",\"PenaltyId\":\"" + sId + "\"}");
			Assert.Equal(0, oList.PenaltyCount);
		}

		[Fact]
		public void NumberStaysWithinItsLimitsThroughTypedDigitsAndWebRemoteCommands()
		{
			var oNumber = new NumberContainer(0, 99, true);
			var oHandler = new NumberHandler(true, false) { Controller = oNumber.GetExternalController(), ClearKey = Keys.Delete };
			var led = new GALRARIX.LED.LEDNumber();
			oHandler.AddLEDNumber(ref led);

			Type(led, Keys.D4, Keys.D2, Keys.Return);
			Assert.Equal(42, oNumber.Value);
			Type(led, Keys.Add, Keys.D3, Keys.Up, Keys.Subtract, Keys.D5);
			Assert.Equal(41, oNumber.Value);
			Type(led, Keys.D1, Keys.D2, Keys.D0, Keys.Return);
			Assert.Equal(41, oNumber.Value);	// 120 is past the maximum
			Type(led, Keys.Delete);
			Assert.True(oNumber.IsEmpty);

			var oServer = StartServer();
			new GALRARIX.HttpRemote2.CommandReceiverNumber("home-score", oServer, oNumber.GetExternalController());
			Command(oServer, "home-score", "{\"Action\":\"set\",\"Amount\":98}");
			Command(oServer, "home-score", "{\"Action\":\"change\",\"Amount\":5}");
			Assert.Equal(98, oNumber.Value);	// past the maximum: unchanged
			Command(oServer, "home-score", "{\"Action\":\"change\",\"Amount\":-8}");
			Assert.Equal(90, oNumber.Value);
			Command(oServer, "home-score", "{\"Action\":\"clear\"}");
			Assert.True(oNumber.IsEmpty);
		}

		[Fact]
		public void PossessionTogglesBetweenTheTeamsAndNone()
		{
			var oPossession = new Possession(Possession.PossessionEnum.None);
			var oHandler = new PossessionHandler { Source = oPossession.AsReadOnly() };
			oHandler.ValueChanged += (sender, NewValue) => oPossession.Value = NewValue;

			oHandler.ToggleValue(Possession.PossessionEnum.Team1);
			Assert.Equal(Possession.PossessionEnum.Team1, oHandler.Value);
			oHandler.ToggleValue(Possession.PossessionEnum.Team2);
			Assert.Equal(Possession.PossessionEnum.Team2, oPossession.Value);
			oHandler.ToggleValue(Possession.PossessionEnum.Team2);
			Assert.Equal(Possession.PossessionEnum.None, oHandler.Value);
		}
	}
}
