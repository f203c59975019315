/*
 * Builds the shot clock scoreboard's objects in the constructor and starts them in Launch and
 * PostIntroLaunch. The constructor first loads the main and interactive options from the current
 * user's registry. It then creates the clock and formatters, sounds, video, web remote, logging,
 * intro, score banner and registration objects, handing each the options, container and callbacks
 * it needs. Launch checks registration, then either starts a receiver's clock at once or goes
 * through the intro to PostIntroLaunch. PostIntroLaunch offers the first-run upgrade, loads saved
 * state, applies options, starts the timers and only then calls the base launch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.DataOutput;
using GALRARIX.HttpRemote2;
using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.OptionsModular;
using GALRARIX.OptionsModularUI;
using GALRARIX.Registration;
using GALRARIX.ScoreBanner;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using NoticeLog;
using Shot_Clock_Standard.My;
using Shot_Clock_Standard.My.Resources;

namespace Shot_Clock_Standard
{

    /// <summary>
    /// The half of the scoreboard that creates its objects, joins them and starts them.
    /// </summary>
    public partial class ShotClockStandard
    {

        /// <summary>
        /// Two formatters read m_oShotClockTime. This one is registered in the container as
        /// shot-clock-time-formatted; the next is built without a container or name.
        /// </summary>
        private TimeFormatter m_oShotClockTimeFormatter;
        private TimeFormatter m_oShotClockTimeFormatterZalvimex;

        /// <summary>
        /// Order matters here: both option sets are created and loaded before the objects below
        /// take them or their members.
        /// </summary>
        public ShotClockStandard()
        {
            GALRARIX.Scoreboard.ScoreboardItemContainer TheContainer = ScoreboardItemContainer;
            // The assembly version is handed to data output, the intro and registration.
            Version TheVersion = GetType().Assembly.GetName().Version;

            // The web remote's server keeps the context it is made on: make it the forms' one, before any form exists.
            if (System.Threading.SynchronizationContext.Current == null)
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            SetIcon(Resources.Scoreboard_Icon);
            m_oWeakReferences = new List<WeakReference>();
            m_oFileOptionAppliers = new List<FileOptionApplier>();

            // *** Options ***
            m_oOptions = new ScoreboardOptions();
            // Both option sets are read from the current user's registry right away, so everything
            // built below starts from saved values.
            m_oOptionsStorage = OptionStorageRegistry.Create(MyProject.Computer.Registry.CurrentUser, OptionsRegistryKeyPath, m_oOptions);
            m_oOptionsStorage.Load();
            m_oInteractiveOptions = new InteractiveOptions();
            m_oInteractiveOptionsStorage = OptionStorageRegistry.Create(MyProject.Computer.Registry.CurrentUser, InteractiveOptionsRegistryKeyPath, m_oInteractiveOptions);
            m_oInteractiveOptionsStorage.Load();
            // This storage gets no options object and no Load here. State is read by StateLoad in
            // PostIntroLaunch, once every item exists.
            m_oScoreboardStateStorage = OptionStorageRegistry.Create(MyProject.Computer.Registry.CurrentUser, StateRegistryKeyPath);

            // *** Shot clock ***
            m_oShotClockTime = new Clock(TimeSpan.Zero, new TimeSpan(0, 0, 99), true, TheContainer, "shot-clock-time") { CountDirection = TimeKeeper.CountDirectionEnum.Down, CountDownToTime = TimeSpan.Zero };
            // Uses ScoreboardNetworkConnection. It is not started here but in Launch on a
            // receiver, or in PostIntroLaunch otherwise.
            m_oClockTimer = new NetworkTimer(50, TheContainer, "clock-timer", TimeSpan.FromSeconds(1), true, ScoreboardNetworkConnection);
            m_oShotClockTimeFormatterZalvimex = new TimeFormatter(new TimeFormatterSeconds(), m_oShotClockTime);
            m_oShotClockTimeFormatter = new TimeFormatter(new TimeFormatterSeconds(1, TimeSpan.Zero, 0), m_oShotClockTime, TheContainer, "shot-clock-time-formatted");
            // These six flags start false and are not registered in the container. Each changes
            // only when its Update raises UpdateNeeded to its handler.
            m_oCanStartStopShotClock = new DependentSingleValueGeneric<bool>(false);
            m_oCanStartShotClock = new DependentSingleValueGeneric<bool>(false);
            m_oCanStopShotClock = new DependentSingleValueGeneric<bool>(false);
            m_oCanSetShotClock = new DependentSingleValueGeneric<bool>(false);
            m_oCanResetShotClock = new DependentSingleValueGeneric<bool>(false);
            m_oCanShowScoreboard = new DependentSingleValueGeneric<bool>(false);
            // Unlike the flags above, these two are registered by name in the container, like the
            // clock.
            m_oShotClockExpirationBorderShown = new SingleValueGeneric<bool>(false, TheContainer, "shot-clock-expiration-border-shown");
            m_oCreatedBy = new StringValue("", TheContainer, "created-by");

            // *** Sounds and network actions ***
            m_oActionSender = new NetworkActionSender(TheContainer, "actions", this);
            m_oSoundBuzzer = new PlaySound();
            m_oSoundShotClockExpiration = new PlaySound();
            // Each applier pairs a sound file option with the player it feeds.
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oOptions.SoundBuzzer, m_oSoundBuzzer));
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oOptions.SoundShotClockExpiration, m_oSoundShotClockExpiration));

            // *** Video ***
            m_oVideoPlayer = new VideoPlayer();
            m_oVideoPlayerTokenContent = new TokenContentVideoPlayer();

            // *** Web remote ***
            m_oContentTokenHandler = new ContentTokenHandler();
            // Binds this token name to the video player's queue list content before the handler is
            // given to the server.
            m_oContentTokenHandler["configured-video-queue-list-json"] = m_oVideoPlayerTokenContent.ContentConfiguredVideoQueueListJson;
            m_oWebRemoteServer = new HttpRemoteServer();
            m_oWebRemoteServer.ContentTokenHandler = m_oContentTokenHandler;
            // The trial notice is the text the server uses when message processing is disabled.
            m_oWebRemoteServer.ProcessMessagesDisabledMessage = WEB_REMOTE_MESSAGE_TRIAL_NOTICE;
            string ThePage = Resources.index;
            string TheExtension = ".html";
            // PageBindingContent takes its arguments by ref, and a property such as
            // Resources.index or a literal cannot be passed by ref, hence the two locals.
            m_oWebRemoteServer.set_PageBinding("/", new PageBindingContent(ref ThePage, ref TheExtension));
            m_oShotClockTimeWebRemote = new CommandReceiverTime("shot-clock-time", m_oWebRemoteServer, ShotClockTimeController);
            // Unlike its neighbours, passed as a lambda. ShotClockTimeReset1 is also called with
            // an argument (true in PostIntroLaunch), and the lambda makes the argument-free call.
            m_oShotClockTimeReset1WebRemote = new CommandReceiverActionExecute("shot-clock-time-reset-1", m_oWebRemoteServer, () => ShotClockTimeReset1());
            m_oShotClockTimeReset2WebRemote = new CommandReceiverActionExecute("shot-clock-time-reset-2", m_oWebRemoteServer, ShotClockTimeReset2);
            m_oBuzzerToggleWebRemote = new CommandReceiverActionExecute("buzzer-toggle", m_oWebRemoteServer, BuzzerToggle);
            m_oShowScoreboardWebRemote = new CommandReceiverActionExecute("show-scoreboard", m_oWebRemoteServer, ShowScoreboard);
            m_oVideoPlayerWebRemote = new CommandReceiverVideoPlayer("video-player", m_oWebRemoteServer, VideoPlayerController);
            // The manager ties the server to the interactive web remote options. DisableOption and
            // PostIntroLaunch call MakeServerUseOptions so the server follows changes to them.
            m_oWebRemoteServerManager = new HttpRemoteServerManager(m_oWebRemoteServer, m_oInteractiveOptions.WebRemoteOptions, ProgramName);

            // *** Logging and data output ***
            m_oNoticeLogger = new NoticeLogger(Path.Combine(Path.GetDirectoryName(ProgramDataFolder), "Notices.log"));
            // Data output gets the logger for its notices. It stays off until PostIntroLaunch sets
            // Enabled after a successful launch.
            m_oDataOutput = new DataOutput(TheContainer, ProgramName, TheVersion, m_oNoticeLogger);

            // *** Help, intro, upgrade ***
            m_oHelp = new HelpFile(Icon, ProgramName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShotClockStandardHelp.txt"));
            // The intro gets ShowHelp as a callback and the ShowIntroScreenAtStartup option, the
            // same option Launch reads to decide whether to show it.
            m_oScoreboardIntro = new GALRARIX.ScoreboardIntro.ScoreboardIntro(ProgramName, Resources.Scoreboard_Logo, Icon, TheVersion, "Copyright " + WEBSITE_URL, ProfileScreenTypeGroups, ShowHelp, m_oOptions.ShowIntroScreenAtStartup);
            m_oOptionsUpgradePrompt = new OptionsUpgradePrompt();
            // Only one earlier version is offered as an upgrade source.
            m_oOptionsUpgradePrompt.PreviousVersionItems = new IOptionsUpgradeItem[] { new OptionsUpgraderShotClockStandardV2() };
            m_oOptionsUpgradePrompt.ProgramName = ProgramName;
            m_oOptionsUpgradePrompt.Icon = Icon;

            // *** Score banner ***
            m_oScoreBannerConfig = new ScoreBannerConfig(ScoreBannerOption.TeamItemsEnum.None, ScoreBannerOption.MainItemsEnum.ScoreboardLogo | ScoreBannerOption.MainItemsEnum.ShotClock, ScoreBannerOption.OtherItemsEnum.None, "Shot Clock", "shot clock");
            m_oScoreBannerScreen = new ScoreBannerScreen(m_oScoreBannerConfig) { ProgramName = ProgramName, WindowName = "Score Banner", Icon = Icon, WindowStateOptions = m_oInteractiveOptions.ScoreBannerWindowState };
            // Called after the object initializer has set the program name, window name, icon and
            // window state options.
            m_oScoreBannerScreen.Initialize();
            m_oScoreBannerKeyDebounce = new KeyDebounce();
            m_oShotClockTimeWatcher = new SourceGenericWatcher<string>();
            // The watcher follows the formatted shot clock text.
            m_oShotClockTimeWatcher.Source = ShotClockTimeFormatted;

            // *** Registration ***
            PROGRAM_CODE_LEVEL_1 = 3101;
            PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX = 3111;
            PROGRAM_CODE_LEVEL_2 = 3102;
            PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX = 3112;
            PROGRAM_CODE_LEVEL_3 = 3103;
            PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX = 3113;
            PROGRAM_CODE_LEVEL_4 = 3104;
            PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX = 3114;
            PROGRAM_CODE_PRIMARY = PROGRAM_CODE_LEVEL_4;
            // Listed from level 4 down.
            m_oProgramCodesWithoutNorriRex = new long[] { PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX };
            m_oRegistrationMain = new RegMain(ProgramName, PROGRAM_CODE_PRIMARY, TheVersion, WEBSITE_URL);
            // Every code except the primary is added as a lower code: the three lower levels and
            // all four WITHOUT_NORRIREX codes.
            foreach (long TheProgramCode in new long[] { PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_3, PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_2, PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_1, PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX })
            {
                m_oRegistrationMain.AddLowerProgramCode(TheProgramCode);
            }
            m_oRegistrationMain.TrialDays(30);
            m_oRegistrationMain.Icon = Icon;
            // 15 * 60 * 1000 = 900000. This timer is started only at the end of PostIntroLaunch.
            m_oRegistrationDuringRunTimer = new NetworkTimer(15 * 60 * 1000);
            // Six features, each with a program code, a test of whether it is on now and an action
            // that turns it off. Control screen and web remote use the level 2 code, videos and
            // score banner level 3, and data output and relay control level 4. All except the
            // control screen are turned off through DisableOption.
            m_oLicensedFeatures = new List<LicensedFeature>
            {
                new LicensedFeature(LicensedFeatureTypeEnum.ControlScreen, "Control Screen", "Close the control screen", PROGRAM_CODE_LEVEL_2, IsControlScreenEnabled, () => DisableProfileScreenTypeGroup(m_oProfileScreenTypeGroupControlScreen, "", false)),
                new LicensedFeature(LicensedFeatureTypeEnum.Videos, "Videos", "Turn off videos", PROGRAM_CODE_LEVEL_3, () => m_oOptions.VideosEnabled.Value, () => DisableOption(m_oOptions.VideosEnabled)),
                new LicensedFeature(LicensedFeatureTypeEnum.ScoreBanner, "Score Banner", "Hide the score banner", PROGRAM_CODE_LEVEL_3, () => m_oOptions.ShowScoreBanner.Value, () => DisableOption(m_oOptions.ShowScoreBanner)),
                new LicensedFeature(LicensedFeatureTypeEnum.WebRemote, "Web Remote", "Stop the web remote", PROGRAM_CODE_LEVEL_2, () => m_oInteractiveOptions.WebRemoteOptions.Running.Value, () => DisableOption(m_oInteractiveOptions.WebRemoteOptions.Running)),
                new LicensedFeature(LicensedFeatureTypeEnum.DataOutput, "Data Output", "Turn off data output", PROGRAM_CODE_LEVEL_4, () => m_oOptions.DataOutput.DataOutputEnabled.Value, () => DisableOption(m_oOptions.DataOutput.DataOutputEnabled)),
                new LicensedFeature(LicensedFeatureTypeEnum.RelayControl, "Relay Control", "Turn off relay control", PROGRAM_CODE_LEVEL_4, () => m_oOptions.RelayControlEnabled.Value, () => DisableOption(m_oOptions.RelayControlEnabled))
            };
        }

        /// <summary>
        /// PostIntroLaunch checks whether this subkey exists to tell a first start from one with
        /// saved state.
        /// </summary>
        private string StateRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\State";
            }
        }

        /// <summary>
        /// The value is set false first so that the web server, the saved interactive options and
        /// SaveAndApplyOptions all see it. MakeServerUseOptions matters when the option is the web
        /// remote's Running switch.
        /// </summary>
        private void DisableOption(BooleanOption TheOption)
        {
            TheOption.Value = false;
            m_oWebRemoteServerManager.MakeServerUseOptions();
            m_oInteractiveOptionsStorage.Save();
            SaveAndApplyOptions();
        }

        public override void StartupStandalone()
        {
            base.StartupStandalone();
        }

        /// <summary>
        /// Returns false only when registration says quit. Receivers skip the intro, the first-run
        /// upgrade and the state load. With the intro on, true is returned at once and the rest is
        /// left to LaunchAfterIntro.
        /// </summary>
        public override bool Launch()
        {
            if (m_oRegistrationMain.VerifyRegStartUp() == RegMain.VerifyRegReturn.Quit)
            {
                return false;
            }

            // on a receiver the operator sends the screens, options and state: its clock runs on them
            if (LaunchMode == LaunchModeEnum.Receiver)
            {
                // Only the clock timer is started on this path; the save-state and registration
                // timers are not.
                m_oClockTimer.Start();
                return true;
            }

            if (m_oOptions.ShowIntroScreenAtStartup.Value)
            {
                m_oScoreboardIntro.ShowIntro(LaunchAfterIntro);
                return true;
            }

            return PostIntroLaunch();
        }

        /// <summary>
        /// Steps run in order: first-run upgrade, state load, applying options, timers, base
        /// launch, then the steps that need a successful launch.
        /// </summary>
        protected override bool PostIntroLaunch()
        {
            if (!m_oInteractiveOptions.FirstRunCompleted.Value)
            {
                IOptionsUpgrader TheUpgrader = null;
                // CanUpgradeOptionsFromPreviousVersion is asked again below. Accepting sets
                // FirstRunCompleted, and so does having nothing to upgrade.
                if (CanUpgradeOptionsFromPreviousVersion())
                {
                    TheUpgrader = PromptToUpgradeOptions(OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade, null);
                    if (TheUpgrader != null)
                    {
                        TheUpgrader.InsertPreviousVersionOptions(m_oOptions, this, null);
                        // Only the main options are saved after the insert. The interactive ones
                        // are saved just below with the first-run flag.
                        m_oOptionsStorage.Save();
                    }
                }
                // "Not Now" leaves it to ask again next time
                m_oInteractiveOptions.FirstRunCompleted.Value = TheUpgrader != null || !CanUpgradeOptionsFromPreviousVersion();
                m_oInteractiveOptionsStorage.Save();
            }

            // Items are all registered: the saver can follow them.
            m_oScoreboardStateSaver = new ScoreboardStateSaver(ScoreboardItemContainer);
            // Created here alongside the saver and started below with the clock timer.
            m_oSaveStateTimer = new NetworkTimer(5000);

            // Read before StateLoad, so it tells whether an earlier run saved state.
            bool HaveState = MyProject.Computer.Registry.CurrentUser.OpenSubKey(StateRegistryKeyPath) != null;
            StateLoad();
            // Set only after the load has finished.
            m_LoadedState = true;

            // Options are applied after the state is loaded.
            ScoreboardOptionsChanged();
            if (!HaveState)
            {
                // With no saved state, the clock gets the same reset as the
                // shot-clock-time-reset-1 remote command instead of keeping its constructed zero
                // time.
                ShotClockTimeReset1(true);
            }

            m_oClockTimer.Start();
            m_oSaveStateTimer.Start();
            m_oWebRemoteServerManager.MakeServerUseOptions();

            // If the base launch fails, false is returned with the timers and web server already
            // started. m_Launched, data output and the registration timer are then left unset.
            if (!base.PostIntroLaunch())
            {
                return false;
            }

            m_Launched = true;
            // Data output is turned on only once launch has succeeded.
            m_oDataOutput.Enabled = true;
            ScoreBannerUpdateVisible();
            m_oRegistrationDuringRunTimer.Start();
            // The first registration check runs at once, with Startup as the reason.
            CheckRegistrationDuringRun(DuringRunReasonEnum.Startup);

            return true;
        }
    }
}
