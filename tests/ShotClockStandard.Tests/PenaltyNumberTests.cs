/*
 * Tests for penalty lists, number entry, possession and their remote and on-screen controls. A
 * penalty list is driven directly, saved and restored, sent commands through a local HTTP remote
 * server, shown in a PenaltyListControl, and written out as a data output item. Private fields and
 * protected key handling are reached by reflection. Modal penalty dialogs are answered by a timer
 * that runs inside their message loop. Every list uses the same time formatter, so the expected
 * texts follow one pattern: whole minutes as m:ss, and under a minute as seconds with one decimal.
 */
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
	/// <summary>
	/// All tests in the WinForms collection run one after another, never in parallel, since they
	/// create forms and use the shared message loop.
	/// </summary>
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
			// Lists the player numbers in list order and marks running penalties with a star, for
			// example "12*,7".
			return string.Join(",", Enumerable.Range(0, TheList.PenaltyCount).Select(i => TheList[i].PlayerNumber.Data + (TheList[i].PenaltyTime.Running ? "*" : "")));
		}

		private static void Type(Control TheControl, params Keys[] TheKeys)
		{
			// OnKeyDown is protected, so it is called by reflection to feed key presses to a
			// control that has no focus.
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

			// The 0.3-second penalty is past its time after 400 ms, but the list only notices it
			// on Tick.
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
			// State is reached through the interface, which the list implements explicitly.
			var oSaved = ((GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem)oList).State;

			var oRestored = NewPenaltyList();
			((GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem)oRestored).State = oSaved;
			Assert.Equal("12,7", Order(oRestored));
			// 90 seconds formats as 1:30.
			Assert.Equal("1:30", oRestored[0].PenaltyTimeFormatted.Data);
		}

		private static GALRARIX.HttpRemote2.HttpRemoteServer StartServer()
		{
			// The base SynchronizationContext posts work to the thread pool, so anything the
			// server posts to the current context runs without a WinForms message loop.
			System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
			var oServer = new GALRARIX.HttpRemote2.HttpRemoteServer();
			var oOptions = new GALRARIX.HttpRemote2.HttpRemoteServerOption();
			oOptions.PortAutoPreferred.Value = 0;
			oOptions.Running.Value = true;
			// The server's real port is read later from LocalEndPoint, not taken from the options.
			new GALRARIX.HttpRemote2.HttpRemoteServerManager(oServer, oOptions, "Shot Clock Standard").MakeServerUseOptions();
			return oServer;
		}

		private static string Command(GALRARIX.HttpRemote2.HttpRemoteServer Server, string Field, string Command)
		{
			// Command is placed into the message as raw JSON, and Field is placed as it stands
			// between quotes, so both must already be valid in JSON.
			return HttpConnectionTests.Post(Server.LocalEndPoint.Port, "/message/", "{\"Commands\":[{\"Field\":\"" + Field + "\",\"Command\":" + Command + "}]}");
		}

		[Fact]
		public void WebRemotePenaltyCommandsAddGetEditStartStopAndRemove()
		{
			var oServer = StartServer();
			var oList = NewPenaltyList();
			new GALRARIX.HttpRemote2.CommandReceiverPenaltyList("penalties-home", oServer, oList.GetExternalController());

			// TimeSpan ticks are 100 ns, so 1200000000 ticks is 120 seconds, shown as 2:00; the
			// edit below uses 3000000000 ticks, which is 300 seconds, shown as 5:00.
			Command(oServer, "penalties-home", "{\"Action\":\"add-penalty\",\"PlayerNumber\":\"23\",\"PenaltyTimeTicks\":1200000000}");
			Assert.Equal("23", Order(oList));
			// Later commands find the penalty by this Id.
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

			// Return commits the typed digits 4 and 2 as 42.
			Type(led, Keys.D4, Keys.D2, Keys.Return);
			Assert.Equal(42, oNumber.Value);
			Type(led, Keys.Add, Keys.D3, Keys.Up, Keys.Subtract, Keys.D5);
			Assert.Equal(41, oNumber.Value);
			Type(led, Keys.D1, Keys.D2, Keys.D0, Keys.Return);
			Assert.Equal(41, oNumber.Value);	// 120 is past the maximum
			Type(led, Keys.Delete);
			// The ClearKey set on the handler empties the number instead of setting it to 0.
			Assert.True(oNumber.IsEmpty);

			var oServer = StartServer();
			new GALRARIX.HttpRemote2.CommandReceiverNumber("home-score", oServer, oNumber.GetExternalController());
			Command(oServer, "home-score", "{\"Action\":\"set\",\"Amount\":98}");
			Command(oServer, "home-score", "{\"Action\":\"change\",\"Amount\":5}");
			// 98 + 5 = 103 is past 99, so the whole change is refused, not clamped to 99.
			Assert.Equal(98, oNumber.Value);	// past the maximum: unchanged
			Command(oServer, "home-score", "{\"Action\":\"change\",\"Amount\":-8}");
			// 98 - 8 = 90 stays within the limits and is applied.
			Assert.Equal(90, oNumber.Value);
			Command(oServer, "home-score", "{\"Action\":\"clear\"}");
			Assert.True(oNumber.IsEmpty);
		}

		[Fact]
		public void PossessionTogglesBetweenTheTeamsAndNone()
		{
			var oPossession = new Possession(Possession.PossessionEnum.None);
			// The handler only gets a read-only view, so the ValueChanged subscriber writes each
			// new value into the Possession, and the handler then reads it back through that view.
			var oHandler = new PossessionHandler { Source = oPossession.AsReadOnly() };
			oHandler.ValueChanged += (sender, NewValue) => oPossession.Value = NewValue;

			oHandler.ToggleValue(Possession.PossessionEnum.Team1);
			Assert.Equal(Possession.PossessionEnum.Team1, oHandler.Value);
			oHandler.ToggleValue(Possession.PossessionEnum.Team2);
			Assert.Equal(Possession.PossessionEnum.Team2, oPossession.Value);
			// Toggling the team that already has possession gives None.
			oHandler.ToggleValue(Possession.PossessionEnum.Team2);
			Assert.Equal(Possession.PossessionEnum.None, oHandler.Value);
		}

		private static T Field<T>(object TheObject, string TheName)
		{
			// Reads a private instance field by name. A wrong name makes GetField return null, and
			// the call then throws.
			return (T)TheObject.GetType().GetField(TheName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(TheObject);
		}

		private static CommonPenaltyLengthOption CommonLengths(params int[] TheMinutes)
		{
			// Builds the common lengths option with one item for each minute value, in the order
			// given.
			var oCommon = new CommonPenaltyLengthOption();
			foreach (int iMinutes in TheMinutes)
			{
				var oItem = new CommonPenaltyLengthOptionListItem();
				oItem.PenaltyLength.Value = TimeSpan.FromMinutes(iMinutes);
				oCommon.PenaltyLengths.Add(oItem);
			}
			return oCommon;
		}

		private static PenaltyListControl ShowControl(PenaltyList TheList, CommonPenaltyLengthOption TheCommonLengths)
		{
			var oForm = new Form { Size = new System.Drawing.Size(600, 400) };
			var oControl = new PenaltyListControl { Dock = DockStyle.Fill, CommonPenaltyLengthOptions = TheCommonLengths };
			oControl.PenaltyListController = TheList.GetExternalController();
			oForm.Controls.Add(oControl);
			// The form is shown so the control creates its rows and lays them out before the test
			// reads them.
			oForm.Show();
			return oControl;
		}

		private static PenaltyListControlItem Row(PenaltyListControl TheControl, int TheIndex)
		{
			// Row controls are in penalty order, and the last one is the empty row for a new
			// penalty.
			return (PenaltyListControlItem)TheControl.tlpPenaltyList.Controls[TheIndex];
		}

		// Answers the next frmAddEditPenalty from a timer inside its modal loop; the dialog is closed whatever happens.
		private static Func<Exception> Answer(Action<frmAddEditPenalty> TheAnswer)
		{
			// If no dialog ever opens, this stays the error that the returned function reports.
			Exception oError = new TimeoutException("no dialog");
			var oTimer = new Timer { Interval = 50 };
			oTimer.Tick += (sender, e) =>
			{
				var oDialog = Application.OpenForms.OfType<frmAddEditPenalty>().FirstOrDefault();
				if (oDialog == null)
					return;
				// The timer stops at the first dialog it finds, so it answers only one dialog.
				oTimer.Stop();
				try
				{
					TheAnswer(oDialog);
					oError = null;
				}
				catch (Exception ex)
				{
					// Failed asserts inside the answer are caught here and reported to the test
					// thread through the returned function.
					oError = ex;
					// Closing the dialog ends its modal loop, so the test does not hang after a
					// failed answer.
					oDialog.Close();
				}
			};
			oTimer.Start();
			// Must be called after the click that opened the dialog. It disposes the timer and
			// returns null when the answer ran without error.
			return () => { oTimer.Dispose(); return oError; };
		}

		private static void ClickCommonLength(frmAddEditPenalty TheDialog, string TheText)
		{
			TheDialog.tlpCommonPenaltyTimeLengths.Controls.OfType<Button>().Single(b => b.Text == TheText).PerformClick();
		}

		[Fact]
		public void PenaltyListControlShowsEachPenaltyOnLedsAndFollowsTheList()
		{
			var oList = NewPenaltyList();
			Add(oList, "12", 120);
			Add(oList, "7", 45);
			var oControl = ShowControl(oList, null);
			// a row per penalty and an empty one to type a new penalty into
			Assert.Equal(3, oControl.tlpPenaltyList.Controls.Count);
			Assert.Equal("12", Field<GALRARIX.LED.LEDNumber>(Row(oControl, 0), "lednPlayerNumber").Text);
			Assert.Equal("2:00", Field<GALRARIX.LED.LEDTime>(Row(oControl, 0), "ledtPenaltyTime").Text);
			Assert.Equal("45.0", Field<GALRARIX.LED.LEDTime>(Row(oControl, 1), "ledtPenaltyTime").Text);
			// the player number stands left of the time, under its header
			Assert.True(Field<Panel>(Row(oControl, 0), "pnlPlayerNumber").Right <= Field<Panel>(Row(oControl, 0), "pnlPenaltyTime").Left);

			oList[1].PenaltyTime.Running = true;
			System.Threading.Thread.Sleep(300);
			oList.Tick();
			// 45.0 seconds running for about 300 ms reads 44.7.
			Assert.Equal("44.7", Field<GALRARIX.LED.LEDTime>(Row(oControl, 1), "ledtPenaltyTime").Text);

			Field<Button>(Row(oControl, 0), "btnRemovePenalty").PerformClick();
			// Removing the first penalty leaves player 7's, which then starts running.
			Assert.Equal("7*", Order(oList));
			Assert.Equal(2, oControl.tlpPenaltyList.Controls.Count);
			Assert.Equal("7", Field<GALRARIX.LED.LEDNumber>(Row(oControl, 0), "lednPlayerNumber").Text);
			oControl.FindForm().Close();
		}

		[Fact]
		public void PenaltyListControlAddsAndEditsPenaltiesThroughTheDialogWithTheCommonLengths()
		{
			var oList = NewPenaltyList();
			var oControl = ShowControl(oList, CommonLengths(2, 5));

			var oAnswered = Answer(d =>
			{
				// The common lengths show up as buttons in the order given, formatted like the
				// penalty times.
				Assert.Equal(new[] { "2:00", "5:00" }, d.tlpCommonPenaltyTimeLengths.Controls.OfType<Button>().Select(b => b.Text));
				d.nssPlayerNumber.Value = "23";
				ClickCommonLength(d, "5:00");
				d.btnOK.PerformClick();
			});
			// The click opens the modal dialog, and the timer set up just before answers it.
			oControl.btnAddPenaltyRight.PerformClick();
			Assert.Null(oAnswered());
			Assert.Equal("23", Order(oList));
			Assert.Equal("5:00", oList[0].PenaltyTimeFormatted.Data);

			oAnswered = Answer(d =>
			{
				// The edit dialog opens filled with the penalty's current player number.
				Assert.Equal("23", d.nssPlayerNumber.Value);
				d.nssPlayerNumber.Value = "4";
				ClickCommonLength(d, "2:00");
				d.btnOK.PerformClick();
			});
			Field<Button>(Row(oControl, 0), "btnEditPenalty").PerformClick();
			Assert.Null(oAnswered());
			Assert.Equal("4", Order(oList));
			Assert.Equal("2:00", Field<GALRARIX.LED.LEDTime>(Row(oControl, 0), "ledtPenaltyTime").Text);
			oControl.FindForm().Close();
		}

		[Fact]
		public void MoreActionsPopupStartsAndStopsAPenalty()
		{
			var oList = NewPenaltyList();
			Add(oList, "12", 120);
			var oControl = ShowControl(oList, null);
			var oPopup = Field<PenaltyListControlItemMoreActionsPopup>(Row(oControl, 0), "m_oMoreActionsPopupValue");

			Field<Button>(Row(oControl, 0), "btnMoreActions").PerformClick();
			// The popup is read from its private field before the click, so the same instance is
			// checked as it opens and closes.
			Assert.True(oPopup.Visible);
			oPopup.Control.btnStartPenalty.PerformClick();
			Assert.True(oList[0].PenaltyTime.Running);
			// Choosing an action also hides the popup.
			Assert.False(oPopup.Visible);

			Field<Button>(Row(oControl, 0), "btnMoreActions").PerformClick();
			oPopup.Control.btnStopPenalty.PerformClick();
			Assert.False(oList[0].PenaltyTime.Running);
			oControl.FindForm().Close();
		}

		[Fact]
		public void CommonPenaltyLengthSelectAddsEditsAndRemovesTheCommonLengths()
		{
			var oCommon = CommonLengths(2, 5);
			var oSelect = new CommonPenaltyLengthSelect { Options = oCommon };
			Func<string> Lengths = () => string.Join(",", oCommon.PenaltyLengths.Cast<CommonPenaltyLengthOptionListItem>().Select(i => i.PenaltyLength.Value.ToString("m\\:ss")));

			oSelect.btnAdd.PerformClick();
			// Add appends a new length of 1:00 at the end.
			Assert.Equal("2:00,5:00,1:00", Lengths());
			// The items grid holds the time editor in column 0 and the remove button in column 1,
			// with one row per item.
			var oNewLength = oSelect.tlpItems.GetControlFromPosition(0, 2) as GALRARIX.Options.TimeSelect2;
			oNewLength.Time = TimeSpan.FromMinutes(3);
			Assert.Equal("2:00,5:00,3:00", Lengths());
			((Button)oSelect.tlpItems.GetControlFromPosition(1, 1)).PerformClick();
			Assert.Equal("2:00,3:00", Lengths());
			Assert.Equal(TimeSpan.FromMinutes(3), ((GALRARIX.Options.TimeSelect2)oSelect.tlpItems.GetControlFromPosition(0, 1)).Time);
			oSelect.Dispose();
		}

		[Fact]
		public void PenaltyListGoesOutAsADataOutputItem()
		{
			WinFormsLoop.Install();
			var oItems = new GALRARIX.Scoreboard.ScoreboardItemContainer();
			var oList = new PenaltyList(2, TimeSpan.Zero, TimeSpan.FromMinutes(10), oItems, "PenaltiesHome") { PenaltyTimeFormatter = new TimeFormatterMinutesSecondsDecimals(1, 1) };
			Add(oList, "12", 120);
			string sFile = System.IO.Path.GetTempFileName();
			var oOptions = new GALRARIX.OptionsModular.DataOutputOption();
			oOptions.DataOutputEnabled.Value = true;
			oOptions.OutputMethod.Value = GALRARIX.OptionsModular.DataOutputOption.OutputMethodEnum.File;
			oOptions.OutputFormat.Value = GALRARIX.OptionsModular.DataOutputOption.OutputFormatEnum.Json;
			oOptions.OutputMethodFileLocation.Value = sFile;
			var oOutput = new GALRARIX.DataOutput.DataOutput(oItems, "Hockey", new Version(1, 0), new NoticeLog.NoticeLogger(sFile + ".log"));
			try
			{
				oOutput.Options = oOptions;
				// Enabling the output writes the JSON file at once, before any penalty changes.
				oOutput.Enabled = true;
				Assert.Contains("\"PenaltiesHome\":{\"Penalties\":[{\"PlayerNumber\":{\"Value\":\"12\"},\"PenaltyTime\":{\"Value\":\"2:00\"}}]}", System.IO.File.ReadAllText(sFile));
				// Adding a penalty rewrites the file, and the new penalty follows the first in the
				// Penalties array.
				Add(oList, "7", 45);
				Assert.Contains("{\"PlayerNumber\":{\"Value\":\"7\"},\"PenaltyTime\":{\"Value\":\"45.0\"}}]}", System.IO.File.ReadAllText(sFile));
			}
			finally
			{
				// Disabled before the file is deleted, so nothing writes to it again.
				oOutput.Enabled = false;
				System.IO.File.Delete(sFile);
			}
		}
	}
}
