/*
 * Builds and tears down the scoreboard for every test and checks its behaviour end to end. The
 * checks cover clock resets and expiry, keys, options, state across restarts, a screen on a
 * receiving scoreboard, help, data output to a file, TCP, a serial port and a live server, the web
 * remote, the trial notice, videos, the score banner and relays. Each test gets a fresh registry
 * tree and synchronization context from the constructor. Start builds and launches a scoreboard
 * and records it, so Dispose can close it and clear the registry again. Modal dialogs block the
 * calling thread, so their answers come from Answer timers that tick on the dialog's own loop,
 * while WinFormsLoop.RunUntil keeps the loop turning during waits for asynchronous results.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModular;
using GALRARIX.Registration;
using Microsoft.Win32;
using Shot_Clock_Standard;
using Xunit;
using Scoreboard = Shot_Clock_Standard.ShotClockStandard;

namespace ShotClockStandard.Tests
{
	// The scoreboard as Main makes it: constructor, StartupStandalone, Launch behind the trial start-up dialog
	// (answered Continue Trial by a timer on the dialog's loop), the intro turned off. Its registry tree is the
	// program's own (HKCU\Software\VB and VBA Program Settings\Shot Clock Standard v3): deleted before and after.
	[Collection("WinForms")]
	public partial class ShotClockStandardTests : IDisposable
	{
		private const string KEY = @"Software\VB and VBA Program Settings\Shot Clock Standard v3";
		/// <summary>
		/// The scoreboard the last Start launched; Dispose closes it, and tests that restart
		/// replace it through Start.
		/// </summary>
		private Scoreboard m_oScoreboard;

		/// <summary>
		/// xUnit makes a new instance for each test, so this runs before every one;
		/// DeleteSubKeyTree with false does nothing when the key is missing, so each test starts
		/// from default options.
		/// </summary>
		public ShotClockStandardTests()
		{
			SynchronizationContextReset();
			Registry.CurrentUser.DeleteSubKeyTree(KEY, false);
		}

		/// <summary>
		/// Close comes first because an open scoreboard keeps saving its state; deleting the tree
		/// after it leaves nothing for the next test.
		/// </summary>
		public void Dispose()
		{
			Close(m_oScoreboard);
			Registry.CurrentUser.DeleteSubKeyTree(KEY, false);
		}

		private static void SynchronizationContextReset()
		{
			// The context a previous scoreboard's forms left on this thread is cleared before
			// Install, so each start begins without one.
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			WinFormsLoop.Install();
		}

		private Scoreboard Start(Action<Scoreboard> BeforeStartup = null)
		{
			var oScoreboard = new Scoreboard();
			// Both are set before Launch so neither the intro screen nor a close confirmation can
			// wait for input; BeforeStartup runs after them, so a test may override them or set
			// options that must hold at launch.
			oScoreboard.Options.ShowIntroScreenAtStartup.Value = false;
			oScoreboard.Options.ConfirmCloseScoreboard.Value = false;
			BeforeStartup?.Invoke(oScoreboard);
			Launch(oScoreboard);
			// Recorded only after Launch has succeeded, for Dispose to close.
			m_oScoreboard = oScoreboard;
			return oScoreboard;
		}

		// Main's start: StartupStandalone, then Launch behind the trial start-up dialog, answered Continue Trial
		internal static void Launch(Scoreboard TheScoreboard)
		{
			TheScoreboard.StartupStandalone();
			// Launch blocks in the StartUp dialog's modal loop, so the timer must exist first; its
			// ticks run on that loop and press Continue Trial, and it is disposed once Launch
			// returns.
			Timer oAnswer = Answer<StartUp>(f => f.cmdRun.PerformClick());
			Assert.True(TheScoreboard.Launch());
			oAnswer.Dispose();
		}

		// Closes the way its screens close it (no confirmation: the option is off). A dialog ended by Hide (StartUp's
		// Continue Trial of a receiver's scoreboard, the trial notice) leaves the forms its ShowDialog disabled disabled
		// on Mono, which drops a disabled form's WM_CLOSE: its scoreboard would stay open and keep saving its state.
		internal static void Close(Scoreboard TheScoreboard)
		{
			// A copy is taken because closing a form removes it from OpenForms while the loop
			// runs.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				f.Enabled = true;
				f.Close();
			}
			Drain();
			if (TheScoreboard != null)
			{
				// Turning Running off and applying the options brings the web remote server in
				// line with the off setting, so a server a test started does not carry over.
				TheScoreboard.InteractiveOptions.WebRemoteOptions.Running.Value = false;
				TheScoreboard.WebRemoteServerManager.MakeServerUseOptions();
			}
		}

		// Closing ends with Application.ExitThread, whose quit would end the next dialog's loop: a loop takes it here
		internal static void Drain()
		{
			using (var oDrain = new Form { ShowInTaskbar = false, Opacity = 0 })
			{
				// The form queues its own Close once shown, so ShowDialog returns after one short
				// modal loop that takes the pending quit; Opacity 0 and no taskbar entry keep it
				// out of sight.
				oDrain.Shown += (s, e) => oDrain.BeginInvoke(new Action(oDrain.Close));
				oDrain.ShowDialog();
			}
		}

		private static T Find<T>() where T : Form
		{
			// Only visible forms count, so dialogs ended by Hide are skipped; the first visible
			// form of the type wins, and null means none.
			return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
		}

		// Answers the next dialog of type T from a timer on its own message loop; hides every form after 20 s.
		internal static Timer Answer<T>(Action<T> TheAnswer) where T : Form
		{
			// A Windows Forms timer ticks on whatever message loop runs on this thread, including
			// a modal dialog's, which is how the answer reaches a dialog shown by a blocking call;
			// at 100 ms it looks up to 200 times before the 20 s limit.
			DateTime dStart = DateTime.Now;
			var oTimer = new Timer { Interval = 100 };
			oTimer.Tick += (s, e) =>
			{
				T oForm = Find<T>();
				if (oForm != null)
				{
					// Stopping before answering makes the answer run once, even if it opens
					// another modal loop.
					oTimer.Stop();
					TheAnswer(oForm);
				}
				else if (DateTime.Now - dStart > TimeSpan.FromSeconds(20))
				{
					oTimer.Stop();
					// Hiding a modal form ends its loop, so a test whose dialog never appeared
					// fails instead of hanging.
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Hide();
				}
			};
			oTimer.Start();
			return oTimer;
		}

		private static void Key(Scoreboard TheScoreboard, Keys TheKey)
		{
			// Keys go through the same debounced handler the control screen uses, with the visible
			// control screen as the form.
			UIHelper.ExecuteScoreboardActionForKeyDebouncedScoreboardForm(TheKey, TheScoreboard, Find<frmControlScreen>());
		}

		private static TimeSpan Time(Scoreboard TheScoreboard)
		{
			return TheScoreboard.ShotClockTime.LastTickTime;
		}

		[Fact]
		public void FirstStartOpensTheDefaultProfileAtTheFirstResetTime()
		{
			var oScoreboard = Start();

			// Screen type IDs are sorted so the check does not depend on the order the screens
			// were added.
			Assert.Equal(new[] { "control2", "shot-clock-portrait" }, oScoreboard.CurrentProfile.Screens.Cast<GALRARIX.NetworkScoreboard.ProfileScreen>().Select(s => s.ScreenTypeID.Value).OrderBy(s => s).ToArray());
			Assert.NotNull(Find<frmControlScreen>());
			Assert.NotNull(Find<frmShotClockPortraitVideo>());
			// 35 s is reset 1's time; reset 2 gives 24 s, as the next test shows.
			Assert.Equal(TimeSpan.FromSeconds(35), Time(oScoreboard));
		}

		[Fact]
		public void ResetsSetTheirTimesAndKeepTheClockRunningOnlyWhenTheOptionSaysSo()
		{
			var oScoreboard = Start();
			oScoreboard.ShotClockTimeReset2();
			Assert.Equal(TimeSpan.FromSeconds(24), Time(oScoreboard));

			oScoreboard.ShotClockTimeController.StartRunning();
			// With the clock running and AutoStartOnResetIfPreviouslyRunning at its default, reset
			// 1 sets 35 s and the clock keeps running.
			oScoreboard.ShotClockTimeReset1();
			Assert.True(oScoreboard.ShotClockTime.Running);
			Assert.Equal(TimeSpan.FromSeconds(35), Time(oScoreboard));

			// With the option off, a reset while running leaves the clock stopped.
			oScoreboard.Options.AutoStartOnResetIfPreviouslyRunning.Value = false;
			oScoreboard.ShotClockTimeReset2();
			Assert.False(oScoreboard.ShotClockTime.Running);
		}

		[Fact]
		public void AtZeroTheClockStopsShowsTheBorderAndResetsWhenSet()
		{
			var oScoreboard = Start();
			oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(0.5));
			oScoreboard.ShotClockTimeController.StartRunning();
			// From 0.5 s the clock reaches zero and stops by itself; if it does not, RunUntil
			// gives false and the test fails.
			Assert.True(WinFormsLoop.RunUntil(() => !oScoreboard.ShotClockTime.Running));
			Assert.Equal(TimeSpan.Zero, Time(oScoreboard));
			Assert.True(oScoreboard.ShotClockExpirationBorderShown.Data);

			// With auto reset on, expiry resets the clock and it keeps running, so the time climbs
			// back above 20 s instead of staying at zero.
			oScoreboard.Options.AutoResetAtExpiration.Value = true;
			oScoreboard.ShotClockTimeReset2();
			oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(0.5));
			oScoreboard.ShotClockTimeController.StartRunning();
			Assert.True(WinFormsLoop.RunUntil(() => Time(oScoreboard) > TimeSpan.FromSeconds(20)));
			Assert.True(oScoreboard.ShotClockTime.Running);
		}

		[Fact]
		public void KeysRunTheClockTheBuzzerAndTheCorrection()
		{
			var oScoreboard = Start();
			// T is reset 2 (24 s) and S toggles running, so the second S stops the clock.
			Key(oScoreboard, Keys.T);
			Assert.Equal(TimeSpan.FromSeconds(24), Time(oScoreboard));
			Key(oScoreboard, Keys.S);
			Assert.True(oScoreboard.ShotClockTime.Running);
			Key(oScoreboard, Keys.S);
			Assert.False(oScoreboard.ShotClockTime.Running);

			// The buzzer is private; IsLooping shows it sounds for as long as B is held, from key
			// down to key up.
			var oBuzzer = (PlaySound)typeof(Scoreboard).GetField("m_oSoundBuzzer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oScoreboard);
			UIHelper.ExecuteScoreboardActionForKeyDownScoreboardForm(new KeyEventArgs(Keys.B), oScoreboard, Find<frmControlScreen>());
			Assert.True(oBuzzer.IsLooping);
			UIHelper.ExecuteScoreboardActionForKeyUpScoreboardForm(new KeyEventArgs(Keys.B), oScoreboard, Find<frmControlScreen>());
			Assert.False(oBuzzer.IsLooping);

			// Neither the correction nor the clock goes past what the two-digit LEDs show
			using (Answer<frmShotClockCorrection>(f => { f.Time = TimeSpan.FromSeconds(102); f.DialogResult = DialogResult.OK; }))
			{
				// The timer answers the correction dialog with 102 s and OK, and the using
				// disposes it once the dialog has returned.
				UIHelper.ShowCorrectionScreen(null, oScoreboard);
			}
			// Worked example: 102 s from the correction and 102 s from SetTime both end at 99 s.
			Assert.Equal(TimeSpan.FromSeconds(99), Time(oScoreboard));
			oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(102));
			Assert.Equal(TimeSpan.FromSeconds(99), Time(oScoreboard));
		}

		[Fact]
		public void OptionsOkAppliesToTheScreensAndIsReloadedCancelChangesNothing()
		{
			var oScoreboard = Start();
			oScoreboard.ShowOptions(null);
			frmOptions oForm = Find<frmOptions>();
			// The dialog's Options are changed directly, not through its controls.
			oForm.Options.TimeShotClockLength2.Value = TimeSpan.FromSeconds(20);
			oForm.Options.DigitType.Value = GALRARIX.LED.LEDTypeEnum.Font;
			oForm.AcceptButton.PerformClick();

			oScoreboard.ShotClockTimeReset2();
			// Reset 2 now uses the accepted 20 s, the screen's LED uses the Font digit type, and a
			// new scoreboard reads 20 s back from the registry.
			Assert.Equal(TimeSpan.FromSeconds(20), Time(oScoreboard));
			Assert.Equal(GALRARIX.LED.LEDTypeEnum.Font, Find<frmShotClockPortraitVideo>().ledtShotClock.DigitType);
			Assert.Equal(TimeSpan.FromSeconds(20), new Scoreboard().Options.TimeShotClockLength2.Value);

			oScoreboard.ShowOptions(null);
			oForm = Find<frmOptions>();
			oForm.Options.TimeShotClockLength2.Value = TimeSpan.FromSeconds(10);
			((Button)oForm.CancelButton).PerformClick();
			// Cancel leaves the scoreboard at 20 s although the dialog's Options held 10 s, so the
			// dialog edits its own copy until accept.
			Assert.Equal(TimeSpan.FromSeconds(20), oScoreboard.Options.TimeShotClockLength2.Value);
		}

		[Fact]
		public void ScreenOnAnotherComputerFollowsTheOperatorsClockOptionsAndFiles()
		{
			var oScoreboard = Start();
			var oReceiver = new ScoreboardReceiver.ScoreboardReceiver();
			var oDestination = new GALRARIX.NetworkScoreboard.ProfileDestination();
			oDestination.Address.Value = "127.0.0.1";
			// The receiver's Start(0) returns the port it bound, which the destination addresses
			// on loopback.
			oDestination.Port.Value = oReceiver.Start(0);
			var oScreen = new GALRARIX.NetworkScoreboard.ProfileScreen();
			// DestinationID ties the screen to the destination above, so adding it to the profile
			// launches it on the receiver.
			oScreen.ScreenTypeID.Value = "shot-clock-2-portrait";
			oScreen.DestinationID.Value = oDestination.ID.Value;
			// the receiver's scoreboard (in this process) passes its own start-up dialog
			Timer oAnswer = Answer<StartUp>(f => f.cmdRun.PerformClick());
			oScoreboard.CurrentProfile.Destinations.Add(oDestination);
			oScoreboard.AddProfileScreenToCurrentProfile(oScreen);
			// The exact type check leaves out forms of derived types, so only a plain
			// frmShotClockPortrait matches.
			Func<frmShotClockPortrait> Screen = () => Application.OpenForms.OfType<frmShotClockPortrait>().SingleOrDefault(f => f.Visible && f.GetType() == typeof(frmShotClockPortrait));
			// The LED text shows the digits separated by a space: "3 5" is 35 s, reset 1's time.
			Assert.True(WinFormsLoop.RunUntil(() => oScreen.ScreenDestination.Launched && Screen() != null && Screen().ledtShotClock.Text == "3 5"));
			oAnswer.Dispose();
			var oRemote = (Scoreboard)oReceiver.Scoreboard;
			Assert.NotSame(oScoreboard, oRemote);

			// S starts the operator's clock and the receiver's screen follows it down to 33 s; T
			// then resets to 24 s, and the last S stops the clock.
			Key(oScoreboard, Keys.S);
			Assert.True(WinFormsLoop.RunUntil(() => Screen().ledtShotClock.Text == "3 3"));
			Key(oScoreboard, Keys.T);
			Assert.True(WinFormsLoop.RunUntil(() => Screen().ledtShotClock.Text == "2 4"));
			Key(oScoreboard, Keys.S);

			// a reset time, and a video larger than one piece of a file sent in pieces
			string sVideo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mp4");
			// 300 KiB of bytes that vary with their position, so a piece written in the wrong
			// place fails the comparison below.
			byte[] bVideo = Enumerable.Range(0, 300 * 1024).Select(i => (byte)(i % 251)).ToArray();
			File.WriteAllBytes(sVideo, bVideo);
			oScoreboard.ShowOptions(null);
			frmOptions oForm = Find<frmOptions>();
			oForm.Options.TimeShotClockLength2.Value = TimeSpan.FromSeconds(20);
			var oQueue = new VideoPlayerOptionVideoQueue();
			oQueue.Videos.Add(new VideoPlayerOptionVideo());
			oQueue.Videos[0].VideoFile.Value = sVideo;
			oForm.Options.VideoPlayer.VideoQueues.Add(oQueue);
			oForm.AcceptButton.PerformClick();
			Key(oScoreboard, Keys.T);
			Assert.True(WinFormsLoop.RunUntil(() => Screen().ledtShotClock.Text == "2 0"));
			Assert.Equal(TimeSpan.FromSeconds(20), oRemote.Options.TimeShotClockLength2.Value);
			// The receiver's options name a path to its own copy, not the operator's file;
			// RunUntil waits until the copy is complete and identical.
			string sCopy = oRemote.Options.VideoPlayer.VideoQueues[0].Videos[0].VideoFile.UseFilePath;
			Assert.NotEqual(sVideo, sCopy);
			Assert.True(WinFormsLoop.RunUntil(() => File.Exists(sCopy) && File.ReadAllBytes(sCopy).SequenceEqual(bVideo)));
			// the operator gone, the receiver's scoreboard shuts down
			oScoreboard.CurrentProfile.Destinations.Remove(oDestination);
			Assert.True(WinFormsLoop.RunUntil(() => Screen() == null));
			// Its exit (Application.ExitThread on this thread) closed the operator's screens too, as an application exit,
			// which a scoreboard leaves alone: the operator closes as its screen would, or it keeps saving its state
			bool bCancel = false;
			oScoreboard.FormClosing(ref bCancel, false);
			// Drain takes the quit the close ends with, before the receiver stops and the files
			// are deleted.
			Drain();
			oReceiver.Stop();
			File.Delete(sVideo);
			File.Delete(sCopy);
		}

		[Fact]
		public void TheClockTimeSurvivesARestart()
		{
			var oScoreboard = Start();
			oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(17));
			// Closing saves the 17 s, and the synchronization context is reset before the next
			// Start, as the constructor does.
			Close(oScoreboard);
			SynchronizationContextReset();

			// The second scoreboard comes up at the saved 17 s instead of reset 1's 35 s.
			Assert.Equal(TimeSpan.FromSeconds(17), Time(Start()));

			// m_oScoreboard is the scoreboard just started; a cleared time is saved as empty and
			// comes back empty on the third start.
			m_oScoreboard.ShotClockTimeController.ClearTime();
			Close(m_oScoreboard);
			SynchronizationContextReset();
			Assert.True(Start().ShotClockTime.IsEmpty);
		}

		[Fact]
		public void HelpOpensTheHelpWindow()
		{
			var oScoreboard = Start();
			oScoreboard.ShowHelp(new FormWrapper(Find<frmControlScreen>()));
			Assert.Contains("SHOT CLOCK STANDARD - HELP", AllText(Find<frmHelpForm>()));
		}

		private static string AllText(Control TheControl)
		{
			// Recurses depth first through every descendant, joining all Text values without
			// separators.
			return TheControl.Text + string.Concat(TheControl.Controls.Cast<Control>().Select(AllText));
		}

		[Fact]
		public void DataOutputWritesTheShotClockToTheFileTheOptionsName()
		{
			string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			// Data output is set before launch, so the first write already goes to the named file.
			var oScoreboard = Start(s => { s.Options.DataOutput.DataOutputEnabled.Value = true; s.Options.DataOutput.OutputMethodFileLocation.Value = sFile; });
			oScoreboard.ShotClockTimeReset2();
			// The shot clock's formatted time as its LED shows it: "2 4"
			Assert.True(WinFormsLoop.RunUntil(() => File.Exists(sFile) && File.ReadAllText(sFile).Contains(",2 4")));
			File.Delete(sFile);
		}

		[Fact]
		public void WebRemoteStartedFromItsOptionsRunsTheClock()
		{
			var oScoreboard = Start();
			// The preferred port is 0, and the actual port is read back from the server's endpoint
			// once MakeServerUseOptions has applied the options.
			oScoreboard.InteractiveOptions.WebRemoteOptions.PortAutoPreferred.Value = 0;
			oScoreboard.InteractiveOptions.WebRemoteOptions.Running.Value = true;
			oScoreboard.WebRemoteServerManager.MakeServerUseOptions();
			int iPort = oScoreboard.WebRemoteServerManager.Server.LocalEndPoint.Port;

			// Task.Run keeps the blocking request off this thread, which RunUntil keeps pumping;
			// the page must name the reset 2 field.
			Task<string> oPage = Task.Run(() => HttpConnectionTests.Send(iPort, "GET / HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n"));
			Assert.True(WinFormsLoop.RunUntil(() => oPage.IsCompleted));
			Assert.Contains("shot-clock-time-reset-2", oPage.Result);

			// A POST to /message/ that executes shot-clock-time-reset-2 brings the time to 24 s,
			// as the T key does.
			Task<string> oReset = Task.Run(() => HttpConnectionTests.Post(iPort, "/message/", "{\"Commands\":[{\"Field\":\"shot-clock-time-reset-2\",\"Command\":{\"Event\":\"execute\"}}]}"));
			Assert.True(WinFormsLoop.RunUntil(() => oReset.IsCompleted));
			Assert.Equal(TimeSpan.FromSeconds(24), Time(oScoreboard));
		}

		[Fact]
		public void TrialNoticeStopsTheWebRemoteWithTheTrialMessageUntilItCloses()
		{
			var oScoreboard = Start();
			oScoreboard.InteractiveOptions.WebRemoteOptions.PortAutoPreferred.Value = 0;
			oScoreboard.InteractiveOptions.WebRemoteOptions.Running.Value = true;
			oScoreboard.WebRemoteServerManager.MakeServerUseOptions();
			int iPort = oScoreboard.WebRemoteServerManager.Server.LocalEndPoint.Port;
			string sBody = "{\"Commands\":[{\"Field\":\"shot-clock-time-reset-2\",\"Command\":{\"Event\":\"execute\"}}]}";
			// Set by the first tick that finds the notice, so only one command is posted while it
			// is up.
			Task<string> oReply = null;

			// While the notice is up a command is posted; once answered the notice is hidden as its Continue does
			using (var oTimer = new Timer { Interval = 100 })
			{
				// Ticks run on the notice's modal loop: the first one with the notice visible
				// posts the command, and later ones hide the notice once the reply is in, which
				// lets CheckRegistrationDuringRun return.
				oTimer.Tick += (s, e) =>
				{
					DuringRun oNotice = Find<DuringRun>();
					if (oNotice != null && oReply == null)
						oReply = Task.Run(() => HttpConnectionTests.Post(iPort, "/message/", sBody));
					else if (oNotice != null && oReply.IsCompleted)
						oNotice.Hide();
				};
				oTimer.Start();
				oScoreboard.CheckRegistrationDuringRun(Scoreboard.DuringRunReasonEnum.DuringRun);
			}

			// The command was refused with the trial message, so the time stays at reset 1's 35 s;
			// the same command after the notice closes resets to 24 s.
			Assert.Contains("showing the trial notice", oReply.Result);
			Assert.Equal(TimeSpan.FromSeconds(35), Time(oScoreboard));
			Task<string> oAfter = Task.Run(() => HttpConnectionTests.Post(iPort, "/message/", sBody));
			Assert.True(WinFormsLoop.RunUntil(() => oAfter.IsCompleted));
			Assert.Equal(TimeSpan.FromSeconds(24), Time(oScoreboard));
		}

		[Fact]
		public void VideoQueueKeyPlaysOnShotClockScreen1AndShowShotClockReturns()
		{
			string sVideo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mp4");
			// An empty file serves as the queue's video.
			File.WriteAllText(sVideo, "");
			var oScoreboard = Start(s =>
			{
				s.Options.VideosEnabled.Value = true;
				var oQueue = new VideoPlayerOptionVideoQueue();
				oQueue.Name.Value = "Intro";
				// V is the queue's trigger key, so Key with V starts the queue.
				oQueue.TriggerKey.Value = Keys.V;
				oQueue.Videos.Add(new VideoPlayerOptionVideo());
				oQueue.Videos[0].VideoFile.Value = sVideo;
				s.Options.VideoPlayer.VideoQueues.Add(oQueue);
			});
			Key(oScoreboard, Keys.V);
			// IsPlaying must become true within the limit given as RunUntil's second argument.
			Assert.True(WinFormsLoop.RunUntil(() => oScoreboard.VideoPlayerController.IsPlaying, 1000));
			// Showing the scoreboard stops the video at once, with no wait.
			oScoreboard.ShowScoreboard();
			Assert.False(oScoreboard.VideoPlayerController.IsPlaying);
			File.Delete(sVideo);
		}

		[Fact]
		public void ScoreBannerShowsTheShotClockWhenTheOptionIsOn()
		{
			var oScoreboard = Start(s => s.Options.ShowScoreBanner.Value = true);
			oScoreboard.ShotClockTimeReset2();
			// The banner is found by a title starting with Score Banner, and its text is then
			// searched for the reset time 24.
			Form oBanner = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text.StartsWith("Score Banner"));
			Assert.NotNull(oBanner);
			Assert.True(WinFormsLoop.RunUntil(() => AllText(oBanner).Contains("24")));
		}

		[Fact]
		public void RelayPulsesAtExpiryOnTheRelaySetInTheOptions()
		{
			var oListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			oListener.Start();
			int iPort = ((System.Net.IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			// The relay takes empty credentials and is addressed only by loopback and the free
			// port found above.
			var oRelay = new WebRelay.WebRelay("", "");
			oRelay.Start(iPort);
			try
			{
				// Relay 1 is set before launch, so it is in place when the clock expires 0.3 s
				// after starting.
				var oScoreboard = Start(s => { s.Options.RelayControlEnabled.Value = true; s.Options.Relay1.IpAddress.Value = "127.0.0.1"; s.Options.Relay1.Port.Value = iPort; });
				oScoreboard.ShotClockTimeController.SetTime(TimeSpan.FromSeconds(0.3));
				oScoreboard.ShotClockTimeController.StartRunning();
				Assert.True(WinFormsLoop.RunUntil(() => oRelay.Changes.Length > 0));
			}
			finally
			{
				oRelay.Stop();
			}
		}

		// The program's own Zalvimex record (GetZalvimexData*, basketball by default), as Main starts the scoreboard
		private Scoreboard StartZalvimex(DataOutputOption.OutputMethodEnum TheMethod, Action<DataOutputOption> TheSettings)
		{
			// Enables data output with the given method and the Zalvimex format before launch;
			// TheSettings then fills the fields that method needs.
			return Start(s =>
			{
				s.Options.DataOutput.DataOutputEnabled.Value = true;
				s.Options.DataOutput.OutputMethod.Value = TheMethod;
				s.Options.DataOutput.OutputFormat.Value = DataOutputOption.OutputFormatEnum.Zalvimex;
				TheSettings(s.Options.DataOutput);
			});
		}

		private static void AssertBasketballRecord(string TheLine, string TheShotClock)
		{
			// A record is 151 characters including the trailing newline, begins with "03" and
			// carries the shot clock in characters 8 and 9; at 24 s, Substring(8, 2) is "24".
			Assert.Equal(151, TheLine.Length);
			Assert.Equal("03", TheLine.Substring(0, 2));
			Assert.Equal(TheShotClock, TheLine.Substring(8, 2));
			Assert.EndsWith("\n", TheLine);
		}

		[Fact]
		public void ZalvimexRecordGoesToALocalServerOverTcpInStepWithTheClock()
		{
			var oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			try
			{
				var oScoreboard = StartZalvimex(DataOutputOption.OutputMethodEnum.ZalvimexLocal, o =>
				{
					o.OutputMethodZalvimexLocalIP.Value = "127.0.0.1";
					o.OutputMethodZalvimexLocalPort.Value = ((IPEndPoint)oListener.LocalEndpoint).Port;
				});
				// The scoreboard connects during launch; the connection waits in the listener's
				// backlog until it is accepted here.
				var oAccept = oListener.AcceptTcpClientAsync();
				Assert.True(WinFormsLoop.RunUntil(() => oAccept.IsCompleted));
				using (TcpClient oClient = oAccept.Result)
				{
					// The first record carries the time at launch, where TotalSeconds of 35 s
					// formats as "35"; after reset 2 the next record must carry 24.
					AssertBasketballRecord(DataOutputTests.ReadUntil(oClient.GetStream(), '\n'), Time(oScoreboard).TotalSeconds.ToString());
					oScoreboard.ShotClockTimeReset2();
					AssertBasketballRecord(DataOutputTests.ReadUntil(oClient.GetStream(), '\n'), "24");
				}
			}
			finally
			{
				oListener.Stop();
			}
		}

		[Fact]
		public void ZalvimexRecordGoesOutOnASerialPort()
		{
			string sPortA = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "A"), sPortB = sPortA + "B";
			// socat links two pseudo-terminals and names them by symlinks at these paths; the
			// scoreboard writes to the first and the test reads the second, so socat must be on
			// the PATH.
			Process oSocat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + sPortA + " pty,raw,echo=0,link=" + sPortB) { UseShellExecute = false });
			try
			{
				// The symlinks exist only once socat has made the pair.
				Assert.True(WinFormsLoop.RunUntil(() => File.Exists(sPortA) && File.Exists(sPortB)));
				using (var oOtherEnd = new FileStream(sPortB, FileMode.Open, FileAccess.Read))
				{
					var oScoreboard = StartZalvimex(DataOutputOption.OutputMethodEnum.ZalvimexSerial, o => o.OutputMethodZalvimexSerialComPort.Value = sPortA);
					AssertBasketballRecord(DataOutputTests.ReadUntil(oOtherEnd, '\n'), Time(oScoreboard).TotalSeconds.ToString());
					// The scoreboard is closed while the pair still exists and before the reading
					// stream is disposed.
					Close(m_oScoreboard);
				}
			}
			finally
			{
				// Killing socat removes the pair, and WaitForExit lets it finish before the next
				// test.
				oSocat.Kill();
				oSocat.WaitForExit();
			}
		}

		[Fact]
		public void ZalvimexRecordGoesToTheLiveStatsServerAfterLogin()
		{
			// This server offers only bot 12, the number selected below.
			var oServer = new ZalvimexServer.ZalvimexServer("coach", "secret", "12");
			Environment.SetEnvironmentVariable("ZALVIMEX_SERVER", "127.0.0.1:" + oServer.Start(0));
			try
			{
				var oScoreboard = StartZalvimex(DataOutputOption.OutputMethodEnum.ZalvimexNetwork, o =>
				{
					o.OutputMethodZalvimexNetworkUsername.Value = "coach";
					o.OutputMethodZalvimexNetworkPassword.Value = "secret";
					o.OutputMethodZalvimexNetworkSelectedBotNumber.Value = "12";
				});
				Assert.True(WinFormsLoop.RunUntil(() => oServer.Lines.Length > 0));
				Assert.StartsWith("BOT00012: 03", oServer.Lines[0]);
				// The server keeps lines without their newline, so one is added back before
				// checking the record that follows the BOT00012 prefix.
				AssertBasketballRecord(oServer.Lines[0].Substring("BOT00012: ".Length) + "\n", Time(oScoreboard).TotalSeconds.ToString());
			}
			finally
			{
				// Cleared even on failure, since the variable is process-wide.
				Environment.SetEnvironmentVariable("ZALVIMEX_SERVER", null);
				oServer.Stop();
			}
		}
	}
}
