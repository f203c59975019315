/*
 * Tests screen profiles, the profile manager form and the screen wizard against a real scoreboard
 * started through the shared test helpers. Each test instance gets a scoreboard whose
 * ProgramNameRegistry returns a GUID-suffixed name, so its settings go under their own
 * current-user registry key, which Dispose deletes. The constructor installs the WinForms loop and
 * sets the static name before it builds the scoreboard. Some tests run a ScoreboardReceiver on a
 * loopback port as the other computer. They answer that receiver scoreboard's start-up dialog with
 * Run, then pump messages with WinFormsLoop.RunUntil until the connection or launch is seen. Open
 * screens are counted from Application.OpenForms, visible ones only.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.NetworkScoreboard;
using GALRARIX.Scoreboard;
using Microsoft.Win32;
using Shot_Clock_Standard;
using Xunit;

namespace ShotClockStandard.Tests
{
	// Screen profiles, the profile manager and the screen wizard, on a scoreboard kept under its own registry key,
	// started as Main starts it, behind the trial start-up dialog.
	[Collection("WinForms")]
	public class ProfileTests : IDisposable
	{
		/// <summary>
		/// The only change from the real scoreboard is the registry name, so a run never reads or
		/// writes the real program's stored settings.
		/// </summary>
		private class ProfileShotClock : global::Shot_Clock_Standard.ShotClockStandard
		{
			/// <summary>
			/// This is static so the constructor can set it before the instance exists, and every
			/// ProfileShotClock reads the value of the test now running; the WinForms collection
			/// keeps those tests from running at once.
			/// </summary>
			public static string s_sName;

			protected override string ProgramNameRegistry
			{
				get { return s_sName; }
			}
		}

		/// <summary>
		/// The GUID in "N" format is 32 hex digits with no dashes, so each test instance gets a key
		/// name of its own.
		/// </summary>
		private readonly string m_sName = "ShotClockStandardTests-Profile-" + Guid.NewGuid().ToString("N");
		private readonly ProfileShotClock m_oScoreboard;

		public ProfileTests()
		{
			WinFormsLoop.Install();
			// This must come before new ProfileShotClock(), so that anything the new scoreboard
			// reads through ProgramNameRegistry already gets this test's name.
			ProfileShotClock.s_sName = m_sName;
			m_oScoreboard = new ProfileShotClock();
			// These are turned off before Launch, so starting and Close run without the intro
			// screen or a close confirmation.
			m_oScoreboard.Options.ShowIntroScreenAtStartup.Value = false;
			m_oScoreboard.Options.ConfirmCloseScoreboard.Value = false;
			ShotClockStandardTests.Launch(m_oScoreboard);
		}

		public void Dispose()
		{
			// Remote destinations that the receiver tests added are dropped before the scoreboard
			// is closed.
			m_oScoreboard.CurrentProfile.Destinations.Clear();
			ShotClockStandardTests.Close(m_oScoreboard);
			// With false, no exception is thrown if the scoreboard never created the key.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\VB and VBA Program Settings\" + m_sName, false);
		}

		private static T Find<T>() where T : Form
		{
			// Returns the first visible form of type T, or null; a hidden form still listed in
			// OpenForms is skipped.
			return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
		}

		private static int OpenScreens<T>() where T : BaseScoreboardForm
		{
			// The exact type is compared, so a form of a subclass of T is not counted.
			return Application.OpenForms.OfType<BaseScoreboardForm>().Count(f => f.Visible && f.GetType() == typeof(T));
		}

		/// <summary>
		/// Builds a screen of the given type on this computer's destination; it is not added to any
		/// profile.
		/// </summary>
		private static ProfileScreen NewScreen(string TheTypeID)
		{
			ProfileScreen TheScreen = new ProfileScreen();
			TheScreen.ScreenTypeID.Value = TheTypeID;
			TheScreen.DestinationID.Value = ProfileDestination.GetLocalDestinationID();
			return TheScreen;
		}

		[Fact]
		public void FirstStartMakesADefaultProfileOfTheControlScreenAndShotClockOnThisComputer()
		{
			Profile TheProfile = m_oScoreboard.CurrentProfile;

			// A start with no stored settings gives a profile named "Default" holding the control
			// screen and the portrait shot clock, both local, so LocalScreenCount is 2.
			Assert.Equal("Default", TheProfile.Name.Value);
			Assert.Equal(new[] { "control2", "shot-clock-portrait" }, TheProfile.Screens.Select(s => s.ScreenTypeID.Value).ToArray());
			Assert.Equal(2L, TheProfile.LocalScreenCount());
		}

		[Fact]
		public void ProfileManagerSwitchesCopiesAndRemovesProfilesAndTheirScreensOpenAndClose()
		{
			// The default profile's screens are opened here so that switching has something to
			// close.
			Profile TheDefault = m_oScoreboard.CurrentProfile;
			foreach (ProfileScreen TheScreen in TheDefault.Screens)
				m_oScoreboard.ProfileScreenAddForProfileScreen(TheScreen);
			Profile TheOther = new Profile();
			TheOther.Name.Value = "Gym 2";
			TheOther.Screens.Add(NewScreen("shot-clock-2-portrait"));
			// The other profile is only added to the list and is not current, so one control
			// screen is open.
			m_oScoreboard.ProfileOptions.Profiles.Add(TheOther);
			Assert.Equal(1, OpenScreens<frmControlScreen>());

			frmProfileManager TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();
			// Selecting in the combo makes it the current profile: the control screen closes and
			// its shot-clock-2-portrait opens as a frmShotClockPortrait.
			TheManager.cboCurrentProfile.SelectedItem = TheOther;
			Assert.Same(TheOther, m_oScoreboard.CurrentProfile);
			Assert.Equal(0, OpenScreens<frmControlScreen>());
			Assert.Equal(1, OpenScreens<frmShotClockPortrait>());

			// Removing the current profile makes Default current again, reopens its control screen
			// and lists its two screens.
			TheManager.btnProfileRemove.PerformClick();
			Assert.DoesNotContain(TheOther, m_oScoreboard.ProfileOptions.Profiles);
			Assert.Same(TheDefault, m_oScoreboard.CurrentProfile);
			Assert.Equal(0, OpenScreens<frmShotClockPortrait>());
			Assert.Equal(1, OpenScreens<frmControlScreen>());
			Assert.Equal(2, TheManager.ctlScreensByScreenType.Controls.OfType<ctlProfileScreenListItem>().Count());
		}

		[Fact]
		public void ProfileManagerRemovesAScreenAndItCloses()
		{
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			m_oScoreboard.CurrentProfile.Screens.Add(TheScreen);
			m_oScoreboard.ProfileScreenAddForProfileScreen(TheScreen);
			frmProfileManager TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();

			// Takes the item at index 1 to be the added screen's; its Remove button takes the
			// screen out of the profile and closes its form.
			TheManager.ctlScreensByScreenType.Controls.OfType<ctlProfileScreenListItem>().ToList()[1].btnRemove.PerformClick();

			Assert.DoesNotContain(TheScreen, m_oScoreboard.CurrentProfile.Screens);
			Assert.Equal(0, OpenScreens<frmShotClockPortrait>());
		}

		[Fact]
		public void WizardAddsAScreenThatOpensAndTheProfileKeepsIt()
		{
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			frmProfileScreenWizard TheWizard = new frmProfileScreenWizard();
			// Set by the close callback passed to ShowAndExecute.
			bool Closed = false;
			TheWizard.Scoreboard = m_oScoreboard;
			TheWizard.Mode = frmProfileScreenWizard.ModeEnum.Add;
			TheWizard.ProfileScreen = TheScreen;
			TheWizard.Profile = m_oScoreboard.CurrentProfile;
			TheWizard.ShowAndExecute(null, () => Closed = true);

			// Add mode has five steps: Next must be enabled at each one, and the fifth click
			// finishes the wizard; the message numbers the steps from 1.
			for (int i = 0; i < 5; i++)
			{
				Assert.True(TheWizard.btnNext.Enabled, "step " + (i + 1));
				TheWizard.btnNext.PerformClick();
			}

			Assert.True(Closed);
			Assert.Equal(DialogResult.OK, TheWizard.DialogResult);
			Assert.Equal(1, OpenScreens<frmShotClockPortrait>());
			Assert.NotNull(TheScreen.ScreenDestination);
		}

		[Fact]
		public void WizardCancelRestoresAnEditedScreensPosition()
		{
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			// Desktop mode with the same current and form bounds, 100,100,300,200, gives a known
			// position to restore.
			TheScreen.FormStateMode.Value = FormState.FormStateModeEnum.Desktop;
			TheScreen.CurrentBounds = new Rectangle(100, 100, 300, 200);
			TheScreen.FormBounds = TheScreen.CurrentBounds;
			m_oScoreboard.CurrentProfile.Screens.Add(TheScreen);
			m_oScoreboard.ProfileScreenAddForProfileScreen(TheScreen);
			Rectangle Original = TheScreen.CurrentBounds;

			// Only the two positioning steps are shown, so one Next reaches SpecificPositioning.
			frmProfileScreenWizard TheWizard = new frmProfileScreenWizard(new[] { frmProfileScreenWizard.StepEnum.PositioningType, frmProfileScreenWizard.StepEnum.SpecificPositioning });
			TheWizard.Scoreboard = m_oScoreboard;
			TheWizard.Mode = frmProfileScreenWizard.ModeEnum.Edit;
			TheWizard.ProfileScreen = TheScreen;
			TheWizard.Profile = m_oScoreboard.CurrentProfile;
			TheWizard.ShowAndExecute(null, null);
			TheWizard.btnNext.PerformClick();
			// Moves the screen while the wizard is open, the way a user dragging it would.
			TheScreen.CurrentBounds = new Rectangle(400, 300, 200, 100);

			// Cancel with CloseActionEnum.None must bring back the bounds it had before the wizard
			// opened.
			TheWizard.CancelWizard(frmProfileScreenWizard.CloseActionEnum.None);

			Assert.Equal(Original, TheScreen.CurrentBounds);
		}

		[Fact]
		public void EditingTheLastScreenOnThisComputerKeepsItsDestinationLocal()
		{
			Profile TheProfile = m_oScoreboard.CurrentProfile;
			// Removing the second screen leaves only the control screen on this computer, so the
			// manager lists a single item.
			TheProfile.Screens.RemoveAt(1);
			frmProfileManager TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();

			TheManager.ctlScreensByScreenType.Controls.OfType<ctlProfileScreenListItem>().Single().btnEdit.PerformClick();

			frmProfileScreenWizard TheWizard = Find<frmProfileScreenWizard>();
			// Edit opens the wizard as a visible form, which is why it is found here; its reason
			// must be LastScreen for the only local screen.
			Assert.Equal(frmProfileScreenWizard.ForceLocalDestinationReasonEnum.LastScreen, TheWizard.ForceLocalDestinationReason);
		}

		[Fact]
		public void FormStateIsPushedIntoTheDisplayBounds()
		{
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			m_oScoreboard.ProfileScreenAddForProfileScreen(TheScreen);
			Rectangle TheDisplay = TheScreen.ScreenDestination.Destination.ScreenBounds;
			// On a 1920x1080 display at 0,0, this sets 1870,1030 with size 2020x200; the expected
			// result is 0,880 with size 1920x200: the width is cut to the display's and the form
			// is moved up and left inside it.
			TheScreen.ScreenDestination.ScreenConfig.FormState.Bounds = new Rectangle(TheDisplay.Right - 50, TheDisplay.Bottom - 50, TheDisplay.Width + 100, 200);

			FormState ThePushed = m_oScoreboard.GetFormStatePushedIntoDisplayBounds(TheScreen.ScreenDestination);

			Assert.Equal(new Rectangle(TheDisplay.Left, TheDisplay.Bottom - 200, TheDisplay.Width, 200), ThePushed.Bounds.Value);
		}

		[Fact]
		public void ScreenOnAnotherComputerGoesToItsReceiverAndTheDestinationShowsWhenItIsNotConnected()
		{
			// This receiver runs in this process and acts as the scoreboard receiver on the other
			// computer.
			var TheReceiver = new ScoreboardReceiver.ScoreboardReceiver();
			ProfileDestination TheProfileDestination = new ProfileDestination();
			TheProfileDestination.Name.Value = "Gym PC";
			TheProfileDestination.Address.Value = "127.0.0.1";
			// Start(0) listens on a free port and returns it, and the profile destination points
			// there.
			TheProfileDestination.Port.Value = TheReceiver.Start(0);
			m_oScoreboard.CurrentProfile.Destinations.Add(TheProfileDestination);
			// Once added to the current profile, the destination can be looked up by its ID as a
			// DestinationRemote.
			DestinationRemote TheDestination = (DestinationRemote)m_oScoreboard.GetDestinationByID(TheProfileDestination.ID.Value);
			// the scoreboard the receiver starts (in this process) passes its own start-up dialog and sends its displays
			using (ShotClockStandardTests.Answer<GALRARIX.Registration.StartUp>(f => f.cmdRun.PerformClick()))
			{
				// Waits for the receiver's scoreboard, the connection and the display bounds it
				// reports; these equal the primary screen's because both run on this machine.
				Assert.True(WinFormsLoop.RunUntil(() => TheReceiver.Scoreboard != null && TheDestination.Receiver.IsConnected && TheDestination.ScreenBounds == Screen.PrimaryScreen.Bounds));
			}

			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			TheScreen.DestinationID.Value = TheProfileDestination.ID.Value;
			// Adds the screen and launches it on the receiver, whose scoreboard opens it in this
			// process, so one portrait form is found locally.
			m_oScoreboard.AddProfileScreenToCurrentProfile(TheScreen);
			Assert.True(WinFormsLoop.RunUntil(() => TheScreen.ScreenDestination.Launched));
			Assert.Equal(1, OpenScreens<frmShotClockPortrait>());
			// The receiver records each command line it gets; the first carries this scoreboard's
			// program name.
			Assert.Contains("Initialize " + m_oScoreboard.ProgramName, TheReceiver.Lines);

			frmProfileManager TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();
			// While the receiver is connected, the warning on the remote screen's item (index 1)
			// stays hidden.
			Assert.False(TheManager.ctlScreensByScreenType.Controls.OfType<ctlProfileScreenListItem>().ToList()[1].btnWarning.Visible);
			StopReceiver(TheReceiver);
			Assert.True(WinFormsLoop.RunUntil(() => !TheDestination.Receiver.IsConnected));
			// the receiver's scoreboard ends with Application.ExitThread on this thread, which closed the manager and disposed
			// its items too (a disposed item no longer follows the connection): the manager opened again shows the warning
			TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();
			Assert.True(TheManager.ctlScreensByScreenType.Controls.OfType<ctlProfileScreenListItem>().ToList()[1].btnWarning.Visible);
		}

		[Fact]
		public void SwitchingInTheManagerOpenedFromTheOptionsClosesTheScreensOpenBefore()
		{
			foreach (ProfileScreen TheScreen in m_oScoreboard.CurrentProfile.Screens)
				m_oScoreboard.ProfileScreenAddForProfileScreen(TheScreen);
			Profile TheOther = new Profile();
			TheOther.Name.Value = "Gym A";
			TheOther.Screens.Add(NewScreen("shot-clock-2-portrait"));
			m_oScoreboard.ProfileOptions.Profiles.Add(TheOther);
			m_oScoreboard.ShowOptions(null, frmOptions.OptionsTabEnum.Screens);
			frmOptions TheOptions = Find<frmOptions>();
			// Stays -1 if the queued action never ran.
			int Open = -1;
			// The manager is opened modally by the button click, so the checks are queued with
			// BeginInvoke to run inside its message loop.
			TheOptions.BeginInvoke(new Action(() =>
			{
				frmProfileManager TheManager = Find<frmProfileManager>();
				TheManager.cboCurrentProfile.SelectedItem = TheOther;
				Open = OpenScreens<frmControlScreen>();
				TheManager.Close();
			}));

			((Button)TheOptions.Controls.Find("btnManageProfiles", true)[0]).PerformClick();

			// The control screen opened before switching must be closed by the switch made in the
			// manager.
			Assert.Equal(0, Open);
		}

		[Fact]
		public void SizePositionOnASpecificDisplayKeepsTheScreenThere()
		{
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			m_oScoreboard.AddProfileScreenToCurrentProfile(TheScreen);
			frmProfileScreenWizard TheWizard = new frmProfileScreenWizard(new[] { frmProfileScreenWizard.StepEnum.PositioningType, frmProfileScreenWizard.StepEnum.SpecificPositioning });
			TheWizard.Scoreboard = m_oScoreboard;
			TheWizard.Mode = frmProfileScreenWizard.ModeEnum.Edit;
			TheWizard.ProfileScreen = TheScreen;
			TheWizard.Profile = m_oScoreboard.CurrentProfile;
			TheWizard.ShowAndExecute(null, null);
			((RadioButton)TheWizard.Controls.Find("rbDisplay", true)[0]).PerformClick();
			TheWizard.btnNext.PerformClick();
			TheWizard.btnNext.PerformClick();

			Assert.Equal(FormState.FormStateModeEnum.Display, TheScreen.FormStateMode.Value);
			// The open form's saved state must also say Display, so the screen stays on that
			// display.
			Assert.Equal(FormState.FormStateModeEnum.Display, Application.OpenForms.OfType<frmShotClockPortrait>().Single(f => f.GetType() == typeof(frmShotClockPortrait)).SaveState().FormStateMode);
		}

		[Fact]
		public void RemovingTheLastProfileIsRefusedWithAMessage()
		{
			Profile TheProfile = m_oScoreboard.CurrentProfile;
			frmProfileManager TheManager = new frmProfileManager(m_oScoreboard);
			TheManager.Show();
			string Message = null;
			// Queued so it runs inside the message box's modal loop; it reads the box's title and
			// closes it so the click returns.
			TheManager.BeginInvoke(new Action(() =>
			{
				Form TheMessage = Application.OpenForms.Cast<Form>().Single(f => f.Modal);
				Message = TheMessage.Text;
				TheMessage.Close();
			}));

			TheManager.btnProfileRemove.PerformClick();

			// The refusal message is titled with the manager's own caption, and the profile stays
			// current and listed.
			Assert.Equal(TheManager.Text, Message);
			Assert.Same(TheProfile, m_oScoreboard.CurrentProfile);
			Assert.Contains(TheProfile, m_oScoreboard.ProfileOptions.Profiles);
		}

		[Fact]
		public void WizardsScreenOnAnotherComputerShowsAsLaunchedInItsLastStep()
		{
			var TheReceiver = new ScoreboardReceiver.ScoreboardReceiver();
			ProfileDestination TheProfileDestination = new ProfileDestination();
			TheProfileDestination.Address.Value = "127.0.0.1";
			TheProfileDestination.Port.Value = TheReceiver.Start(0);
			m_oScoreboard.CurrentProfile.Destinations.Add(TheProfileDestination);
			DestinationRemote TheDestination = (DestinationRemote)m_oScoreboard.GetDestinationByID(TheProfileDestination.ID.Value);
			using (ShotClockStandardTests.Answer<GALRARIX.Registration.StartUp>(f => f.cmdRun.PerformClick()))
			{
				// No name is set on this destination; the wait only needs the receiver's
				// scoreboard and its reported display bounds.
				Assert.True(WinFormsLoop.RunUntil(() => TheReceiver.Scoreboard != null && TheDestination.ScreenBounds == Screen.PrimaryScreen.Bounds));
			}
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			TheScreen.DestinationID.Value = TheProfileDestination.ID.Value;
			frmProfileScreenWizard TheWizard = new frmProfileScreenWizard();
			TheWizard.Scoreboard = m_oScoreboard;
			TheWizard.Mode = frmProfileScreenWizard.ModeEnum.Add;
			TheWizard.ProfileScreen = TheScreen;
			TheWizard.Profile = m_oScoreboard.CurrentProfile;
			TheWizard.ShowAndExecute(null, null);

			// Four Next clicks reach the last step, where the screen on the other computer must be
			// seen as launched.
			for (int i = 0; i < 4; i++)
				TheWizard.btnNext.PerformClick();

			Assert.True(WinFormsLoop.RunUntil(() => TheScreen.ScreenDestination.Launched));
			StopReceiver(TheReceiver);
		}

		// the receiver's scoreboard shuts down, and its quit is taken
		private static void StopReceiver(ScoreboardReceiver.ScoreboardReceiver TheReceiver)
		{
			// Stopping ends the receiver's scoreboard; waiting until no portrait form is open
			// shows that its screens closed, and Drain then handles what is still queued.
			TheReceiver.Stop();
			Assert.True(WinFormsLoop.RunUntil(() => OpenScreens<frmShotClockPortrait>() == 0));
			ShotClockStandardTests.Drain();
		}

		[Fact]
		public void AScreenGoesToItsReceiverOnlyOnceTheScoreboardWasStartedThere()
		{
			var TheReceiver = new ScoreboardReceiver.ScoreboardReceiver();
			ProfileDestination TheProfileDestination = new ProfileDestination();
			TheProfileDestination.Address.Value = "127.0.0.1";
			TheProfileDestination.Port.Value = TheReceiver.Start(0);
			m_oScoreboard.CurrentProfile.Destinations.Add(TheProfileDestination);
			DestinationRemote TheDestination = (DestinationRemote)m_oScoreboard.GetDestinationByID(TheProfileDestination.ID.Value);
			// SpinWait pumps no messages; the connection is made without the message loop, and the
			// wait gives up after 5000 ms.
			Assert.True(System.Threading.SpinWait.SpinUntil(() => TheDestination.Receiver.IsConnected, 5000));
			ProfileScreen TheScreen = NewScreen("shot-clock-2-portrait");
			TheScreen.DestinationID.Value = TheProfileDestination.ID.Value;

			// The screen is added before the receiver's scoreboard has been started there.
			m_oScoreboard.AddProfileScreenToCurrentProfile(TheScreen);

			using (ShotClockStandardTests.Answer<GALRARIX.Registration.StartUp>(f => f.cmdRun.PerformClick()))
			{
				Assert.True(WinFormsLoop.RunUntil(() => TheScreen.ScreenDestination.Launched));
			}
			// nothing came before the start (the stand-in drops it), and the receiver's scoreboard opened the screen once
			Assert.Equal(new[] { "Initialize", "StartScoreboard" }, TheReceiver.Lines.Select(l => l.Split(' ')[0]).ToArray());
			Assert.Equal(1, OpenScreens<frmShotClockPortrait>());
			StopReceiver(TheReceiver);
		}
	}
}
