/*
 * Carries the previous version's settings from the current user's registry into the current
 * options and screen layout. InsertPreviousVersionOptions returns early unless the options exist
 * and the old registry key is present. It then builds an OptionStore filled with the old defaults,
 * loads the saved values into it and copies them across. Keys go through InsertKey so that
 * disallowed or duplicate keys are resolved, other values are converted or capped, and a few
 * options are forced to fixed values. Last, a control screen and a scoreboard screen are built and
 * handed to the scoreboard to replace its profile screens.
 */
using System;
using System.Windows.Forms;
using GALRARIX.Options;
using GALRARIX.OptionsModular;
using GALRARIX.LED;
using GALRARIX.NetworkScoreboard;
using GALRARIX.Common;
using GALRARIX.Scoreboard;
using GALRARIX.Registration;

namespace Shot_Clock_Standard
{
    class OptionsUpgraderShotClockStandardV2 : IOptionsUpgrader
    {
        /// <summary>
        /// Used as the registry subkey name, as the name passed to LoadFromRegistry and in the
        /// window state lookup, so all three must agree with what the previous version wrote.
        /// </summary>
        private const string cProgramName = "Shot Clock Standard";
        /// <summary>
        /// Each string names one stored old value, and the same constant is used both when the
        /// default is added and when the value is read back. The letter after c marks the kind: K
        /// key, C color, T text or time, D digit type.
        /// </summary>
        private const string cKClearShotClock = "ClearShotClock";
        private const string cKStartStopClock = "StartStopClock";
        private const string cKResetShotClock = "ResetShotClock";
        private const string cKResetShotClock2 = "ResetShotClock2";
        private const string cKBuzzer = "Buzzer";
        private const string cCFormBackground = "FormBackground";
        private const string cCNumberBackground = "NumberBackground";
        private const string cCText = "Text";
        private const string cCPeriodTime = "PeriodTime";
        private const string cCSelectedElement = "SelectedElement";
        private const string cTSelectedThickness = "SelectedThicknes";
        private const string cTShowControlScreen = "ShowControlScreen";
        private const string cTShotClockLength = "ShotClockLength";
        private const string cTShotClock2Length = "ShotClock2Length";
        private const string CTStartClockOnReset = "StartClockOnReset";
        private const string cTAutoResetUponEndOfClockDuration = "AutoResetUponEndOfClockDuration";
        private const string cTSaveWindowState = "SaveWindowState";
        private const string cTShowHelpAfterSplash = "ShowHelpAfterSplash";
        private const string cDDigitType = "DigitType";

        #region IOptionsUpgrader Members

        public OptionsUpgraderShotClockStandardV2() { }

        public string PreviousVersionProgramName
        {
            get
            {
                return "Shot Clock Standard v2";
            }
        }

        /// <summary>
        /// Only probes for the key. OpenSubKey with one argument opens it read-only, and any
        /// exception or a missing key gives false. An opened key is closed at once because no value
        /// is read here.
        /// </summary>
        public bool CanUpgradeFromPreviousVersion()
        {
            Microsoft.Win32.RegistryKey oKey;

            try
            {
                oKey = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\" + cProgramName);
            }
            catch (Exception)
            {
                return false;
            }

            if (oKey == null)
            {
                return false;
            }
            else
            {
                oKey.Close();
                return true;
            }
        }

