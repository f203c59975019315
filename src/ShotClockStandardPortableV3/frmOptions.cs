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

        private ScoreboardOptions m_oOptions;
        private GenericBindingList<IDisposable> m_oBindings = new GenericBindingList<IDisposable>();
        private Action m_oApplyCallback;
        private Action m_oClosedCallback;
        private HttpRemoteServerSelectManager m_oWebRemoteSelectManager;

        public NonSavedOptions NonSavedOptions;
        public ShotClockStandard Scoreboard;
        public ScoreBannerConfig ScoreBannerConfig;

        public frmOptions()
        {
            InitializeComponent();
            dtsDigitType.AllowedDigitTypes = new System.Collections.Generic.List<GALRARIX.LED.LEDTypeEnum>(UIHelper.AllowedDigitTypes).ToArray();
        }

        public ScoreboardOptions Options
        {
            get { return m_oOptions; }
            set
            {
                m_oBindings.Dispose();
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

                vpsVideoPlayer.Options = value.VideoPlayer;

                AddCheckbox(value.DataOutput.DataOutputEnabled, chkDataOutputEnabled);
                m_oBindings.Add(new StringBinding { TextSelect = txtDataOutputFile, Option = value.DataOutput.OutputMethodFileLocation });
                AddCheckbox(value.ShowScoreBanner, chkShowScoreBanner);
                AddCheckbox(value.RelayControlEnabled, chkRelayControlEnabled);
                m_oBindings.Add(new StringBinding { TextSelect = txtRelay1Address, Option = value.Relay1.IpAddress });
                m_oBindings.Add(new NumberSelectIntegerBinding(nsRelay1Port) { Option = value.Relay1.Port });
            }
        }

        private void AddCheckbox(BooleanOption TheOption, CheckBox TheCheckbox)
        {
            m_oBindings.Add(new CheckboxBinding(TheOption, TheCheckbox));
        }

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
                m_oWebRemoteSelectManager = new HttpRemoteServerSelectManager(hrsWebRemote, Scoreboard.WebRemoteServerManager);
                m_oWebRemoteSelectManager.RunningChanging += m_oWebRemoteSelectManager_RunningChanging;
                m_oWebRemoteSelectManager.LoadOptionsToSelect();
                pssScreens.LoadState(Scoreboard);
            }
            Show(owner);
            CenterInOwner(owner);
        }

        public void SwitchToTab(OptionsTabEnum TheTab)
        {
            if (TheTab != OptionsTabEnum.None)
            {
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
            Location = new Point(TheBounds.Left + (TheBounds.Width - Width) / 2, TheBounds.Top + (TheBounds.Height - Height) / 2);
        }

        private void chkVideosEnabled_Click(object sender, EventArgs e)
        {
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

        private void FeatureCheckbox_Click(CheckBox TheCheckbox, ShotClockStandard.LicensedFeatureTypeEnum TheFeature)
        {
            if (TheCheckbox.Checked && Scoreboard != null && Scoreboard.RegistrationFeatureEnable(TheFeature, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable)
            {
                TheCheckbox.Checked = false;
            }
        }

        private void m_oWebRemoteSelectManager_RunningChanging(HttpRemoteServerSelectManager sender, bool NewRunning, ref bool Cancel)
        {
            Cancel = NewRunning && Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.WebRemote, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable;
        }

        private void pssScreens_ProfileScreenTypeGroupEnabledChanging(GALRARIX.NetworkScoreboard.ProfileScreenSelector sender, GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup TheGroup, bool NewEnabled, ref bool Cancel)
        {
            Cancel = NewEnabled && Scoreboard.ProfileScreenTypeGroupIsControlScreen(TheGroup) && Scoreboard.RegistrationFeatureEnable(ShotClockStandard.LicensedFeatureTypeEnum.ControlScreen, this) != GALRARIX.Registration.RegMain.FeatureStateReturn.Enable;
        }

        private void btnManageProfiles_Click(object sender, EventArgs e)
        {
            new GALRARIX.NetworkScoreboard.frmProfileManager(Scoreboard).ShowDialog(this);
            Scoreboard.SaveProfile();
            pssScreens.LoadState(Scoreboard);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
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

        internal static string ExportOptions(ScoreboardOptions TheOptions, ref string ErrorMessage)
        {
            OptionWithFileContent<ScoreboardOptions> TheExport = OptionWithFileContent<ScoreboardOptions>.CreateAndSaveFiles(TheOptions, ref ErrorMessage);
            if (TheExport == null)
            {
                return null;
            }
            return OptionStorageJSON.Create(TheExport, Newtonsoft.Json.Formatting.Indented).Save();
        }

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

            m_oOptions.Copy(NewOptions);
            Options = m_oOptions;
            dsScoreBanner.Options = m_oOptions.ScoreBanner;
            csScoreBanner.Options = m_oOptions.ScoreBanner;
        }

        private void frmOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                pssScreens.UseCurrentStateForRestore();
            }
            else
            {
                pssScreens.RestoreState();
            }
            m_oBindings.Dispose();
            m_oClosedCallback?.Invoke();
        }
    }
}
