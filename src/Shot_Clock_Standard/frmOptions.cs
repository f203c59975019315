/*
 * Edits a ScoreboardOptions object through WinForms controls on a set of tabs. Assigning Options
 * builds one binding object per control and option pair and keeps them in m_oBindings; those
 * bindings are disposed on every rebind and when the form closes. The form is shown modelessly by
 * ShowAndExecute, so results reach the caller only through the apply and closed callbacks stored
 * there. Licensed features are checked through Scoreboard.RegistrationFeatureEnable whenever the
 * user tries to switch one on, and the profile screen selector state is kept or restored according
 * to how the form closes. Export and import move the options to and from JSON, together with any
 * files they refer to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.HttpRemote2;
using GALRARIX.OptionsModular;
using GALRARIX.OptionsModularUI;
using GALRARIX.ScoreBanner;

namespace Shot_Clock_Standard
{
    /// <summary>
    /// The options dialog: edits a copy of the options; Apply and OK hand it back.
    /// </summary>
    internal partial class frmOptions : Form
    {
        /// <summary>
        /// Tab identifiers for SwitchToTab; every value after None must keep the same order as the
        /// pages in tabOptions, because the value minus one is used as the page index.
        /// </summary>
        internal enum OptionsTabEnum
        {
            None,
            ShotClock,
            Keys,
            Colors,
            Videos,
            DataOutput,
            ScoreBanner,
            WebRemote,
            Relays,
            Screens
        }

        /// <summary>
        /// Filter strings use the FileDialog format of alternating description and pattern entries
        /// separated by '|'.
        /// </summary>
        private const string SOUND_FILTER = "WAV files (*.wav)|*.wav|All files (*.*)|*.*";
        private const string PICTURE_FILTER = "Pictures (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files (*.*)|*.*";

        private ScoreboardOptions m_oOptions;
        /// <summary>
        /// Holds every control-to-option binding created by the Options setter; it is disposed
        /// before rebinding and again in frmOptions_FormClosed.
        /// </summary>
        private GenericBindingList<IDisposable> m_oBindings = new GenericBindingList<IDisposable>();
        /// <summary>
        /// Both callbacks are set in ShowAndExecute and invoked with ?. so a null callback is
        /// skipped.
        /// </summary>
        private Action m_oApplyCallback;
        private Action m_oClosedCallback;
        private HttpRemoteServerSelectManager m_oWebRemoteSelectManager;

        public NonSavedOptions NonSavedOptions;
        public ShotClockStandard Scoreboard;
        public ScoreBannerConfig ScoreBannerConfig;

        public frmOptions()
        {
            InitializeComponent();
            // Restricts the digit type selector to the types in UIHelper.AllowedDigitTypes, copied
            // into a new array.
            dtsDigitType.AllowedDigitTypes = new System.Collections.Generic.List<GALRARIX.LED.LEDTypeEnum>(UIHelper.AllowedDigitTypes).ToArray();
        }

        public ScoreboardOptions Options
        {
            get { return m_oOptions; }
            // Setting a new object first disposes the bindings to the previous one, then binds
            // every control to a field of the new object. The same object can be assigned again,
            // as btnImport_Click does, to rebind after its values have changed.
            set
            {
                m_oBindings.Dispose();
                // The field must be set before LoadZalvimexBots further down, because that method
                // reads m_oOptions rather than value.
                m_oOptions = value;

                m_oBindings.Add(new TimeSelect2TimespanBinding { TimeSelect2 = tsLength1, Option = value.TimeShotClockLength1 });
                m_oBindings.Add(new TimeSelect2TimespanBinding { TimeSelect2 = tsLength2, Option = value.TimeShotClockLength2 });
                m_oBindings.Add(new StringBinding { TextSelect = txtShotClock, Option = value.TextShotClock });
                AddCheckbox(value.AutoStartOnResetIfPreviouslyRunning, chkAutoStart);
                AddCheckbox(value.AutoResetAtExpiration, chkAutoReset);
                AddCheckbox(value.ShotClockScreenExpirationBorderShotClockExpires, chkExpirationBorder);
                AddCheckbox(value.ShowTenthsOfSecondOnShotClock, chkTenths);
                AddCheckbox(value.ConfirmCloseScoreboard, chkConfirmClose);
                AddCheckbox(value.VideosEnabled, chkVideosEnabled);

                m_oBindings.Add(new KeyBinding { KeySelect = ksReset1, KeyOption = value.KeyResetShotClock1 });
                m_oBindings.Add(new KeyBinding { KeySelect = ksReset2, KeyOption = value.KeyResetShotClock2 });
                m_oBindings.Add(new KeyBinding { KeySelect = ksStart, KeyOption = value.KeyStartShotClock });
                m_oBindings.Add(new KeyBinding { KeySelect = ksStop, KeyOption = value.KeyStopShotClock });
                m_oBindings.Add(new KeyBinding { KeySelect = ksClear, KeyOption = value.KeyClearValue });
                m_oBindings.Add(new KeyBinding { KeySelect = ksBuzzer, KeyOption = value.KeyBuzzerSound });
                m_oBindings.Add(new KeyBinding { KeySelect = ksShowScoreboard, KeyOption = value.KeyShowScoreboard });
                m_oBindings.Add(new KeyBinding { KeySelect = ksCorrection, KeyOption = value.KeyShowCorrectionScreen });

                m_oBindings.Add(new ColorBinding(value.ColorBackground, csBackground));
                m_oBindings.Add(new ColorBinding(value.ColorNumberBackground, csNumberBackground));
                m_oBindings.Add(new ColorBinding(value.ColorShotClock, csShotClock));
                m_oBindings.Add(new ColorBinding(value.ColorShotClockExpirationBorder, csExpirationBorder));
                m_oBindings.Add(new DigitTypeBinding(value.DigitType, dtsDigitType));

                // The video player and delimiter selectors take their option objects directly, so
                // they are not entries in m_oBindings and are not disposed with them.
                vpsVideoPlayer.Options = value.VideoPlayer;

                AddCheckbox(value.DataOutput.DataOutputEnabled, chkDataOutputEnabled);
                m_oBindings.Add(new StringBinding { TextSelect = txtDataOutputFile, Option = value.DataOutput.OutputMethodFileLocation });
                AddCheckbox(value.ShowScoreBanner, chkShowScoreBanner);
                AddCheckbox(value.RelayControlEnabled, chkRelayControlEnabled);
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay1Address, Option = value.Relay1.IpAddress });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsRelay1Port) { Option = value.Relay1.Port });

                m_oBindings.Add(new TimeSelect2TimespanBinding { TimeSelect2 = tsTenthsBelow, Option = value.ShowTenthsOfSecondOnShotClockBelowTime });
                AddCheckbox(value.ShowIntroScreenAtStartup, chkShowIntro);
                m_oBindings.Add(new StringBinding { TextSelect = txtSoundExpiration, Option = value.SoundShotClockExpiration });
                m_oBindings.Add(new StringBinding { TextSelect = txtSoundBuzzer, Option = value.SoundBuzzer });
                AddCheckbox(value.NoticeLogger.LogNoticesToFile, chkLogNotices);
                // The buttons are listed in enum value order: rbLogLevelErrors maps to the value 0
                // and rbLogLevelErrorsWarnings to 1 (see AddRadioButtons).
                AddRadioButtons(value.NoticeLogger.LogLevel, rbLogLevelErrors, rbLogLevelErrorsWarnings);

                AddCheckbox(value.KeyDebounce.Enabled, chkKeyDebounce);
                m_oBindings.Add(new TimeSelect2TimespanBinding { TimeSelect2 = tsKeyDebounceDelay, Option = value.KeyDebounce.DuplicateKeyDelay });

                m_oBindings.Add(new StringBinding { TextSelect = txtBackgroundPicture, Option = value.PictureBackgroundPictureShotClockScreen });
                AddCheckbox(value.SelectedElementDisplayScreenEnabled, chkSelectedElement);
                m_oBindings.Add(new ColorBinding(value.SelectedElementDisplayScreenColor, csSelectedElement));
                m_oBindings.Add(new NumberSelectIntegerBinding(nsSelectedElementThickness) { Option = value.SelectedElementDisplayScreenThickness });

                DataOutputOption TheDataOutput = value.DataOutput;
                // The order here must match the declaration order of the OutputMethod enum,
                // because AddRadioButtons pairs position i with enum value i.
                AddRadioButtons(TheDataOutput.OutputMethod, rbOutputMethodFile, rbOutputMethodUdp, rbOutputMethodTcp, rbOutputMethodZalvimexNetwork, rbOutputMethodZalvimexSerial, rbOutputMethodZalvimexLocal);
                m_oBindings.Add(new StringBinding { TextSelect = txtUdpAddress, Option = TheDataOutput.OutputMethodUdpIP });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsUdpPort) { Option = TheDataOutput.OutputMethodUdpPort });
                dlsUdpBeginning.Options = TheDataOutput.OutputMethodUdpBeginningDelimiter;
                dlsUdpTerminating.Options = TheDataOutput.OutputMethodUdpTerminatingDelimiter;
                m_oBindings.Add(new StringBinding { TextSelect = txtTcpAddress, Option = TheDataOutput.OutputMethodTcpIP });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsTcpPort) { Option = TheDataOutput.OutputMethodTcpPort });
                dlsTcpBeginning.Options = TheDataOutput.OutputMethodTcpBeginningDelimiter;
                dlsTcpTerminating.Options = TheDataOutput.OutputMethodTcpTerminatingDelimiter;
                m_oBindings.Add(new StringBinding { TextSelect = txtZalvimexUsername, Option = TheDataOutput.OutputMethodZalvimexNetworkUsername });
                m_oBindings.Add(new StringBinding { TextSelect = txtZalvimexPassword, Option = TheDataOutput.OutputMethodZalvimexNetworkPassword });
                LoadZalvimexBots();
                m_oBindings.Add(new StringBinding { TextSelect = txtZalvimexComPort, Option = TheDataOutput.OutputMethodZalvimexSerialComPort });
                m_oBindings.Add(new StringBinding { TextSelect = txtZalvimexLocalAddress, Option = TheDataOutput.OutputMethodZalvimexLocalIP });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsZalvimexLocalPort) { Option = TheDataOutput.OutputMethodZalvimexLocalPort });
                AddRadioButtons(TheDataOutput.OutputFormat, rbOutputFormatCsv, rbOutputFormatJson, rbOutputFormatXml, rbOutputFormatZalvimex);
                AddCheckbox(TheDataOutput.OutputFormatCsvIncludeColumnHeaderRow, chkCsvHeaderRow);
                dlsCsvField.Options = TheDataOutput.OutputFormatCsvFieldDelimiter;
                dlsCsvLine.Options = TheDataOutput.OutputFormatCsvLineDelimiter;
                AddCheckbox(TheDataOutput.OutputFormatJsonFormatted, chkJsonFormatted);
                dlsJsonIndentation.Options = TheDataOutput.OutputFormatJsonFormattingIndentationCharacter;
                AddCheckbox(TheDataOutput.OutputFormatXmlFormatted, chkXmlFormatted);
                dlsXmlIndentation.Options = TheDataOutput.OutputFormatXmlFormattingIndentationCharacter;
                // The saved sport is read before DataSource is assigned, because assigning the
                // list can move the selection and fire cboZalvimexSport_SelectedIndexChanged,
                // which would overwrite the stored sport id.
                DataOutputOptionZalvimexSport TheSport = TheDataOutput.ZalvimexSport;
                cboZalvimexSport.DataSource = TheDataOutput.ZalvimexSportOptions;
                cboZalvimexSport.DisplayMember = "Name";
                cboZalvimexSport.SelectedItem = TheSport;
                AddRadioButtons(TheDataOutput.OutputFrequency, rbOutputFrequencyDataChange, rbOutputFrequencyPeriodic);
                m_oBindings.Add(new TimeSelect2TimespanBinding { TimeSelect2 = tsOutputFrequencyPeriod, Option = TheDataOutput.OutputFrequencyPeriodicDuration });
                // Called after the method, format and frequency radio buttons are bound, so the
                // visible panels match the loaded values.
                UpdateDataOutputPanels();

                m_oBindings.Add(new StringBinding { TextSelect = txtScoreBannerLogo, Option = value.PictureScoreboardLogo });

                m_oBindings.Add(new StringBinding { TextSelect = txtRelay1Username, Option = value.Relay1.Username });
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay1Password, Option = value.Relay1.Password });
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay2Address, Option = value.Relay2.IpAddress });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsRelay2Port) { Option = value.Relay2.Port });
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay2Username, Option = value.Relay2.Username });
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay2Password, Option = value.Relay2.Password });
            }
        }

        /// <summary>
        /// Pairs the i-th radio button with the enum value whose underlying number is i, by way of
        /// Enum.ToObject. Callers therefore list the buttons in enum value order, and an enum with
        /// gaps or non-zero-based values would pair the wrong buttons.
        /// </summary>
        private void AddRadioButtons<EnumType>(EnumOption<EnumType> TheOption, params RadioButton[] TheRadioButtons) where EnumType : struct
        {
            EnumRadioButtonBinding<EnumType> TheBinding = new EnumRadioButtonBinding<EnumType>();
            List<EnumRadioButtonBinding<EnumType>.ValueRadioButtonPair> ThePairs = new List<EnumRadioButtonBinding<EnumType>.ValueRadioButtonPair>();
            for (int i = 0; i < TheRadioButtons.Length; i++)
            {
                ThePairs.Add(EnumRadioButtonBinding<EnumType>.CreateValueRadioButtonPair((EnumType)Enum.ToObject(typeof(EnumType), i), TheRadioButtons[i]));
            }
            TheBinding.ValueRadioButtonPairs = ThePairs.ToArray();
            TheBinding.Option = TheOption;
            m_oBindings.Add(TheBinding);
        }

        /// <summary>
        /// Radio button binding for an enum option; when the binding needs a default component
        /// value it uses default(EnumType), the value whose underlying number is 0, which by
        /// AddRadioButtons is the first button listed.
        /// </summary>
        private class EnumRadioButtonBinding<EnumType> : RadioButtonBinding<EnumType, EnumOption<EnumType>> where EnumType : struct
        {
            protected override EnumType DefaultComponentValue
            {
                get { return default(EnumType); }
            }
        }

        private void DataOutputRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDataOutputPanels();
        }

        private void UpdateDataOutputPanels()
        {
            // True for any of the three Zalvimex output methods; it decides both which format is
            // forced and which panels are shown.
            bool IsZalvimexMethod = rbOutputMethodZalvimexNetwork.Checked || rbOutputMethodZalvimexSerial.Checked || rbOutputMethodZalvimexLocal.Checked;
            // The Zalvimex methods send Zalvimex records, the others CSV, JSON or XML (DataOutput formats no Zalvimex record for them)
            if (IsZalvimexMethod != rbOutputFormatZalvimex.Checked)
            {
                (IsZalvimexMethod ? rbOutputFormatZalvimex : rbOutputFormatCsv).Checked = true;
            }
            // Each method panel is shown only while its own radio button is checked, so exactly
            // one method panel is visible at a time.
            flpOutputFile.Visible = rbOutputMethodFile.Checked;
            flpOutputUdp.Visible = rbOutputMethodUdp.Checked;
            flpOutputTcp.Visible = rbOutputMethodTcp.Checked;
            flpOutputZalvimexNetwork.Visible = rbOutputMethodZalvimexNetwork.Checked;
            flpOutputZalvimexSerial.Visible = rbOutputMethodZalvimexSerial.Checked;
            flpOutputZalvimexLocal.Visible = rbOutputMethodZalvimexLocal.Checked;
            // With a Zalvimex method the general format choices are hidden and the sport selector
            // is shown in their place.
            flpOutputFormatAll.Visible = !IsZalvimexMethod;
            flpFormatCsv.Visible = rbOutputFormatCsv.Checked;
            flpFormatJson.Visible = rbOutputFormatJson.Checked;
            flpFormatXml.Visible = rbOutputFormatXml.Checked;
            tsOutputFrequencyPeriod.Visible = rbOutputFrequencyPeriodic.Checked;
            flpZalvimexSport.Visible = IsZalvimexMethod;
        }

        /// <summary>
        /// Rebuilds the bot list from the authorized bots in the options and reselects the stored
        /// bot number.
        /// </summary>
        private void LoadZalvimexBots()
        {
            StringOption TheSelectedBot = m_oOptions.DataOutput.OutputMethodZalvimexNetworkSelectedBotNumber;
            // The stored number is copied to a local before Items is cleared, because clearing the
            // list can raise the selection-changed event; that handler ignores a null selection,
            // so the option keeps its value.
            string TheBotNumber = TheSelectedBot.Value;
            cboZalvimexBot.Items.Clear();
            foreach (DataOutputOptionAuthorizedBot TheBot in m_oOptions.DataOutput.OutputMethodZalvimexNetworkAuthorizedBots)
            {
                cboZalvimexBot.Items.Add(TheBot.BotNumber.Value);
            }
            // If the stored number is not in the list, SelectedItem leaves SelectedIndex at -1 and
            // the first bot is chosen instead. For example, stored "7" with bots "3" and "5"
            // selects "3", and the selection handler then stores "3".
            cboZalvimexBot.SelectedItem = TheBotNumber;
            if (cboZalvimexBot.SelectedIndex < 0 && cboZalvimexBot.Items.Count > 0)
            {
                cboZalvimexBot.SelectedIndex = 0;
            }
        }

        private void cboZalvimexBot_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboZalvimexBot.SelectedItem != null)
            {
                // Stores the chosen bot number straight into the options; a null selection (an
                // empty or cleared list) leaves the stored value unchanged.
                m_oOptions.DataOutput.OutputMethodZalvimexNetworkSelectedBotNumber.Value = (string)cboZalvimexBot.SelectedItem;
            }
        }

        private void btnZalvimexGetBots_Click(object sender, EventArgs e)
        {
            // A new network object is created per click. The button stays disabled until
            // LoginComplete re-enables it, so only one request runs at a time.
            GALRARIX.Zalvimex.ZalvimexNetwork TheZalvimexNetwork = new GALRARIX.Zalvimex.ZalvimexNetwork();
            TheZalvimexNetwork.LoginComplete += m_oZalvimexNetwork_LoginComplete;
            btnZalvimexGetBots.Enabled = false;
            // Credentials are read from the bound options rather than from the text boxes.
            TheZalvimexNetwork.Login(m_oOptions.DataOutput.OutputMethodZalvimexNetworkUsername.Value, m_oOptions.DataOutput.OutputMethodZalvimexNetworkPassword.Value);
        }

        private void m_oZalvimexNetwork_LoginComplete(GALRARIX.Zalvimex.ZalvimexNetwork sender, GALRARIX.Zalvimex.ZalvimexNetwork.LoginResult Result)
        {
            // The handler detaches itself and ends the login session before anything else, so each
            // network object reports only once.
            sender.LoginComplete -= m_oZalvimexNetwork_LoginComplete;
            sender.LoginAbort();
            btnZalvimexGetBots.Enabled = true;
            // On failure the error is shown and the existing authorized bot list is left
            // unchanged.
            if (!Result.LoggedIn)
            {
                MessageBox.Show(this, Result.ErrorMessage, "Get Bots");
                return;
            }

            // On success the stored list is replaced wholesale by the returned numbers, then the
            // combo box is refilled; the previous selection is kept only if it is still among
            // them.
            m_oOptions.DataOutput.OutputMethodZalvimexNetworkAuthorizedBots.Clear();
            foreach (string TheBotNumber in Result.AuthorizedBotNumbers)
            {
                DataOutputOptionAuthorizedBot TheBot = new DataOutputOptionAuthorizedBot();
                TheBot.BotNumber.Value = TheBotNumber;
                m_oOptions.DataOutput.OutputMethodZalvimexNetworkAuthorizedBots.Add(TheBot);
            }
            LoadZalvimexBots();
        }

        private void cboZalvimexSport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboZalvimexSport.SelectedItem != null)
            {
                // Only the sport's Id is stored; TheSport in the Options setter is read separately
                // to select the item when the form loads.
                m_oOptions.DataOutput.OutputFormatZalvimexSportId.Value = ((DataOutputOptionZalvimexSport)cboZalvimexSport.SelectedItem).Id;
            }
        }

        private void btnCsvListRepresentation_Click(object sender, EventArgs e)
        {
            // Modal editor working directly on the options' CSV list representation object;
            // nothing is copied back after it closes.
            frmListRepresentationEdit TheForm = new frmListRepresentationEdit();
            TheForm.Options = m_oOptions.DataOutput.OutputFormatCsvListRepresentation;
            TheForm.ShowDialog(this);
            TheForm.Dispose();
        }

        /// <summary>
        /// Seeds the dialog with the current text, writes the chosen path back only when the user
        /// confirms with OK, and disposes the dialog in both cases.
        /// </summary>
        private void BrowseForFile(FileDialog TheDialog, GALRARIX.Options.TextSelect TheTextSelect, string TheFilter)
        {
            TheDialog.Filter = TheFilter;
            TheDialog.FileName = TheTextSelect.Text;
            if (TheDialog.ShowDialog(this) == DialogResult.OK)
            {
                TheTextSelect.Text = TheDialog.FileName;
            }
            TheDialog.Dispose();
        }

        private void btnDataOutputFileBrowse_Click(object sender, EventArgs e)
        {
            // A save dialog is used here because the data output file is a target to write to; the
            // other browse buttons pick existing files to open.
            BrowseForFile(new SaveFileDialog(), txtDataOutputFile, "All files (*.*)|*.*");
        }

        private void btnSoundExpirationBrowse_Click(object sender, EventArgs e)
        {
            BrowseForFile(new OpenFileDialog(), txtSoundExpiration, SOUND_FILTER);
        }

        private void btnSoundBuzzerBrowse_Click(object sender, EventArgs e)
        {
            BrowseForFile(new OpenFileDialog(), txtSoundBuzzer, SOUND_FILTER);
        }

        private void btnBackgroundPictureBrowse_Click(object sender, EventArgs e)
        {
            BrowseForFile(new OpenFileDialog(), txtBackgroundPicture, PICTURE_FILTER);
        }

        private void btnScoreBannerLogoBrowse_Click(object sender, EventArgs e)
        {
            BrowseForFile(new OpenFileDialog(), txtScoreBannerLogo, PICTURE_FILTER);
        }

        private void AddCheckbox(BooleanOption TheOption, CheckBox TheCheckbox)
        {
            m_oBindings.Add(new CheckboxBinding(TheOption, TheCheckbox));
        }

        /// <summary>
        /// Wires the sub-editors that need the program name, the score banner config or the
        /// scoreboard, then shows the form modelessly. Without a Scoreboard the program name is
        /// empty and the web remote and screens editors are left unloaded.
        /// </summary>
        public void ShowAndExecute(FormWrapper owner, Action ApplyCallback, Action ClosedCallback)
        {
            m_oApplyCallback = ApplyCallback;
            m_oClosedCallback = ClosedCallback;
            vpsVideoPlayer.ProgramName = Scoreboard == null ? "" : Scoreboard.ProgramName;
            dsScoreBanner.ProgramName = vpsVideoPlayer.ProgramName;
            dsScoreBanner.Config = ScoreBannerConfig;
            dsScoreBanner.Options = m_oOptions.ScoreBanner;
            csScoreBanner.ProgramName = vpsVideoPlayer.ProgramName;
            csScoreBanner.Config = ScoreBannerConfig;
            csScoreBanner.Options = m_oOptions.ScoreBanner;
            if (Scoreboard != null)
            {
                // Created only when a Scoreboard exists; RunningChanging is hooked so starting the
                // web remote is checked against the license.
                m_oWebRemoteSelectManager = new HttpRemoteServerSelectManager(hrsWebRemote, Scoreboard.WebRemoteServerManager);
                m_oWebRemoteSelectManager.RunningChanging += m_oWebRemoteSelectManager_RunningChanging;
                m_oWebRemoteSelectManager.LoadOptionsToSelect();
                // Loads the current screen state; frmOptions_FormClosed later either keeps it as
                // the restore point or restores it.
                pssScreens.LoadState(Scoreboard);
            }
            Show(owner);
            // Positioned after Show so the centered location is applied once the form is
            // displayed.
            CenterInOwner(owner);
        }

        public void SwitchToTab(OptionsTabEnum TheTab)
        {
            if (TheTab != OptionsTabEnum.None)
            {
                // Converts the enum to a zero-based page index, for example ShotClock (1) gives
                // page 0 and Screens (9) gives page 8; None leaves the current tab selected.
                tabOptions.SelectedIndex = (int)TheTab - 1;
            }
        }

        public void DoPostShowActions(ShowOptionsInfo TheShowOptionsInfo)
        {
            BringToFront();
        }

        public void CenterInOwner(FormWrapper owner)
        {
            if (owner == null)
            {
                return;
            }

            Rectangle TheBounds = owner.Bounds;
            // Integer centering on the owner's bounds: an owner at (100, 50) sized 1000x800 and a
            // form of 400x300 gives (100 + 600/2, 50 + 500/2) = (400, 300). A form larger than its
            // owner gets a position left of or above the owner.
            Location = new Point(TheBounds.Left + (TheBounds.Width - Width) / 2, TheBounds.Top + (TheBounds.Height - Height) / 2);
        }

        private void chkVideosEnabled_Click(object sender, EventArgs e)
        {
            // Click fires after the check state has toggled, so Checked is the new state. Only
            // switching on is checked against the license, and without a Scoreboard the change is
            // allowed.
            if (chkVideosEnabled.Checked && Scoreboard != null && Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.Videos, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable)
            {
                chkVideosEnabled.Checked = false;
            }
        }

        private void chkDataOutputEnabled_Click(object sender, EventArgs e)
        {
            FeatureCheckbox_Click(chkDataOutputEnabled, ShotClockStandard.LicensedFeatureTypeEnum.DataOutput);
        }

        private void chkShowScoreBanner_Click(object sender, EventArgs e)
        {
            FeatureCheckbox_Click(chkShowScoreBanner, ShotClockStandard.LicensedFeatureTypeEnum.ScoreBanner);
        }

        private void chkRelayControlEnabled_Click(object sender, EventArgs e)
        {
            FeatureCheckbox_Click(chkRelayControlEnabled, ShotClockStandard.LicensedFeatureTypeEnum.RelayControl);
        }

        /// <summary>
        /// Shared license check for feature checkboxes: if the feature is not enabled by
        /// registration, the box is unchecked again; unchecking is never blocked.
        /// </summary>
        private void FeatureCheckbox_Click(CheckBox TheCheckbox, ShotClockStandard.LicensedFeatureTypeEnum TheFeature)
        {
            if (TheCheckbox.Checked && Scoreboard != null && Scoreboard.RegistrationFeatureEnable(TheFeature, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable)
            {
                TheCheckbox.Checked = false;
            }
        }

        private void m_oWebRemoteSelectManager_RunningChanging(HttpRemoteServerSelectManager sender, bool NewRunning, ref bool Cancel)
        {
            // Cancels only an attempt to start the server that the license refuses; stopping is
            // always allowed. Scoreboard is non-null here because the handler is attached only
            // inside the Scoreboard check in ShowAndExecute.
            Cancel = NewRunning && Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.WebRemote, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable;
        }

        private void pssScreens_ProfileScreenTypeGroupEnabledChanging(GALRARIX.NetworkScoreboard.ProfileScreenSelector sender, GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup TheGroup, bool NewEnabled, ref bool Cancel)
        {
            // Blocks only enabling a group that the scoreboard treats as a control screen without
            // the ControlScreen license; all other changes pass.
            Cancel = NewEnabled && Scoreboard.ProfileScreenTypeGroupIsControlScreen(TheGroup) && Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.ControlScreen, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable;
        }

        private void btnManageProfiles_Click(object sender, EventArgs e)
        {
            new GALRARIX.NetworkScoreboard.frmProfileManager(Scoreboard).ShowDialog(this);
            // After the profile manager closes, the profile is saved and the screen selector
            // reloads so it reflects any profile changes.
            Scoreboard.SaveProfile();
            pssScreens.LoadState(Scoreboard);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The caller applies the options first; then the current screen state becomes the
            // restore point, so a later Cancel reverts only changes made after this Apply.
            m_oApplyCallback?.Invoke();
            pssScreens.UseCurrentStateForRestore();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returns indented JSON of the options together with the contents of the files they
        /// reference. It returns null when CreateAndSaveFiles gives no result, leaving the reason
        /// in ErrorMessage.
        /// </summary>
        internal static string ExportOptions(ScoreboardOptions TheOptions, ref string ErrorMessage)
        {
            OptionWithFileContent<ScoreboardOptions> TheExport = OptionWithFileContent<ScoreboardOptions>.CreateAndSaveFiles(TheOptions, ref ErrorMessage);
            if (TheExport == null)
            {
                return null;
            }
            return OptionStorageJSON.Create(TheExport, Newtonsoft.Json.Formatting.Indented).Save();
        }

        /// <summary>
        /// Returns null with a message when the text is not valid JSON for the options; other
        /// exceptions propagate. Files referenced by the import are recreated under FileDirectory
        /// and their paths are added to CreatedFiles.
        /// </summary>
        internal static ScoreboardOptions ImportOptions(string TheData, string FileDirectory, ref List<string> CreatedFiles, ref string ErrorMessage)
        {
            OptionWithFileContent<ScoreboardOptions> TheImport = new OptionWithFileContent<ScoreboardOptions>();
            try
            {
                OptionStorageJSON.Create(TheImport).Load(TheData);
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                ErrorMessage = "The file is not an options file. " + ex.Message;
                return null;
            }
            return TheImport.LoadFilesAndGetOptions(FileDirectory, ref CreatedFiles, ref ErrorMessage);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog TheDialog = new SaveFileDialog();
            TheDialog.Filter = "Options (*.json)|*.json|All files (*.*)|*.*";
            // The user picks the target before anything is exported; cancelling the dialog does
            // nothing.
            if (TheDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            string ErrorMessage = null;
            string TheData = ExportOptions(m_oOptions, ref ErrorMessage);
            if (TheData == null)
            {
                MessageBox.Show(this, ErrorMessage, "Export");
                return;
            }
            File.WriteAllText(TheDialog.FileName, TheData);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog TheDialog = new OpenFileDialog();
            TheDialog.Filter = "Options (*.json)|*.json|All files (*.*)|*.*";
            if (TheDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            string ErrorMessage = null;
            List<string> CreatedFiles = new List<string>();
            ScoreboardOptions NewOptions = ImportOptions(File.ReadAllText(TheDialog.FileName), Scoreboard.ProgramDataFolder, ref CreatedFiles, ref ErrorMessage);
            // Created files are recorded and the interactive options saved even when the import
            // then fails, so files already written stay listed. Null paths are skipped.
            foreach (string TheFilePath in CreatedFiles)
            {
                if (TheFilePath != null)
                {
                    StringOption TheImportedFile = new StringOption();
                    TheImportedFile.Value = TheFilePath;
                    Scoreboard.InteractiveOptions.ImportedFiles.Add(TheImportedFile);
                }
            }
            Scoreboard.InteractiveOptionsSave();
            if (NewOptions == null)
            {
                MessageBox.Show(this, ErrorMessage, "Import");
                return;
            }

            // Copies into the existing object rather than replacing it, so anyone holding
            // m_oOptions sees the imported values. Reassigning Options then rebinds every control
            // to the updated values.
            m_oOptions.Copy(NewOptions);
            Options = m_oOptions;
            // The score banner editors are not set by the Options setter, so they are reassigned
            // here.
            dsScoreBanner.Options = m_oOptions.ScoreBanner;
            csScoreBanner.Options = m_oOptions.ScoreBanner;
        }

        private void frmOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK keeps the screen state, Abort leaves it untouched, and any other result,
            // including Cancel or closing the window with no result set, restores the state saved
            // at the last load or Apply.
            if (DialogResult == DialogResult.OK)
            {
                pssScreens.UseCurrentStateForRestore();
            }
            else if (DialogResult != DialogResult.Abort)
            {
                pssScreens.RestoreState();
            }
            // The bindings are disposed before the closed callback runs.
            m_oBindings.Dispose();
            m_oClosedCallback?.Invoke();
        }
    }
}