        /// <summary>
        /// Public entry point; it does nothing when V3Options is null or no old key exists.
        /// V3Scoreboard and owner are used only in the screen step and its registration check.
        /// </summary>
        public void InsertPreviousVersionOptions(ScoreboardOptions V3Options, ShotClockStandard V3Scoreboard, System.Windows.Forms.IWin32Window owner)
        {
            if (V3Options == null )
            {
                return;
            }

            if (!CanUpgradeFromPreviousVersion())
            {
                return;
            }

            InsertV2ScoreboardOptions(V3Options, V3Scoreboard, owner);
        }
        /// <summary>
        /// Copies keys first, then times, colors and flags, then the digit type, and only then
        /// builds the screens, which read the same store.
        /// </summary>
        private void InsertV2ScoreboardOptions(ScoreboardOptions V3Options, ShotClockStandard V3Scoreboard, System.Windows.Forms.IWin32Window owner)
        {
            if (V3Options == null)
            {
                return;
            }

            //Get the V2 options
            OptionStore V2ScoreboardOptions = GetV2ScoreboardOptions();
            ScoreboardOptions TheOptions = V3Options;

            //Insert the keys
            InsertKey(TheOptions.KeyResetShotClock1, V2ScoreboardOptions[cKResetShotClock]);
            // InsertKey clears any other option already holding a key, so order matters: if reset
            // and start/stop were both stored as R, reset 1 takes R first and becomes None when
            // start takes it.
            InsertKey(TheOptions.KeyResetShotClock2, V2ScoreboardOptions[cKResetShotClock2]);
            InsertKey(TheOptions.KeyStartShotClock, V2ScoreboardOptions[cKStartStopClock]);
            // The old program had one start/stop key, so stop is left unbound; UIHelper then makes
            // the start key toggle the clock.
            InsertKey(TheOptions.KeyStopShotClock, Keys.None);
            InsertKey(TheOptions.KeyClearValue, V2ScoreboardOptions[cKClearShotClock]);
            InsertKey(TheOptions.KeyBuzzerSound, V2ScoreboardOptions[cKBuzzer]);
            InsertKey(TheOptions.KeyShowScoreboard, Keys.None);
            InsertKey(TheOptions.KeyShowCorrectionScreen, Keys.None);

            TheOptions.TimeShotClockLength1.Value = V2ScoreboardOptions.get_Time(cTShotClockLength);
            TheOptions.TimeShotClockLength2.Value = V2ScoreboardOptions.get_Time(cTShotClock2Length);
            TheOptions.ColorBackground.Value = V2ScoreboardOptions.get_Color(cCFormBackground);
            TheOptions.ColorNumberBackground.Value = V2ScoreboardOptions.get_Color(cCNumberBackground);
            // The single old digit color feeds both the digits and the expiration border.
            TheOptions.ColorShotClock.Value = V2ScoreboardOptions.get_Color(cCPeriodTime);
            TheOptions.ColorShotClockExpirationBorder.Value = V2ScoreboardOptions.get_Color(cCPeriodTime);
            // Val reads the leading number of the text and gives 0 when there is none, so only a
            // positive old thickness turns the highlight on.
            TheOptions.SelectedElementDisplayScreenEnabled.Value = (Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)) > 0);
            TheOptions.SelectedElementDisplayScreenColor.Value = V2ScoreboardOptions.get_Color(cCSelectedElement);
            // A positive thickness is capped at 3 and rounded with Math.Round's half-to-even rule:
            // "5" gives 3, "2.6" gives 3 and "2.5" gives 2. A zero, negative or non-numeric value
            // gives the default of 3.
            if (Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)) > 0)
            {
              TheOptions.SelectedElementDisplayScreenThickness.Value = (int)Math.Round(Math.Min(Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)),3));
            }
            else
            {
                TheOptions.SelectedElementDisplayScreenThickness.Value = 3;
            }

            // These two are fixed rather than read, and the expiration border is turned off even
            // though the constructor default is on.
            TheOptions.ShowTenthsOfSecondOnShotClock.Value = false;
            TheOptions.ShotClockScreenExpirationBorderShotClockExpires.Value = false;
            // Only a value that parses to exactly 1 counts as on, so "0" or "2" gives false; the
            // old defaults are "1" and "0".
            TheOptions.AutoStartOnResetIfPreviouslyRunning.Value = (Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(CTStartClockOnReset)) == 1);
            TheOptions.AutoResetAtExpiration.Value = (Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTAutoResetUponEndOfClockDuration)) == 1);


            //Find a digit type that is valid on this platform
            foreach (LEDTypeEnum  TheType in UIHelper.AllowedDigitTypes)
            {
                if (V2ScoreboardOptions.get_DigitType(cDDigitType) == TheType)
                {
                    TheOptions.DigitType.Value = V2ScoreboardOptions.get_DigitType(cDDigitType);
                    break;
                }
            }

            TheOptions.ConfirmCloseScoreboard.Value = true;

            TheOptions = null;


            InsertV2ScoreboardScreens(V2ScoreboardOptions, V3Scoreboard, owner);

        }

        /// <summary>
        /// The defaults added here match the ScoreboardOptions constructor (R, T, S, Back, B, 35 s,
        /// 24 s and the same colors), so an old value that was never changed carries over as the
        /// same current default. Disallowed keys are registered before any key is added.
        /// </summary>
        private OptionStore GetV2ScoreboardOptions()
        {
            //Set it all to defaults
            OptionStore TheOptionStore = new OptionStore();
            DisallowedKeys(TheOptionStore);

            //Ensure all v2 keys are there, so they are read from the registry.

            TheOptionStore.KeyAdd(cKClearShotClock, Keys.Back, "");
            TheOptionStore.KeyAdd(cKStartStopClock, Keys.S, "");
            TheOptionStore.KeyAdd(cKResetShotClock, Keys.R, "");
            TheOptionStore.KeyAdd(cKResetShotClock2, Keys.T, "");
            TheOptionStore.KeyAdd(cKBuzzer, Keys.B, "");
            TheOptionStore.ColorAdd(cCFormBackground, System.Drawing.Color.FromArgb(64, 64, 64), "");
            TheOptionStore.ColorAdd(cCNumberBackground, System.Drawing.Color.Black, "");
            TheOptionStore.ColorAdd(cCPeriodTime, System.Drawing.Color.Red, "");
            TheOptionStore.ColorAdd(cCText, System.Drawing.Color.White, "");
            TheOptionStore.ColorAdd(cCSelectedElement, System.Drawing.Color.Orange, "");
            // Flags and the thickness are kept as text such as "0" or "1" and are parsed with Val
            // when copied.
            TheOptionStore.TextAdd(cTSelectedThickness, 0.ToString(), "");
            TheOptionStore.TimeAdd(cTShotClockLength, new TimeSpan(0, 0, 35), "");
            TheOptionStore.TimeAdd(cTShotClock2Length, new TimeSpan(0, 0, 24), "");
            TheOptionStore.TextAdd(cTShowControlScreen, 1.ToString(), "");
            TheOptionStore.TextAdd(CTStartClockOnReset, 1.ToString(), "");
            TheOptionStore.TextAdd(cTAutoResetUponEndOfClockDuration, 0.ToString(), "");
            TheOptionStore.TextAdd(cTSaveWindowState, 1.ToString(), "");
            TheOptionStore.TextAdd(cTShowHelpAfterSplash, 1.ToString(), "");
            TheOptionStore.DigitTypeAdd(cDDigitType, LEDTypeEnum.Segments, "");

            //Read all the registry keys into OptionStore, then return
            TheOptionStore.LoadFromRegistry(cProgramName);

            return TheOptionStore;
        }

        /// <summary>
        /// This list is longer than the current KeyGroup's and also bars the plus, minus, period,
        /// decimal, semicolon and space keys. It applies only to this old store, while InsertKey
        /// checks each key against the target option's own rules.
        /// </summary>
        private void DisallowedKeys(OptionStore SBOptionStore)
        {
            SBOptionStore.KeyDisallow(Keys.Escape);
            SBOptionStore.KeyDisallow(Keys.F1);
            SBOptionStore.KeyDisallow(Keys.F2);
            SBOptionStore.KeyDisallow(Keys.F10);
            SBOptionStore.KeyDisallow(Keys.F11);
            SBOptionStore.KeyDisallow(Keys.Capital);
            SBOptionStore.KeyDisallow(Keys.Tab);
            SBOptionStore.KeyDisallow(Keys.Menu);
            SBOptionStore.KeyDisallow(Keys.Oemplus);
            SBOptionStore.KeyDisallow(Keys.OemMinus);
            SBOptionStore.KeyDisallow(Keys.Return);
            SBOptionStore.KeyDisallow(Keys.Subtract);
            SBOptionStore.KeyDisallow(Keys.Add);
            SBOptionStore.KeyDisallow(Keys.OemPeriod);
            SBOptionStore.KeyDisallow(Keys.Decimal);
            SBOptionStore.KeyDisallow(Keys.NumLock);
            SBOptionStore.KeyDisallow(Keys.Scroll);
            SBOptionStore.KeyDisallow(Keys.LWin);
            SBOptionStore.KeyDisallow(Keys.RWin);
            SBOptionStore.KeyDisallow(Keys.Apps);
            SBOptionStore.KeyDisallow(Keys.D0);
            SBOptionStore.KeyDisallow(Keys.D1);
            SBOptionStore.KeyDisallow(Keys.D2);
            SBOptionStore.KeyDisallow(Keys.D3);
            SBOptionStore.KeyDisallow(Keys.D4);
            SBOptionStore.KeyDisallow(Keys.D5);
            SBOptionStore.KeyDisallow(Keys.D6);
            SBOptionStore.KeyDisallow(Keys.D7);
            SBOptionStore.KeyDisallow(Keys.D8);
            SBOptionStore.KeyDisallow(Keys.D9);
            SBOptionStore.KeyDisallow(Keys.NumPad0);
            SBOptionStore.KeyDisallow(Keys.NumPad1);
            SBOptionStore.KeyDisallow(Keys.NumPad2);
            SBOptionStore.KeyDisallow(Keys.NumPad3);
            SBOptionStore.KeyDisallow(Keys.NumPad4);
            SBOptionStore.KeyDisallow(Keys.NumPad5);
            SBOptionStore.KeyDisallow(Keys.NumPad6);
            SBOptionStore.KeyDisallow(Keys.NumPad7);
            SBOptionStore.KeyDisallow(Keys.NumPad8);
            SBOptionStore.KeyDisallow(Keys.NumPad9);
            SBOptionStore.KeyDisallow(Keys.Up);
            SBOptionStore.KeyDisallow(Keys.Down);
            SBOptionStore.KeyDisallow(Keys.Left);
            SBOptionStore.KeyDisallow(Keys.Right);
            SBOptionStore.KeyDisallow(Keys.OemSemicolon);
           SBOptionStore.KeyDisallow(Keys.Space);

        }

        /// <summary>
        /// A disallowed key becomes None; then any other option holding the key is cleared before
        /// this one takes it, so the key moves instead of being shared. Because self is excluded,
        /// giving an option the key it already has clears nothing.
        /// </summary>
        private void InsertKey(KeyOption TheKeyOption, Keys NewKey)
        {
            if (TheKeyOption.IsKeyDisallowed(NewKey))
            {
                NewKey = Keys.None;
            }

            KeyOption ExistingKeyOption = TheKeyOption.GetKeyOptionUsingKeyExcludingSelf(NewKey);

            if (ExistingKeyOption != null)
            {
                ExistingKeyOption.Value = Keys.None;
            }

            TheKeyOption.Value = NewKey;
        }

        /// <summary>
        /// Builds the replacement list in order, control screen then scoreboard screen, and hands
        /// it to V3Scoreboard.ReplaceProfileScreens.
        /// </summary>
        private void InsertV2ScoreboardScreens(OptionStore V2ScoreboardOptions, ShotClockStandard V3Scoreboard, System.Windows.Forms.IWin32Window owner)
        {
            //Screen list that replaces the profile screens
            ReplaceProfileScreenList ReplaceProfileScreens = new ReplaceProfileScreenList();

            //Determine if ANY screens are enabled, read Scoreboard.Portable AddDefaultScreensIfNoneExist()
            bool HaveScreenEnabled = false;

            //What to do with 'created' forms
            bool SaveTopWindowProperties = !(Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTSaveWindowState)) == 0);

            // Window size and position are kept when the old save-window-state value is anything
            // but 0. The control screen is enabled only when the old show-control value is exactly
            // 1 and the screen is either already enabled or registration enables it. Because of
            // short-circuit evaluation, RegistrationFeatureEnable runs only when show-control is 1
            // and the screen is not already enabled.
            InsertV2ScoreboardNormalScreen("Control", "control2", (((Microsoft.VisualBasic.Conversion.Val(V2ScoreboardOptions.get_Text(cTShowControlScreen)) == 1) && (V3Scoreboard.IsControlScreenEnabled() || (V3Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.ControlScreen, owner) == RegMain.FeatureStateReturn.Enable))) ? true : false), SaveTopWindowProperties, ReplaceProfileScreens, ref HaveScreenEnabled);
            // The scoreboard screen is always enabled and is returned so the caller can still
            // change it.
            ReplaceProfileScreen Scoreboard1 = InsertV2ScoreboardNormalScreen("Scoreboard", "shot-clock-portrait", true, SaveTopWindowProperties, ReplaceProfileScreens, ref HaveScreenEnabled);

            //Enable the screen (hidden at this point), but only if no other screens are enabled
            if (!HaveScreenEnabled)
            {
                Scoreboard1.Enabled = true;
            }

            V3Scoreboard.ReplaceProfileScreens(ReplaceProfileScreens);
        }

        /// <summary>
        /// Creates one interactive screen with the given type id and enabled flag and copies saved
        /// window state when it is asked for and found. It then appends the screen to the list and
        /// sets HaveScreenEnabled if the screen is enabled. The flag is only ever set, never
        /// cleared, so it tells whether any screen so far was enabled.
        /// </summary>
        private ReplaceProfileScreen InsertV2ScoreboardNormalScreen(string WindowName, string ScreenTypeId, bool ScreenEnabled, bool SaveSizeAndPosition, ReplaceProfileScreenList ReplaceProfileScreens, ref bool HaveScreenEnabled)
        {
            //Window Cords may or may not exist
            WindowStateOption WindowCords = null;

            ReplaceProfileScreen Screen1 = new ReplaceProfileScreen();

            //Get window cords for this screen (if must save)
            if (SaveSizeAndPosition)
            {
                // Can return null, in which case the bounds and the maximized and full-screen
                // flags are left unset.
                WindowCords = WindowState.GetWindowStateNormalForm(cProgramName, WindowName);
            }

            //Set the propeties of this screen
            ReplaceProfileScreen TheScreen = Screen1;
            TheScreen.Enabled = ScreenEnabled;
            TheScreen.ScreenTypeId = ScreenTypeId;
            TheScreen.FormStateMode = FormState.FormStateModeEnum.Interactive;
            if (WindowCords != null)
            {
                TheScreen.IsMaximized = WindowCords.Maximized.Value;
                TheScreen.IsFullScreen = WindowCords.FullScreen.Value;
                TheScreen.CurrentBounds = new System.Drawing.Rectangle(WindowCords.WindowLeft.Value, WindowCords.WindowTop.Value, WindowCords.WindowWidth.Value, WindowCords.WindowHeight.Value);
            }
            TheScreen = null;

            ReplaceProfileScreens.Add(Screen1);

            //Set enabled flag if needed
            if (Screen1.Enabled)
            {
                HaveScreenEnabled = true;
            }

            return Screen1;
        }

        #endregion

    }

}
