/*
 * Lets the user edit score banner colors. Assigning Options rebuilds a list of ColorBinding
 * objects, each pairing one color option with one ColorSelect picker. Assigning Config hides
 * pickers and panels for banner items that aren't allowed, and renames the shot clock pickers.
 * MainLayout sets how wide the top flow panel may grow, which decides whether one or two picker
 * panels fit in a row. The reset button works only through the binding list, so it affects only
 * the options object most recently assigned.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Options;
using GALRARIX.OptionsModularUI;

namespace GALRARIX.ScoreBanner
{
    internal partial class ColorSettings : UserControl
    {

        /// <summary>
        /// UpdateMainLayout switches on the member, not its number. TwoColumns gives one two-picker
        /// panel per row, and FourColumns gives two.
        /// </summary>
        public enum MainLayoutEnum
        {
            TwoColumns = 2,
            FourColumns = 4
        }

        private ScoreBannerOption m_oOptions;
        private ScoreBannerConfig m_oConfig;
        private string mProgramName;
        private MainLayoutEnum m_lMainLayout = MainLayoutEnum.FourColumns;
        /// <summary>
        /// Holds one binding per picker for the current options object. DisposeBindings empties it,
        /// LoadOptions refills it and the reset handler walks it.
        /// </summary>
        private List<ColorBinding> m_oColorBindingList = new List<ColorBinding>();

        public ColorSettings()
        {
            mProgramName = "";
            // InitializeComponent must run before UpdateMainLayout, which reads flpTop and the
            // size and margin of pnlBackgroundChromaKeyBackground. The default layout is
            // FourColumns.
            InitializeComponent();
            UpdateMainLayout();
        }

        public ScoreBannerOption Options
        {
            get
            {
                return m_oOptions;
            }

            // Rebuilds the bindings on every assignment, even when the same object is assigned
            // again. Assigning null leaves the list empty, so the reset button then changes
            // nothing.
            set
            {
                m_oOptions = value;
                LoadOptions();
            }
        }

        public ScoreBannerConfig Config
        {
            get
            {
                return m_oConfig;
            }
            set
            {
                // A null Config returns early from LoadConfig, so pickers keep whatever visibility
                // they had before.
                m_oConfig = value;
                LoadConfig();
            }
        }

        public string ProgramName
        {
            get
            {
                return mProgramName;
            }

            set
            {
                // Used only as the title of the reset confirmation box.
                mProgramName = value;
            }
        }

        public MainLayoutEnum MainLayout
        {
            get
            {
                return m_lMainLayout;
            }

            set
            {
                m_lMainLayout = value;
                UpdateMainLayout();
            }
        }

        private void LoadOptions()
        {

            // Old bindings are disposed and removed first, so the list never holds bindings for an
            // earlier options object next to the new ones.
            DisposeBindings();

            // Adds 26 bindings: 14 common, 6 for team 1 (home) and 6 for team 2 (visitor). Each
            // picker on the control is covered exactly once.
            if (m_oOptions is not null)
            {
                // Common colors
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorBackground, csBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorChromaKeyBackground, csChromaKeyBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorSeparators, csSeparators));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTitleForeColor, csTitleForecolor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorPeriodForeColor, csPeriodForeground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorPeriodBackColor, csPeriodBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTimeForeColor, csTimeForeground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTimeBackColor, csTimeBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorShotClockForeColor, csShotClockForeground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorShotClockBackColor, csShotClockBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorDownAndDistanceForeColor, csDownAndDistanceForeground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorDownAndDistanceBackColor, csDownAndDistanceBackground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorSetsWonForeColor, csSetsWonForeground));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorSetsWonBackColor, csSetsWonBackground));

                // Home colors
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorNameForeColorHome, csNameForecolorHome));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorNameBackColorHome, csNameBackcolorHome));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorScoreForeColorHome, csScoreForecolorHome));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorScoreBackColorHome, csScoreBackcolorHome));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTolLitColorHome, csTolLitColorHome));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTolUnlitColorHome, csTolUnlitColorHome));

                // Visitor colors
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorNameForeColorVisitor, csNameForecolorVisitor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorNameBackColorVisitor, csNameBackcolorVisitor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorScoreForeColorVisitor, csScoreForecolorVisitor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorScoreBackColorVisitor, csScoreBackcolorVisitor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTolLitColorVisitor, csTolLitColorVisitor));
                m_oColorBindingList.Add(new ColorBinding(m_oOptions.ColorTolUnlitColorVisitor, csTolUnlitColorVisitor));
            }
        }

        private void LoadConfig()
        {
            if (m_oConfig is null)
            {
                return;
            }

            // Only visibility and labels change here. The bindings made by LoadOptions are not
            // touched.
            ScoreBannerConfig oConfig = m_oConfig;

            // Teams
            csNameForecolorHome.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName);
            csNameBackcolorHome.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName);
            csNameForecolorVisitor.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName);
            csNameBackcolorVisitor.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName);

            csScoreForecolorHome.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore);
            csScoreBackcolorHome.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore);
            csScoreForecolorVisitor.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore);
            csScoreBackcolorVisitor.Visible = oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore);
            // Each team group box needs its team's main item plus at least one team-level item.
            // For example, with TeamHome and only Timeouts allowed, gbTeam1 shows with only its
            // two timeout pickers visible.
            gbTeam1.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamHome) && (oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName) || oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore) || oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts));
            gbTeam2.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamVisitor) && (oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamName) || oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamScore) || oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts));

            // Main
            pnlPeriod.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.Period);
            pnlTime.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.PeriodTime);
            pnlShotClock.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.ShotClock);
            pnlDownAndDistance.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.DownAndDistance);
            // Both foreground and background for sets won live in one panel. It shows if either
            // the both-teams main item or the per-team sets-won item is allowed.
            pnlSetsWon.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.SetsWonBothTeams) || oConfig.AllowedTeamItems.HasFlag(ScoreBannerOption.TeamItemsEnum.TeamSetsWon);
            csSeparators.Visible = oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamHome) || oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamVisitor);

            // Other
            csTitleForecolor.Visible = oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Title);
            // This condition is the OR of the separators and title conditions above. The panel is
            // hidden exactly when both of its pickers are hidden, so an empty visible panel never
            // takes a slot in the flow panel.
            pnlSeparatorsTitle.Visible = (oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamHome) || oConfig.AllowedMainItems.HasFlag(ScoreBannerOption.MainItemsEnum.TeamVisitor)) || oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Title);
            csTolLitColorHome.Visible = oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts);
            csTolUnlitColorHome.Visible = oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts);
            csTolLitColorVisitor.Visible = oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts);
            csTolUnlitColorVisitor.Visible = oConfig.AllowedOtherItems.HasFlag(ScoreBannerOption.OtherItemsEnum.Timeouts);

            // The labels follow the config's shot clock name. A name of "Play clock" gives "Play
            // clock foreground:" and "Play clock background:".
            csShotClockForeground.ColorLabel = oConfig.ShotClockNameSentenceCase + " foreground:";
            csShotClockBackground.ColorLabel = oConfig.ShotClockNameSentenceCase + " background:";
            oConfig = null;
        }

        private void UpdateMainLayout()
        {
            // Stays 1 for any value not listed in the switch.
            int iMaxItemsInRow = 1;

            switch (m_lMainLayout)
            {
                case MainLayoutEnum.TwoColumns:
                    {
                        iMaxItemsInRow = 1;
                        break;
                    }
                case MainLayoutEnum.FourColumns:
                    {
                        iMaxItemsInRow = 2;
                        break;
                    }
            }

            // Uses the designer's panel width of 401 and margins of 20 on each side. That gives
            // (401 + 40) * 2 + 2 = 884 for FourColumns and 443 for TwoColumns, so the flow panel
            // wraps after two panels or after one. The height limit is kept as it was.
            flpTop.MaximumSize = new Size((pnlBackgroundChromaKeyBackground.Width + pnlBackgroundChromaKeyBackground.Margin.Horizontal) * iMaxItemsInRow + 2, flpTop.MaximumSize.Height);
        }

        private void DisposeBindings()
        {
            // Clear comes after the loop, because the list can't be changed while foreach
            // enumerates it.
            foreach (ColorBinding oColorBinding in m_oColorBindingList)
            {
                oColorBinding.Dispose();
            }
            m_oColorBindingList.Clear();
        }

        private void btnResetColors_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves every color as it is.
            if (Interaction.MsgBox("Are you sure you want to reset all score banner colors?", MsgBoxStyle.YesNo, mProgramName) != MsgBoxResult.Yes)
            {
                return;
            }

            // Each bound option is reset through its own SetValueToDefault. With no options
            // assigned, the list is empty and nothing changes.
            foreach (ColorBinding oColorBinding in m_oColorBindingList)
            {
                oColorBinding.Option.SetValueToDefault();
            }
        }
    }
}
