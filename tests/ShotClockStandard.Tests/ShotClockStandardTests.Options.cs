/*
 * Drives the options dialog through its named child controls the way a user would, presses its
 * accept or cancel button, and checks what changed. The checks cover network output, relay and
 * horn, pictures on the screens, options reloaded by a new scoreboard, open screens and a few
 * layout measures. Each test starts the scoreboard with Start, opens the dialog with OpenOptions,
 * and reaches controls by Name through Get, so a renamed control fails at run time rather than at
 * build. Check boxes are toggled with Click from the state a fresh registry gives, so every toggle
 * here turns an option on. Network tests bind loopback endpoints on port 0 and type the port the
 * system chose into the dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.Options;
using GALRARIX.ScoreBanner;
using Shot_Clock_Standard;
using Xunit;
using Scoreboard = Shot_Clock_Standard.ShotClockStandard;

namespace ShotClockStandard.Tests
{
	// The options dialog's jobs, set through its own controls as a user sets them, from the program's start
	public partial class ShotClockStandardTests
	{
		/// <summary>
		/// ShowOptions must return with the dialog still open and visible; otherwise Find, which
		/// looks only at visible forms, returns null and the test fails at its first Get.
		/// </summary>
		private static frmOptions OpenOptions(Scoreboard TheScoreboard)
		{
			TheScoreboard.ShowOptions(null);
			return Find<frmOptions>();
		}

		/// <summary>
		/// Controls.Find with true searches every descendant, so controls inside tab pages and user
		/// controls are reached; with no match the [0] throws IndexOutOfRangeException, and a match
		/// of another type fails the cast.
		/// </summary>
		private static T Get<T>(Control TheForm, string TheName) where T : Control
		{
			return (T)TheForm.Controls.Find(TheName, true)[0];
		}

		// A click as the mouse gives it (the check boxes' bindings listen to Click)
		private static void Click(Control TheControl)
		{
			// Although the MethodInfo comes from Control, Invoke dispatches virtually, so a
			// CheckBox's own OnClick runs, flipping Checked when AutoCheck is on before raising
			// Click; setting Checked directly would skip the Click the bindings need. Each call
			// flips, so two calls bring back the first state.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(TheControl, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// GetField with Instance and NonPublic looks at the runtime type; a private field declared
		/// only on a base class is not found, and GetValue on the null result throws.
		/// </summary>
		private static object Field(object TheObject, string TheName)
		{
			return TheObject.GetType().GetField(TheName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TheObject);
		}

		[Fact]
		public void OptionsDialogSendsTheDataByUdpInTheChosenFormat()
		{
			// Port 0 makes the system choose a free port, which is read back from LocalEndPoint
			// and typed into the dialog; the using closes the socket even when an assertion fails.
			using (var oUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				frmOptions oForm = OpenOptions(Start());
				Click(Get<CheckBox>(oForm, "chkDataOutputEnabled"));
				Get<RadioButton>(oForm, "rbOutputMethodUdp").Checked = true;
				Get<TextSelect>(oForm, "txtUdpAddress").Text = "127.0.0.1";
				Get<NumberSelect>(oForm, "nsUdpPort").Value = ((IPEndPoint)oUdp.Client.LocalEndPoint).Port;
				Get<RadioButton>(oForm, "rbOutputFormatJson").Checked = true;
				// Accepting applies the options, so output to the address only begins here.
				oForm.AcceptButton.PerformClick();

				// The socket buffers a datagram that arrived before ReceiveAsync was called, so
				// starting the receive after accepting loses nothing.
				Task<UdpReceiveResult> oReceived = oUdp.ReceiveAsync();
				Assert.True(WinFormsLoop.RunUntil(() => oReceived.IsCompleted));
				// Only the start of the JSON is checked: the first property must be Scoreboard
				// with this name, and the rest may vary.
				Assert.StartsWith("{\"Scoreboard\":\"Shot Clock Standard v3\"", Encoding.UTF8.GetString(oReceived.Result.Buffer));
			}
		}

		[Fact]
		public void OptionsDialogGetsTheBotsAndTheZalvimexFeedGoesToTheOneChosen()
		{
			// The server takes a username, a password and the bot numbers it offers; Start(0)
			// returns the port it bound, which the environment variable passes to the scoreboard
			// as host and port.
			var oServer = new ZalvimexServer.ZalvimexServer("coach", "secret", "12", "34");
			Environment.SetEnvironmentVariable("ZALVIMEX_SERVER", "127.0.0.1:" + oServer.Start(0));
			try
			{
				frmOptions oForm = OpenOptions(Start());
				Click(Get<CheckBox>(oForm, "chkDataOutputEnabled"));
				Get<RadioButton>(oForm, "rbOutputMethodZalvimexNetwork").Checked = true;
				Get<TextSelect>(oForm, "txtZalvimexUsername").Text = "coach";
				Get<TextSelect>(oForm, "txtZalvimexPassword").Text = "secret";
				// Button.PerformClick does nothing for a button that cannot be selected, and a
				// button on an unshown tab is not visible, so its tab is shown first.
				oForm.SwitchToTab(frmOptions.OptionsTabEnum.DataOutput);
				Get<Button>(oForm, "btnZalvimexGetBots").PerformClick();
				ComboBox oBots = Get<ComboBox>(oForm, "cboZalvimexBot");
				// The two items are the bots "12" and "34" given to the server; index 1 picks
				// "34", which comes back zero-padded as BOT00034 at the start of the server's
				// first line.
				Assert.True(WinFormsLoop.RunUntil(() => oBots.Items.Count == 2));
				oBots.SelectedIndex = 1;
				oForm.AcceptButton.PerformClick();

				Assert.True(WinFormsLoop.RunUntil(() => oServer.Lines.Length > 0));
				Assert.StartsWith("BOT00034: ", oServer.Lines[0]);
			}
			finally
			{
				// The variable is process-wide, so it is cleared even on failure, before any later
				// test starts a scoreboard.
				Environment.SetEnvironmentVariable("ZALVIMEX_SERVER", null);
				oServer.Stop();
			}
		}

		[Fact]
		public void OptionsDialogSetsRelay2WithItsLoginAndTheHornThatExpiryPlays()
		{
			// A listener on port 0 finds a free port and is stopped at once so the relay can bind
			// the same number.
			var oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			// The short PulseTime lets the expiry pulse complete inside the wait below, which
			// expects exactly two recorded changes.
			var oRelay = new WebRelay.WebRelay("coach", "secret") { PulseTime = TimeSpan.FromMilliseconds(200) };
			oRelay.Start(iPort);
			// The horn file gets a unique temporary name; only its path is checked, and finally
			// deletes it.
			string sHorn = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
			File.WriteAllBytes(sHorn, Convert.FromBase64String("UklGRiYAAABXQVZFZm10IBAAAAABAAEAQB8AAEAfAAABAAgAZGF0YQIAAACAgA=="));
			try
			{
				var oScoreboard = Start();
				frmOptions oForm = OpenOptions(oScoreboard);
				Click(Get<CheckBox>(oForm, "chkRelayControlEnabled"));
				Get<TextSelect>(oForm, "txtRelay2Address").Text = "127.0.0.1";
				Get<NumberSelect>(oForm, "nsRelay2Port").Value = iPort;
				Get<TextSelect>(oForm, "txtRelay2Username").Text = "coach";
				Get<TextSelect>(oForm, "txtRelay2Password").Text = "secret";
				Get<TextSelect>(oForm, "txtSoundExpiration").Text = sHorn;
				oForm.AcceptButton.PerformClick();

				// S starts the clock from 0.2 s (as the key test shows), so expiry comes about 0.2
				// s later and pulses relay 2.
				oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(0.2));
				Key(oScoreboard, Keys.S);
				Assert.True(WinFormsLoop.RunUntil(() => oRelay.Changes.Length == 2));
				// Reads the scoreboard's private expiration sound and its private SoundPlayer to
				// check that the file chosen in the dialog became its SoundLocation; whether it
				// played is not checked.
				Assert.Equal(sHorn, ((SoundPlayer)Field(Field(oScoreboard, "m_oSoundShotClockExpiration"), "m_oPlayer")).SoundLocation);
			}
			finally
			{
				oRelay.Stop();
				File.Delete(sHorn);
			}
		}

		[Fact]
		public void OptionsDialogPutsTheLogoOnTheScoreBannerAndThePictureBehindTheShotClock()
		{
			// One 4×4 PNG serves as both the banner logo and the background picture.
			string sPicture = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			using (var oBitmap = new Bitmap(4, 4))
			{
				oBitmap.Save(sPicture, ImageFormat.Png);
			}
			frmOptions oForm = OpenOptions(Start());
			// Turning the banner on makes frmScoreBanner open after accept, so Find can reach its
			// logo box.
			Click(Get<CheckBox>(oForm, "chkShowScoreBanner"));
			Get<TextSelect>(oForm, "txtScoreBannerLogo").Text = sPicture;
			Get<TextSelect>(oForm, "txtBackgroundPicture").Text = sPicture;
			oForm.AcceptButton.PerformClick();

			Assert.NotNull(Find<frmShotClockPortraitVideo>().BackgroundImage);
			Assert.NotNull(Find<frmScoreBanner>().picScoreboardLogo.Image);
		}

		[Fact]
		public void OptionsDialogKeepsTheOtherOptionsAcrossARestart()
		{
			frmOptions oForm = OpenOptions(Start());
			Get<TimeSelect2>(oForm, "tsTenthsBelow").Time = TimeSpan.FromSeconds(3);
			// Start turned the intro off, so this click turns it on, and the reloaded value must
			// be true.
			Click(Get<CheckBox>(oForm, "chkShowIntro"));
			Click(Get<CheckBox>(oForm, "chkLogNotices"));
			Get<RadioButton>(oForm, "rbLogLevelErrorsWarnings").Checked = true;
			Click(Get<CheckBox>(oForm, "chkKeyDebounce"));
			Get<TimeSelect2>(oForm, "tsKeyDebounceDelay").Time = TimeSpan.FromSeconds(0.5);
			Click(Get<CheckBox>(oForm, "chkSelectedElement"));
			Get<NumberSelect>(oForm, "nsSelectedElementThickness").Value = 2;
			oForm.AcceptButton.PerformClick();

			// A new scoreboard that is constructed but not launched reads the options accept saved
			// to the registry; only the values set above are compared.
			ScoreboardOptions oKept = new Scoreboard().Options;
			Assert.Equal(TimeSpan.FromSeconds(3), oKept.ShowTenthsOfSecondOnShotClockBelowTime.Value);
			Assert.True(oKept.ShowIntroScreenAtStartup.Value);
			Assert.True(oKept.NoticeLogger.LogNoticesToFile.Value);
			Assert.Equal(GALRARIX.OptionsModular.NoticeLoggerOption.LogLevelEnum.ErrorsWarnings, oKept.NoticeLogger.LogLevel.Value);
			Assert.True(oKept.KeyDebounce.Enabled.Value);
			Assert.Equal(TimeSpan.FromSeconds(0.5), oKept.KeyDebounce.DuplicateKeyDelay.Value);
			Assert.True(oKept.SelectedElementDisplayScreenEnabled.Value);
			Assert.Equal(2, oKept.SelectedElementDisplayScreenThickness.Value);
		}

		[Fact]
		public void OptionsCancelClosesTheScreenTickedSinceApply()
		{
			frmOptions oForm = OpenOptions(Start());
			// pssScreens holds one chkEnable per screen, picked here by caption; setting Checked
			// takes effect at once, showing the second portrait screen before anything is applied.
			Get<Control>(oForm, "pssScreens").Controls.Find("chkEnable", true).Cast<CheckBox>().First(c => c.Text == "Shot Clock Screen 2").Checked = true;
			Assert.Equal(2, Application.OpenForms.OfType<frmShotClockPortrait>().Count(f => f.Visible));
			((Button)oForm.CancelButton).PerformClick();
			// Cancel must undo the tick by closing the screen it opened, leaving a single visible
			// portrait form.
			Assert.Single(Application.OpenForms.OfType<frmShotClockPortrait>().Where(f => f.Visible));
		}

		[Fact]
		public void OptionsOpenAgainAfterAProfileSwitchInTheManagerTheyOpened()
		{
			var oScoreboard = Start();
			var oDefault = oScoreboard.CurrentProfile;
			oScoreboard.ShowOptions(new FormWrapper(Find<frmControlScreen>()), frmOptions.OptionsTabEnum.Screens);
			frmOptions oFirst = Find<frmOptions>();
			// The timer answers the profile edit dialog that Add opens, naming the new profile Gym
			// A and pressing OK.
			Timer oName = Answer<GALRARIX.NetworkScoreboard.frmProfileEdit>(f =>
			{
				Get<TextBox>(f, "txtName").Text = "Gym A";
				Get<Button>(f, "btnOK").PerformClick();
			});
			// The manager opens modally from the next line's click, which blocks; BeginInvoke
			// queues the Add click so it runs on the manager's own loop once that loop starts.
			oFirst.BeginInvoke(new Action(() => Get<Button>(Find<GALRARIX.NetworkScoreboard.frmProfileManager>(), "btnProfileAdd").PerformClick()));
			// The new profile's screen wizard hides the manager, which ends its dialog
			Get<Button>(oFirst, "btnManageProfiles").PerformClick();
			// The timer stopped itself after answering; disposing frees it so it cannot touch a
			// later dialog.
			oName.Dispose();
			var oWizard = Find<GALRARIX.NetworkScoreboard.frmProfileScreenWizard>();
			// Both the radio button and the profile screen's ScreenTypeID are set to the control
			// screen type, the second through the constant.
			oWizard.Controls.Find("tlpScreenTypeGroups", true)[0].Controls.OfType<RadioButton>().First(r => r.Text == "Control Screen").Checked = true;
			oWizard.ProfileScreen.ScreenTypeID.Value = Scoreboard.SCREEN_TYPE_ID_CONTROL;
			// Five Next clicks step the wizard through to its end, after which the manager is
			// found again.
			for (int i = 0; i < 5; i++)
			{
				oWizard.btnNext.PerformClick();
			}
			var oManager = Find<GALRARIX.NetworkScoreboard.frmProfileManager>();
			// Choosing the default profile switches the scoreboard back to it before the manager
			// closes.
			oManager.cboCurrentProfile.SelectedItem = oDefault;
			oManager.Close();

			oScoreboard.ShowOptions(new FormWrapper(Find<frmControlScreen>()));
			frmOptions oSecond = Find<frmOptions>();
			// Reopened after the switch, the options must be a new dialog, and ticking Shot Clock
			// Screen 2 in it must still open a second portrait screen.
			Assert.NotSame(oFirst, oSecond);
			Get<Control>(oSecond, "pssScreens").Controls.Find("chkEnable", true).Cast<CheckBox>().First(c => c.Text == "Shot Clock Screen 2").Checked = true;
			Assert.Equal(2, Application.OpenForms.OfType<frmShotClockPortrait>().Count(f => f.Visible));
		}

		[Fact]
		public void OptionsImportOfAFileThatIsNotOptionsGivesAMessage()
		{
			string sError = null;
			var oCreated = new System.Collections.Generic.List<string>();
			// Content that is not an options file yields null with a message in sError; the list
			// of created files is passed by reference.
			Assert.Null(frmOptions.ImportOptions("# Shot Clock Standard", Path.GetTempPath(), ref oCreated, ref sError));
			Assert.StartsWith("The file is not an options file.", sError);
		}

		[Fact]
		public void ScoreBannerMoveFieldUpSwapsItWithTheOneAbove()
		{
			frmOptions oForm = OpenOptions(Start());
			ListBox oFields = Get<ListBox>(oForm, "lstMain");
			object[] oBefore = oFields.Items.Cast<object>().ToArray();
			// As with the bots button, the tab is shown so PerformClick is not ignored.
			oForm.SwitchToTab(frmOptions.OptionsTabEnum.ScoreBanner);
			oFields.SelectedIndex = 1;
			Get<Button>(oForm, "btnMainUp").PerformClick();
			// Worked example: fields A, B, C with B selected become B, A, C, and the selection
			// follows the moved field to index 0.
			Assert.Equal(new[] { oBefore[1], oBefore[0] }.Concat(oBefore.Skip(2)), oFields.Items.Cast<object>());
			Assert.Equal(0, oFields.SelectedIndex);
		}

		[Fact]
		public void OptionsDialogShowsTheDelimitersAndWholeColourLabels()
		{
			frmOptions oForm = OpenOptions(Start());
			oForm.SwitchToTab(frmOptions.OptionsTabEnum.DataOutput);
			Label oDelimiter = Get<Label>(Get<Control>(oForm, "dlsCsvField"), "lblDelimiter");
			Assert.Equal("Comma (,)", oDelimiter.Text);
			// The label must be at least its font's height plus 8 pixels tall so its text is not
			// clipped; a failure reports the actual height.
			Assert.True(oDelimiter.Height >= oDelimiter.Font.Height + 8, oDelimiter.Height.ToString());
			Control oColor = Get<Control>(oForm, "csNumberBackground");
			// The colour selector's width must reach the right edge of both its name label and its
			// change button; a failure reports the width.
			Assert.True(oColor.Width >= Get<Label>(oColor, "lblName").Right && oColor.Width >= Get<Button>(oColor, "cmdChange").Right, oColor.Width.ToString());
		}
	}
}
