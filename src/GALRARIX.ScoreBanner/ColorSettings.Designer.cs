using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Options;

namespace GALRARIX.ScoreBanner
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class ColorSettings : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBackgroundChromaKeyBackground = new System.Windows.Forms.Panel();
            this.csBackground = new GALRARIX.Options.ColorSelect();
            this.csChromaKeyBackground = new GALRARIX.Options.ColorSelect();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.csTimeForeground = new GALRARIX.Options.ColorSelect();
            this.csTimeBackground = new GALRARIX.Options.ColorSelect();
            this.pnlPeriod = new System.Windows.Forms.Panel();
            this.csPeriodForeground = new GALRARIX.Options.ColorSelect();
            this.csPeriodBackground = new GALRARIX.Options.ColorSelect();
            this.pnlShotClock = new System.Windows.Forms.Panel();
            this.csShotClockForeground = new GALRARIX.Options.ColorSelect();
            this.csShotClockBackground = new GALRARIX.Options.ColorSelect();
            this.pnlDownAndDistance = new System.Windows.Forms.Panel();
            this.csDownAndDistanceBackground = new GALRARIX.Options.ColorSelect();
            this.csDownAndDistanceForeground = new GALRARIX.Options.ColorSelect();
            this.pnlSetsWon = new System.Windows.Forms.Panel();
            this.csSetsWonBackground = new GALRARIX.Options.ColorSelect();
            this.csSetsWonForeground = new GALRARIX.Options.ColorSelect();
            this.pnlSeparatorsTitle = new System.Windows.Forms.Panel();
            this.csTitleForecolor = new GALRARIX.Options.ColorSelect();
            this.csSeparators = new GALRARIX.Options.ColorSelect();
            this.tlpTeams = new System.Windows.Forms.TableLayoutPanel();
            this.gbTeam2 = new System.Windows.Forms.GroupBox();
            this.tlpTeam2 = new System.Windows.Forms.TableLayoutPanel();
            this.csTolUnlitColorVisitor = new GALRARIX.Options.ColorSelect();
            this.csTolLitColorVisitor = new GALRARIX.Options.ColorSelect();
            this.csScoreBackcolorVisitor = new GALRARIX.Options.ColorSelect();
            this.csNameForecolorVisitor = new GALRARIX.Options.ColorSelect();
            this.csScoreForecolorVisitor = new GALRARIX.Options.ColorSelect();
            this.csNameBackcolorVisitor = new GALRARIX.Options.ColorSelect();
            this.gbTeam1 = new System.Windows.Forms.GroupBox();
            this.tlpTeam1 = new System.Windows.Forms.TableLayoutPanel();
            this.csTolUnlitColorHome = new GALRARIX.Options.ColorSelect();
            this.csNameForecolorHome = new GALRARIX.Options.ColorSelect();
            this.csTolLitColorHome = new GALRARIX.Options.ColorSelect();
            this.csNameBackcolorHome = new GALRARIX.Options.ColorSelect();
            this.csScoreBackcolorHome = new GALRARIX.Options.ColorSelect();
            this.csScoreForecolorHome = new GALRARIX.Options.ColorSelect();
            this.btnResetColors = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.pnlBackgroundChromaKeyBackground.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlPeriod.SuspendLayout();
            this.pnlShotClock.SuspendLayout();
            this.pnlDownAndDistance.SuspendLayout();
            this.pnlSetsWon.SuspendLayout();
            this.pnlSeparatorsTitle.SuspendLayout();
            this.tlpTeams.SuspendLayout();
            this.gbTeam2.SuspendLayout();
            this.tlpTeam2.SuspendLayout();
            this.gbTeam1.SuspendLayout();
            this.tlpTeam1.SuspendLayout();
            this.SuspendLayout();
            //
            //csShotClockBackground
            //
            this.csShotClockBackground.BackColor = System.Drawing.Color.Transparent;
            this.csShotClockBackground.ChangeButtonText = "Change";
            this.csShotClockBackground.ColorLabel = "Shot clock background:";
            this.csShotClockBackground.Location = new System.Drawing.Point(211, 0);
            this.csShotClockBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csShotClockBackground.Name = "csShotClockBackground";
            this.csShotClockBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csShotClockBackground.Size = new System.Drawing.Size(143, 39);
            this.csShotClockBackground.TabIndex = 1;
            //
            //csShotClockForeground
            //
            this.csShotClockForeground.BackColor = System.Drawing.Color.Transparent;
            this.csShotClockForeground.ChangeButtonText = "Change";
            this.csShotClockForeground.ColorLabel = "Shot clock foreground:";
            this.csShotClockForeground.Location = new System.Drawing.Point(0, 0);
            this.csShotClockForeground.Margin = new System.Windows.Forms.Padding(0);
            this.csShotClockForeground.Name = "csShotClockForeground";
            this.csShotClockForeground.SelectedColor = System.Drawing.Color.Empty;
            this.csShotClockForeground.Size = new System.Drawing.Size(137, 39);
            this.csShotClockForeground.TabIndex = 0;
            //
            //csChromaKeyBackground
            //
            this.csChromaKeyBackground.BackColor = System.Drawing.Color.Transparent;
            this.csChromaKeyBackground.ChangeButtonText = "Change";
            this.csChromaKeyBackground.ColorLabel = "Chroma key background:";
            this.csChromaKeyBackground.Location = new System.Drawing.Point(211, 0);
            this.csChromaKeyBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csChromaKeyBackground.Name = "csChromaKeyBackground";
            this.csChromaKeyBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csChromaKeyBackground.Size = new System.Drawing.Size(148, 39);
            this.csChromaKeyBackground.TabIndex = 1;
            //
            //csTimeBackground
            //
            this.csTimeBackground.BackColor = System.Drawing.Color.Transparent;
            this.csTimeBackground.ChangeButtonText = "Change";
            this.csTimeBackground.ColorLabel = "Main clock background:";
            this.csTimeBackground.Location = new System.Drawing.Point(211, 0);
            this.csTimeBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csTimeBackground.Name = "csTimeBackground";
            this.csTimeBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csTimeBackground.Size = new System.Drawing.Size(144, 39);
            this.csTimeBackground.TabIndex = 1;
            //
            //csPeriodBackground
            //
            this.csPeriodBackground.BackColor = System.Drawing.Color.Transparent;
            this.csPeriodBackground.ChangeButtonText = "Change";
            this.csPeriodBackground.ColorLabel = "Period background:";
            this.csPeriodBackground.Location = new System.Drawing.Point(211, 0);
            this.csPeriodBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csPeriodBackground.Name = "csPeriodBackground";
            this.csPeriodBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csPeriodBackground.Size = new System.Drawing.Size(118, 39);
            this.csPeriodBackground.TabIndex = 1;
            //
            //csSeparators
            //
            this.csSeparators.BackColor = System.Drawing.Color.Transparent;
            this.csSeparators.ChangeButtonText = "Change";
            this.csSeparators.ColorLabel = "Separators (lines):";
            this.csSeparators.Location = new System.Drawing.Point(0, 0);
            this.csSeparators.Margin = new System.Windows.Forms.Padding(0);
            this.csSeparators.Name = "csSeparators";
            this.csSeparators.SelectedColor = System.Drawing.Color.Empty;
            this.csSeparators.Size = new System.Drawing.Size(110, 39);
            this.csSeparators.TabIndex = 0;
            //
            //csTitleForecolor
            //
            this.csTitleForecolor.BackColor = System.Drawing.Color.Transparent;
            this.csTitleForecolor.ChangeButtonText = "Change";
            this.csTitleForecolor.ColorLabel = "Title foreground:";
            this.csTitleForecolor.Location = new System.Drawing.Point(211, 0);
            this.csTitleForecolor.Margin = new System.Windows.Forms.Padding(0);
            this.csTitleForecolor.Name = "csTitleForecolor";
            this.csTitleForecolor.SelectedColor = System.Drawing.Color.Empty;
            this.csTitleForecolor.Size = new System.Drawing.Size(101, 39);
            this.csTitleForecolor.TabIndex = 1;
            //
            //csTimeForeground
            //
            this.csTimeForeground.BackColor = System.Drawing.Color.Transparent;
            this.csTimeForeground.ChangeButtonText = "Change";
            this.csTimeForeground.ColorLabel = "Main clock foreground:";
            this.csTimeForeground.Location = new System.Drawing.Point(0, 0);
            this.csTimeForeground.Margin = new System.Windows.Forms.Padding(0);
            this.csTimeForeground.Name = "csTimeForeground";
            this.csTimeForeground.SelectedColor = System.Drawing.Color.Empty;
            this.csTimeForeground.Size = new System.Drawing.Size(138, 39);
            this.csTimeForeground.TabIndex = 0;
            //
            //csPeriodForeground
            //
            this.csPeriodForeground.BackColor = System.Drawing.Color.Transparent;
            this.csPeriodForeground.ChangeButtonText = "Change";
            this.csPeriodForeground.ColorLabel = "Period foreground:";
            this.csPeriodForeground.Location = new System.Drawing.Point(0, 0);
            this.csPeriodForeground.Margin = new System.Windows.Forms.Padding(0);
            this.csPeriodForeground.Name = "csPeriodForeground";
            this.csPeriodForeground.SelectedColor = System.Drawing.Color.Empty;
            this.csPeriodForeground.Size = new System.Drawing.Size(112, 39);
            this.csPeriodForeground.TabIndex = 0;
            //
            //csBackground
            //
            this.csBackground.BackColor = System.Drawing.Color.Transparent;
            this.csBackground.ChangeButtonText = "Change";
            this.csBackground.ColorLabel = "Background:";
            this.csBackground.Location = new System.Drawing.Point(0, 0);
            this.csBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csBackground.Name = "csBackground";
            this.csBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csBackground.Size = new System.Drawing.Size(86, 39);
            this.csBackground.TabIndex = 0;
            //
            //csDownAndDistanceBackground
            //
            this.csDownAndDistanceBackground.BackColor = System.Drawing.Color.Transparent;
            this.csDownAndDistanceBackground.ChangeButtonText = "Change";
            this.csDownAndDistanceBackground.ColorLabel = "Down and distance background:";
            this.csDownAndDistanceBackground.Location = new System.Drawing.Point(211, 0);
            this.csDownAndDistanceBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csDownAndDistanceBackground.Name = "csDownAndDistanceBackground";
            this.csDownAndDistanceBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csDownAndDistanceBackground.Size = new System.Drawing.Size(191, 39);
            this.csDownAndDistanceBackground.TabIndex = 1;
            //
            //csDownAndDistanceForeground
            //
            this.csDownAndDistanceForeground.BackColor = System.Drawing.Color.Transparent;
            this.csDownAndDistanceForeground.ChangeButtonText = "Change";
            this.csDownAndDistanceForeground.ColorLabel = "Down and distance foreground:";
            this.csDownAndDistanceForeground.Location = new System.Drawing.Point(0, 0);
            this.csDownAndDistanceForeground.Margin = new System.Windows.Forms.Padding(0);
            this.csDownAndDistanceForeground.Name = "csDownAndDistanceForeground";
            this.csDownAndDistanceForeground.SelectedColor = System.Drawing.Color.Empty;
            this.csDownAndDistanceForeground.Size = new System.Drawing.Size(185, 39);
            this.csDownAndDistanceForeground.TabIndex = 0;
            //
            //tlpMain
            //
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.tlpTeams, 0, 1);
            this.tlpMain.Controls.Add(this.btnResetColors, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(882, 555);
            this.tlpMain.TabIndex = 0;
            //
            //flpTop
            //
            this.flpTop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flpTop.AutoSize = true;
            this.flpTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpTop.Controls.Add(this.pnlBackgroundChromaKeyBackground);
            this.flpTop.Controls.Add(this.pnlTime);
            this.flpTop.Controls.Add(this.pnlPeriod);
            this.flpTop.Controls.Add(this.pnlShotClock);
            this.flpTop.Controls.Add(this.pnlDownAndDistance);
            this.flpTop.Controls.Add(this.pnlSetsWon);
            this.flpTop.Controls.Add(this.pnlSeparatorsTitle);
            this.flpTop.Location = new System.Drawing.Point(0, 20);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.flpTop.MaximumSize = new System.Drawing.Size(1000, 9999);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(882, 252);
            this.flpTop.TabIndex = 0;
            //
            //pnlBackgroundChromaKeyBackground
            //
            this.pnlBackgroundChromaKeyBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackgroundChromaKeyBackground.Controls.Add(this.csBackground);
            this.pnlBackgroundChromaKeyBackground.Controls.Add(this.csChromaKeyBackground);
            this.pnlBackgroundChromaKeyBackground.Location = new System.Drawing.Point(20, 0);
            this.pnlBackgroundChromaKeyBackground.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlBackgroundChromaKeyBackground.Name = "pnlBackgroundChromaKeyBackground";
            this.pnlBackgroundChromaKeyBackground.Size = new System.Drawing.Size(401, 39);
            this.pnlBackgroundChromaKeyBackground.TabIndex = 0;
            //
            //pnlTime
            //
            this.pnlTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTime.Controls.Add(this.csTimeForeground);
            this.pnlTime.Controls.Add(this.csTimeBackground);
            this.pnlTime.Location = new System.Drawing.Point(461, 0);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(401, 39);
            this.pnlTime.TabIndex = 1;
            //
            //pnlPeriod
            //
            this.pnlPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPeriod.Controls.Add(this.csPeriodForeground);
            this.pnlPeriod.Controls.Add(this.csPeriodBackground);
            this.pnlPeriod.Location = new System.Drawing.Point(20, 63);
            this.pnlPeriod.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlPeriod.Name = "pnlPeriod";
            this.pnlPeriod.Size = new System.Drawing.Size(401, 39);
            this.pnlPeriod.TabIndex = 2;
            //
            //pnlShotClock
            //
            this.pnlShotClock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlShotClock.Controls.Add(this.csShotClockForeground);
            this.pnlShotClock.Controls.Add(this.csShotClockBackground);
            this.pnlShotClock.Location = new System.Drawing.Point(461, 63);
            this.pnlShotClock.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlShotClock.Name = "pnlShotClock";
            this.pnlShotClock.Size = new System.Drawing.Size(401, 39);
            this.pnlShotClock.TabIndex = 3;
            //
            //pnlDownAndDistance
            //
            this.pnlDownAndDistance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDownAndDistance.Controls.Add(this.csDownAndDistanceBackground);
            this.pnlDownAndDistance.Controls.Add(this.csDownAndDistanceForeground);
            this.pnlDownAndDistance.Location = new System.Drawing.Point(20, 126);
            this.pnlDownAndDistance.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlDownAndDistance.Name = "pnlDownAndDistance";
            this.pnlDownAndDistance.Size = new System.Drawing.Size(401, 39);
            this.pnlDownAndDistance.TabIndex = 4;
            //
            //pnlSetsWon
            //
            this.pnlSetsWon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSetsWon.Controls.Add(this.csSetsWonBackground);
            this.pnlSetsWon.Controls.Add(this.csSetsWonForeground);
            this.pnlSetsWon.Location = new System.Drawing.Point(461, 126);
            this.pnlSetsWon.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlSetsWon.Name = "pnlSetsWon";
            this.pnlSetsWon.Size = new System.Drawing.Size(401, 39);
            this.pnlSetsWon.TabIndex = 5;
            //
            //csSetsWonBackground
            //
            this.csSetsWonBackground.BackColor = System.Drawing.Color.Transparent;
            this.csSetsWonBackground.ChangeButtonText = "Change";
            this.csSetsWonBackground.ColorLabel = "Sets won background:";
            this.csSetsWonBackground.Location = new System.Drawing.Point(211, 0);
            this.csSetsWonBackground.Margin = new System.Windows.Forms.Padding(0);
            this.csSetsWonBackground.Name = "csSetsWonBackground";
            this.csSetsWonBackground.SelectedColor = System.Drawing.Color.Empty;
            this.csSetsWonBackground.Size = new System.Drawing.Size(134, 39);
            this.csSetsWonBackground.TabIndex = 1;
            //
            //csSetsWonForeground
            //
            this.csSetsWonForeground.BackColor = System.Drawing.Color.Transparent;
            this.csSetsWonForeground.ChangeButtonText = "Change";
            this.csSetsWonForeground.ColorLabel = "Sets won foreground:";
            this.csSetsWonForeground.Location = new System.Drawing.Point(0, 0);
            this.csSetsWonForeground.Margin = new System.Windows.Forms.Padding(0);
            this.csSetsWonForeground.Name = "csSetsWonForeground";
            this.csSetsWonForeground.SelectedColor = System.Drawing.Color.Empty;
            this.csSetsWonForeground.Size = new System.Drawing.Size(128, 39);
            this.csSetsWonForeground.TabIndex = 0;
            //
            //pnlSeparatorsTitle
            //
            this.pnlSeparatorsTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSeparatorsTitle.Controls.Add(this.csTitleForecolor);
            this.pnlSeparatorsTitle.Controls.Add(this.csSeparators);
            this.pnlSeparatorsTitle.Location = new System.Drawing.Point(20, 189);
            this.pnlSeparatorsTitle.Margin = new System.Windows.Forms.Padding(20, 0, 20, 24);
            this.pnlSeparatorsTitle.Name = "pnlSeparatorsTitle";
            this.pnlSeparatorsTitle.Size = new System.Drawing.Size(401, 39);
            this.pnlSeparatorsTitle.TabIndex = 6;
            //
            //tlpTeams
            //
            this.tlpTeams.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tlpTeams.AutoSize = true;
            this.tlpTeams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTeams.ColumnCount = 2;
            this.tlpTeams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeams.Controls.Add(this.gbTeam2, 1, 0);
            this.tlpTeams.Controls.Add(this.gbTeam1, 0, 0);
            this.tlpTeams.Location = new System.Drawing.Point(102, 272);
            this.tlpTeams.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTeams.Name = "tlpTeams";
            this.tlpTeams.RowCount = 1;
            this.tlpTeams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeams.Size = new System.Drawing.Size(678, 260);
            this.tlpTeams.TabIndex = 2;
            //
            //gbTeam2
            //
            this.gbTeam2.AutoSize = true;
            this.gbTeam2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTeam2.Controls.Add(this.tlpTeam2);
            this.gbTeam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.gbTeam2.Location = new System.Drawing.Point(359, 20);
            this.gbTeam2.Margin = new System.Windows.Forms.Padding(20);
            this.gbTeam2.Name = "gbTeam2";
            this.gbTeam2.Size = new System.Drawing.Size(299, 220);
            this.gbTeam2.TabIndex = 1;
            this.gbTeam2.TabStop = false;
            this.gbTeam2.Text = "TEAM 2 COLORS:";
            //
            //tlpTeam2
            //
            this.tlpTeam2.AutoSize = true;
            this.tlpTeam2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTeam2.ColumnCount = 2;
            this.tlpTeam2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeam2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeam2.Controls.Add(this.csTolUnlitColorVisitor, 1, 2);
            this.tlpTeam2.Controls.Add(this.csTolLitColorVisitor, 0, 2);
            this.tlpTeam2.Controls.Add(this.csScoreBackcolorVisitor, 1, 1);
            this.tlpTeam2.Controls.Add(this.csNameForecolorVisitor, 0, 0);
            this.tlpTeam2.Controls.Add(this.csScoreForecolorVisitor, 0, 1);
            this.tlpTeam2.Controls.Add(this.csNameBackcolorVisitor, 1, 0);
            this.tlpTeam2.Location = new System.Drawing.Point(19, 15);
            this.tlpTeam2.Margin = new System.Windows.Forms.Padding(0, 0, 19, 0);
            this.tlpTeam2.Name = "tlpTeam2";
            this.tlpTeam2.RowCount = 3;
            this.tlpTeam2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam2.Size = new System.Drawing.Size(258, 189);
            this.tlpTeam2.TabIndex = 0;
            //
            //csTolUnlitColorVisitor
            //
            this.csTolUnlitColorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csTolUnlitColorVisitor.ChangeButtonText = "Change";
            this.csTolUnlitColorVisitor.ColorLabel = "Time out unlit:";
            this.csTolUnlitColorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csTolUnlitColorVisitor.Location = new System.Drawing.Point(143, 143);
            this.csTolUnlitColorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csTolUnlitColorVisitor.Name = "csTolUnlitColorVisitor";
            this.csTolUnlitColorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csTolUnlitColorVisitor.Size = new System.Drawing.Size(88, 39);
            this.csTolUnlitColorVisitor.TabIndex = 5;
            //
            //csTolLitColorVisitor
            //
            this.csTolLitColorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csTolLitColorVisitor.ChangeButtonText = "Change";
            this.csTolLitColorVisitor.ColorLabel = "Time out lit:";
            this.csTolLitColorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csTolLitColorVisitor.Location = new System.Drawing.Point(0, 143);
            this.csTolLitColorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csTolLitColorVisitor.Name = "csTolLitColorVisitor";
            this.csTolLitColorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csTolLitColorVisitor.Size = new System.Drawing.Size(86, 39);
            this.csTolLitColorVisitor.TabIndex = 4;
            //
            //csScoreBackcolorVisitor
            //
            this.csScoreBackcolorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csScoreBackcolorVisitor.ChangeButtonText = "Change";
            this.csScoreBackcolorVisitor.ColorLabel = "Score background:";
            this.csScoreBackcolorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csScoreBackcolorVisitor.Location = new System.Drawing.Point(143, 80);
            this.csScoreBackcolorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csScoreBackcolorVisitor.Name = "csScoreBackcolorVisitor";
            this.csScoreBackcolorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csScoreBackcolorVisitor.Size = new System.Drawing.Size(115, 39);
            this.csScoreBackcolorVisitor.TabIndex = 3;
            //
            //csNameForecolorVisitor
            //
            this.csNameForecolorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csNameForecolorVisitor.ChangeButtonText = "Change";
            this.csNameForecolorVisitor.ColorLabel = "Name foreground:";
            this.csNameForecolorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csNameForecolorVisitor.Location = new System.Drawing.Point(0, 17);
            this.csNameForecolorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csNameForecolorVisitor.Name = "csNameForecolorVisitor";
            this.csNameForecolorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csNameForecolorVisitor.Size = new System.Drawing.Size(108, 39);
            this.csNameForecolorVisitor.TabIndex = 0;
            //
            //csScoreForecolorVisitor
            //
            this.csScoreForecolorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csScoreForecolorVisitor.ChangeButtonText = "Change";
            this.csScoreForecolorVisitor.ColorLabel = "Score foreground:";
            this.csScoreForecolorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csScoreForecolorVisitor.Location = new System.Drawing.Point(0, 80);
            this.csScoreForecolorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csScoreForecolorVisitor.Name = "csScoreForecolorVisitor";
            this.csScoreForecolorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csScoreForecolorVisitor.Size = new System.Drawing.Size(109, 39);
            this.csScoreForecolorVisitor.TabIndex = 2;
            //
            //csNameBackcolorVisitor
            //
            this.csNameBackcolorVisitor.BackColor = System.Drawing.Color.Transparent;
            this.csNameBackcolorVisitor.ChangeButtonText = "Change";
            this.csNameBackcolorVisitor.ColorLabel = "Name background:";
            this.csNameBackcolorVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csNameBackcolorVisitor.Location = new System.Drawing.Point(143, 17);
            this.csNameBackcolorVisitor.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csNameBackcolorVisitor.Name = "csNameBackcolorVisitor";
            this.csNameBackcolorVisitor.SelectedColor = System.Drawing.Color.Empty;
            this.csNameBackcolorVisitor.Size = new System.Drawing.Size(114, 39);
            this.csNameBackcolorVisitor.TabIndex = 1;
            //
            //gbTeam1
            //
            this.gbTeam1.AutoSize = true;
            this.gbTeam1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTeam1.Controls.Add(this.tlpTeam1);
            this.gbTeam1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.gbTeam1.Location = new System.Drawing.Point(20, 20);
            this.gbTeam1.Margin = new System.Windows.Forms.Padding(20);
            this.gbTeam1.Name = "gbTeam1";
            this.gbTeam1.Size = new System.Drawing.Size(299, 220);
            this.gbTeam1.TabIndex = 0;
            this.gbTeam1.TabStop = false;
            this.gbTeam1.Text = "TEAM 1 COLORS:";
            //
            //tlpTeam1
            //
            this.tlpTeam1.AutoSize = true;
            this.tlpTeam1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTeam1.ColumnCount = 2;
            this.tlpTeam1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeam1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTeam1.Controls.Add(this.csTolUnlitColorHome, 1, 2);
            this.tlpTeam1.Controls.Add(this.csNameForecolorHome, 0, 0);
            this.tlpTeam1.Controls.Add(this.csTolLitColorHome, 0, 2);
            this.tlpTeam1.Controls.Add(this.csNameBackcolorHome, 1, 0);
            this.tlpTeam1.Controls.Add(this.csScoreBackcolorHome, 1, 1);
            this.tlpTeam1.Controls.Add(this.csScoreForecolorHome, 0, 1);
            this.tlpTeam1.Location = new System.Drawing.Point(19, 15);
            this.tlpTeam1.Margin = new System.Windows.Forms.Padding(0, 0, 19, 0);
            this.tlpTeam1.Name = "tlpTeam1";
            this.tlpTeam1.RowCount = 3;
            this.tlpTeam1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTeam1.Size = new System.Drawing.Size(258, 189);
            this.tlpTeam1.TabIndex = 0;
            //
            //csTolUnlitColorHome
            //
            this.csTolUnlitColorHome.BackColor = System.Drawing.Color.Transparent;
            this.csTolUnlitColorHome.ChangeButtonText = "Change";
            this.csTolUnlitColorHome.ColorLabel = "Time out unlit:";
            this.csTolUnlitColorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csTolUnlitColorHome.Location = new System.Drawing.Point(143, 143);
            this.csTolUnlitColorHome.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csTolUnlitColorHome.Name = "csTolUnlitColorHome";
            this.csTolUnlitColorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csTolUnlitColorHome.Size = new System.Drawing.Size(88, 39);
            this.csTolUnlitColorHome.TabIndex = 5;
            //
            //csNameForecolorHome
            //
            this.csNameForecolorHome.BackColor = System.Drawing.Color.Transparent;
            this.csNameForecolorHome.ChangeButtonText = "Change";
            this.csNameForecolorHome.ColorLabel = "Name foreground:";
            this.csNameForecolorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csNameForecolorHome.Location = new System.Drawing.Point(0, 17);
            this.csNameForecolorHome.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csNameForecolorHome.Name = "csNameForecolorHome";
            this.csNameForecolorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csNameForecolorHome.Size = new System.Drawing.Size(108, 39);
            this.csNameForecolorHome.TabIndex = 0;
            //
            //csTolLitColorHome
            //
            this.csTolLitColorHome.BackColor = System.Drawing.Color.Transparent;
            this.csTolLitColorHome.ChangeButtonText = "Change";
            this.csTolLitColorHome.ColorLabel = "Time out lit:";
            this.csTolLitColorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csTolLitColorHome.Location = new System.Drawing.Point(0, 143);
            this.csTolLitColorHome.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csTolLitColorHome.Name = "csTolLitColorHome";
            this.csTolLitColorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csTolLitColorHome.Size = new System.Drawing.Size(86, 39);
            this.csTolLitColorHome.TabIndex = 4;
            //
            //csNameBackcolorHome
            //
            this.csNameBackcolorHome.BackColor = System.Drawing.Color.Transparent;
            this.csNameBackcolorHome.ChangeButtonText = "Change";
            this.csNameBackcolorHome.ColorLabel = "Name background:";
            this.csNameBackcolorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csNameBackcolorHome.Location = new System.Drawing.Point(143, 17);
            this.csNameBackcolorHome.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csNameBackcolorHome.Name = "csNameBackcolorHome";
            this.csNameBackcolorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csNameBackcolorHome.Size = new System.Drawing.Size(114, 39);
            this.csNameBackcolorHome.TabIndex = 1;
            //
            //csScoreBackcolorHome
            //
            this.csScoreBackcolorHome.BackColor = System.Drawing.Color.Transparent;
            this.csScoreBackcolorHome.ChangeButtonText = "Change";
            this.csScoreBackcolorHome.ColorLabel = "Score background:";
            this.csScoreBackcolorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csScoreBackcolorHome.Location = new System.Drawing.Point(143, 80);
            this.csScoreBackcolorHome.Margin = new System.Windows.Forms.Padding(0, 17, 0, 7);
            this.csScoreBackcolorHome.Name = "csScoreBackcolorHome";
            this.csScoreBackcolorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csScoreBackcolorHome.Size = new System.Drawing.Size(115, 39);
            this.csScoreBackcolorHome.TabIndex = 3;
            //
            //csScoreForecolorHome
            //
            this.csScoreForecolorHome.BackColor = System.Drawing.Color.Transparent;
            this.csScoreForecolorHome.ChangeButtonText = "Change";
            this.csScoreForecolorHome.ColorLabel = "Score foreground:";
            this.csScoreForecolorHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.csScoreForecolorHome.Location = new System.Drawing.Point(0, 80);
            this.csScoreForecolorHome.Margin = new System.Windows.Forms.Padding(0, 17, 34, 7);
            this.csScoreForecolorHome.Name = "csScoreForecolorHome";
            this.csScoreForecolorHome.SelectedColor = System.Drawing.Color.Empty;
            this.csScoreForecolorHome.Size = new System.Drawing.Size(109, 39);
            this.csScoreForecolorHome.TabIndex = 2;
            //
            //btnResetColors
            //
            this.btnResetColors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnResetColors.Location = new System.Drawing.Point(697, 532);
            this.btnResetColors.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnResetColors.Name = "btnResetColors";
            this.btnResetColors.Size = new System.Drawing.Size(165, 23);
            this.btnResetColors.TabIndex = 3;
            this.btnResetColors.Text = "Reset Score Banner Colors";
            this.btnResetColors.UseVisualStyleBackColor = true;
            //
            //ColorSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "ColorSettings";
            this.Size = new System.Drawing.Size(882, 555);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.pnlBackgroundChromaKeyBackground.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlPeriod.ResumeLayout(false);
            this.pnlShotClock.ResumeLayout(false);
            this.pnlDownAndDistance.ResumeLayout(false);
            this.pnlSetsWon.ResumeLayout(false);
            this.pnlSeparatorsTitle.ResumeLayout(false);
            this.tlpTeams.ResumeLayout(false);
            this.tlpTeams.PerformLayout();
            this.gbTeam2.ResumeLayout(false);
            this.gbTeam2.PerformLayout();
            this.tlpTeam2.ResumeLayout(false);
            this.gbTeam1.ResumeLayout(false);
            this.gbTeam1.PerformLayout();
            this.tlpTeam1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual GALRARIX.Options.ColorSelect csShotClockBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csShotClockBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csShotClockBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csShotClockBackground;

        internal virtual GALRARIX.Options.ColorSelect csShotClockForeground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csShotClockForeground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csShotClockForeground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csShotClockForeground;

        internal virtual GALRARIX.Options.ColorSelect csChromaKeyBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csChromaKeyBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csChromaKeyBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csChromaKeyBackground;

        internal virtual GALRARIX.Options.ColorSelect csTimeBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTimeBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTimeBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTimeBackground;

        internal virtual GALRARIX.Options.ColorSelect csPeriodBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csPeriodBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csPeriodBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csPeriodBackground;

        internal virtual GALRARIX.Options.ColorSelect csSeparators
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csSeparators;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csSeparators = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csSeparators;

        internal virtual GALRARIX.Options.ColorSelect csTitleForecolor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTitleForecolor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTitleForecolor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTitleForecolor;

        internal virtual GALRARIX.Options.ColorSelect csTimeForeground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTimeForeground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTimeForeground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTimeForeground;

        internal virtual GALRARIX.Options.ColorSelect csPeriodForeground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csPeriodForeground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csPeriodForeground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csPeriodForeground;

        internal virtual GALRARIX.Options.ColorSelect csBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csBackground;

        internal virtual GALRARIX.Options.ColorSelect csDownAndDistanceBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csDownAndDistanceBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csDownAndDistanceBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csDownAndDistanceBackground;

        internal virtual GALRARIX.Options.ColorSelect csDownAndDistanceForeground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csDownAndDistanceForeground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csDownAndDistanceForeground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csDownAndDistanceForeground;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpMain
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tlpMain;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpMain = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpMain;

        internal virtual System.Windows.Forms.FlowLayoutPanel flpTop
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _flpTop;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _flpTop = value;
            }
        }

        private System.Windows.Forms.FlowLayoutPanel _flpTop;

        internal virtual System.Windows.Forms.Panel pnlBackgroundChromaKeyBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlBackgroundChromaKeyBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlBackgroundChromaKeyBackground = value;
            }
        }

        private System.Windows.Forms.Panel _pnlBackgroundChromaKeyBackground;

        internal virtual System.Windows.Forms.Panel pnlTime
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlTime;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlTime = value;
            }
        }

        private System.Windows.Forms.Panel _pnlTime;

        internal virtual System.Windows.Forms.Panel pnlPeriod
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlPeriod;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlPeriod = value;
            }
        }

        private System.Windows.Forms.Panel _pnlPeriod;

        internal virtual System.Windows.Forms.Panel pnlShotClock
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlShotClock;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlShotClock = value;
            }
        }

        private System.Windows.Forms.Panel _pnlShotClock;

        internal virtual System.Windows.Forms.Panel pnlDownAndDistance
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlDownAndDistance;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlDownAndDistance = value;
            }
        }

        private System.Windows.Forms.Panel _pnlDownAndDistance;

        internal virtual System.Windows.Forms.Panel pnlSeparatorsTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlSeparatorsTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlSeparatorsTitle = value;
            }
        }

        private System.Windows.Forms.Panel _pnlSeparatorsTitle;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpTeams
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tlpTeams;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpTeams = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpTeams;

        internal virtual System.Windows.Forms.GroupBox gbTeam2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gbTeam2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _gbTeam2 = value;
            }
        }

        private System.Windows.Forms.GroupBox _gbTeam2;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpTeam2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tlpTeam2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpTeam2 = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpTeam2;

        internal virtual GALRARIX.Options.ColorSelect csTolUnlitColorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTolUnlitColorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTolUnlitColorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTolUnlitColorVisitor;

        internal virtual GALRARIX.Options.ColorSelect csTolLitColorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTolLitColorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTolLitColorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTolLitColorVisitor;

        internal virtual GALRARIX.Options.ColorSelect csScoreBackcolorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csScoreBackcolorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csScoreBackcolorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csScoreBackcolorVisitor;

        internal virtual GALRARIX.Options.ColorSelect csNameForecolorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csNameForecolorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csNameForecolorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csNameForecolorVisitor;

        internal virtual GALRARIX.Options.ColorSelect csScoreForecolorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csScoreForecolorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csScoreForecolorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csScoreForecolorVisitor;

        internal virtual GALRARIX.Options.ColorSelect csNameBackcolorVisitor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csNameBackcolorVisitor;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csNameBackcolorVisitor = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csNameBackcolorVisitor;

        internal virtual System.Windows.Forms.GroupBox gbTeam1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gbTeam1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _gbTeam1 = value;
            }
        }

        private System.Windows.Forms.GroupBox _gbTeam1;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpTeam1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tlpTeam1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpTeam1 = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpTeam1;

        internal virtual GALRARIX.Options.ColorSelect csTolUnlitColorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTolUnlitColorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTolUnlitColorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTolUnlitColorHome;

        internal virtual GALRARIX.Options.ColorSelect csNameForecolorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csNameForecolorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csNameForecolorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csNameForecolorHome;

        internal virtual GALRARIX.Options.ColorSelect csTolLitColorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csTolLitColorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csTolLitColorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csTolLitColorHome;

        internal virtual GALRARIX.Options.ColorSelect csNameBackcolorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csNameBackcolorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csNameBackcolorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csNameBackcolorHome;

        internal virtual GALRARIX.Options.ColorSelect csScoreBackcolorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csScoreBackcolorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csScoreBackcolorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csScoreBackcolorHome;

        internal virtual GALRARIX.Options.ColorSelect csScoreForecolorHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csScoreForecolorHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csScoreForecolorHome = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csScoreForecolorHome;

        internal virtual System.Windows.Forms.Button btnResetColors
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnResetColors;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = btnResetColors_Click;
                if (_btnResetColors is not null)
                {
                    _btnResetColors.Click -= handler;
                }

                _btnResetColors = value;
                if (_btnResetColors is not null)
                {
                    _btnResetColors.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _btnResetColors;

        internal virtual System.Windows.Forms.Panel pnlSetsWon
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlSetsWon;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlSetsWon = value;
            }
        }

        private System.Windows.Forms.Panel _pnlSetsWon;

        internal virtual GALRARIX.Options.ColorSelect csSetsWonBackground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csSetsWonBackground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csSetsWonBackground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csSetsWonBackground;

        internal virtual GALRARIX.Options.ColorSelect csSetsWonForeground
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _csSetsWonForeground;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _csSetsWonForeground = value;
            }
        }

        private GALRARIX.Options.ColorSelect _csSetsWonForeground;
    }
}
