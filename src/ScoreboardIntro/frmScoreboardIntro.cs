using GALRARIX.Common;
using GALRARIX.NetworkScoreboard;
using GALRARIX.OptionsModular;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.ScoreboardIntro
{
    class frmScoreboardIntro : Form
    {
        /// <summary>
        /// Invoked from OnFormClosed with the close reason; when null, nothing is told how the
        /// intro ended.
        /// </summary>
        public ScoreboardIntro.IntroClosedDelegate ClosedCallback;

        public string ScoreboardName = "";
        public Image ScoreboardLogo = null;
        public Version Version = null;
        public string Copyright = "";

        //Settings
        public ProfileScreenTypeGroupList ProfileScreenTypeGroups;
        /// <summary>
        /// When null, the Show Help button on the tips page is hidden and its click returns without
        /// doing anything.
        /// </summary>
        public ScoreboardIntro.ShowHelpDelegate ShowHelpCallback;
        /// <summary>
        /// Holds the inverse of the check box: it is read into the box on load and written back
        /// from it on close. When null, neither happens.
        /// </summary>
        public BooleanOption ShowIntroScreenAtStartup;

        //Steps.
        private IntroStep[] IntroSteps;

        //Privates.
        private ScoreboardIntro.IntroCloseReasonEnum m_lCloseReason = ScoreboardIntro.IntroCloseReasonEnum.Exit;
        /// <summary>
        /// Starts at 0 so the constructor's assignment of 1 differs from it; the setter then does
        /// not return early, and ShowStep sets the first panel and the button states.
        /// </summary>
        private int m_iCurrentStep = 0;

        #region Form Handling

        public frmScoreboardIntro()
        {
            InitializeComponent();

            // Must run before CurrentStep is set, since StepValid and ShowStep both read
            // IntroSteps.
            SetupSteps();
            this.CurrentStep = 1;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        internal Label lblScoreboardName;
        internal PictureBox picScoreboardLogo;
        internal Label lblVersion;
        internal Label lblCopyright;
        internal Button btnNext;
        internal Button btnUseScoreboard;
        internal Label lblMessage1;
        internal PanelStack psMain;
        internal PanelStackPanel pspMainSplash;
        internal PanelStackPanel pspMainDisplaySetUp;
        internal PanelStackPanel pspMainScreenSetUp;
        internal PanelStackPanel pspMainTips;
        internal PanelStackPanel pspMainFinal;
        internal Button btnPrevious;
        internal Label lblDisplayTitle;
        internal LinkLabel lblDisplayLinkScreenSetup;
        internal Label lblDisplayContent1;
        internal Label lblScreenMessage1;
        internal Label lblScreenTitle;
        internal Panel pnlScreenMessage1;
        internal TableLayoutPanel tlpScreenMessage1;
        internal Label lblTipsTitle;
        internal Label lblTipsMessage1;
        internal Label lblTipsMessage2;
        internal Label lblFinalTitle;
        internal Label lblFinalContent1;
        internal Button btnTipsHelp;
        internal CheckBox chkDontShowNextTime;
        internal Button btnExit;
        internal TableLayoutPanel TableLayoutPanel1;

        /// <summary>
        /// Builds the five step panels inside psMain, the bottom buttons and the check box, and
        /// wires their click handlers. The panel order in psMain.Panels matches the order in
        /// IntroSteps.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmScoreboardIntro));
            this.btnNext = new Button();
            this.btnUseScoreboard = new Button();
            this.btnPrevious = new Button();
            this.psMain = new PanelStack();
            this.pspMainSplash = new PanelStackPanel();
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.lblScoreboardName = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.picScoreboardLogo = new PictureBox();
            this.lblMessage1 = new Label();
            this.pspMainDisplaySetUp = new PanelStackPanel();
            this.lblDisplayContent1 = new Label();
            this.lblDisplayLinkScreenSetup = new LinkLabel();
            this.lblDisplayTitle = new Label();
            this.pspMainScreenSetUp = new PanelStackPanel();
            this.pnlScreenMessage1 = new Panel();
            this.tlpScreenMessage1 = new TableLayoutPanel();
            this.lblScreenMessage1 = new Label();
            this.lblScreenTitle = new Label();
            this.pspMainTips = new PanelStackPanel();
            this.btnTipsHelp = new Button();
            this.lblTipsMessage2 = new Label();
            this.lblTipsMessage1 = new Label();
            this.lblTipsTitle = new Label();
            this.pspMainFinal = new PanelStackPanel();
            this.lblFinalContent1 = new Label();
            this.lblFinalTitle = new Label();
            this.chkDontShowNextTime = new CheckBox();
            this.btnExit = new Button();
            this.psMain.SuspendLayout();
            this.pspMainSplash.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.picScoreboardLogo).BeginInit();
            this.pspMainDisplaySetUp.SuspendLayout();
            this.pspMainScreenSetUp.SuspendLayout();
            this.pnlScreenMessage1.SuspendLayout();
            this.tlpScreenMessage1.SuspendLayout();
            this.pspMainTips.SuspendLayout();
            this.pspMainFinal.SuspendLayout();
            this.SuspendLayout();
            //
            // btnNext
            //
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnNext.Location = new Point(358, 356);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(175, 36);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "View Tutorial";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            //
            // btnUseScoreboard
            //
            this.btnUseScoreboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUseScoreboard.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnUseScoreboard.Location = new Point(539, 356);
            this.btnUseScoreboard.Name = "btnUseScoreboard";
            this.btnUseScoreboard.Size = new Size(208, 36);
            this.btnUseScoreboard.TabIndex = 0;
            this.btnUseScoreboard.Text = "Start Scoreboard";
            this.btnUseScoreboard.UseVisualStyleBackColor = true;
            this.btnUseScoreboard.Click += new EventHandler(this.btnUseScoreboard_Click);
            //
            // btnPrevious
            //
            this.btnPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnPrevious.Location = new Point(222, 356);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(130, 36);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            //
            // psMain
            //
            this.psMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.psMain.BackColor = Color.Transparent;
            this.psMain.BorderStyle = BorderStyle.FixedSingle;
            this.psMain.Controls.Add(this.pspMainSplash);
            this.psMain.Controls.Add(this.pspMainDisplaySetUp);
            this.psMain.Controls.Add(this.pspMainScreenSetUp);
            this.psMain.Controls.Add(this.pspMainTips);
            this.psMain.Controls.Add(this.pspMainFinal);
            this.psMain.CurrentPanel = this.pspMainSplash;
            this.psMain.Location = new Point(12, 12);
            this.psMain.Name = "psMain";
            this.psMain.Panels = new PanelStackPanel[]
            {
                this.pspMainSplash,
                this.pspMainDisplaySetUp,
                this.pspMainScreenSetUp,
                this.pspMainTips,
                this.pspMainFinal
            };
            this.psMain.Size = new Size(735, 299);
            this.psMain.TabIndex = 5;
            //
            // pspMainSplash
            //
            this.pspMainSplash.BackColor = Color.Transparent;
            this.pspMainSplash.Controls.Add(this.TableLayoutPanel1);
            this.pspMainSplash.Controls.Add(this.picScoreboardLogo);
            this.pspMainSplash.Controls.Add(this.lblMessage1);
            this.pspMainSplash.Dock = DockStyle.Fill;
            this.pspMainSplash.DoubleBuffered = false;
            this.pspMainSplash.Location = new Point(0, 0);
            this.pspMainSplash.Name = "pspMainSplash";
            this.pspMainSplash.Size = new Size(733, 297);
            this.pspMainSplash.TabIndex = 0;
            //
            // TableLayoutPanel1
            //
            this.TableLayoutPanel1.AutoSize = true;
            this.TableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanel1.ColumnCount = 1;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.TableLayoutPanel1.Controls.Add(this.lblScoreboardName, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.lblVersion, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.lblCopyright, 0, 2);
            this.TableLayoutPanel1.Location = new Point(174, 20);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 3;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.TableLayoutPanel1.Size = new Size(252, 79);
            this.TableLayoutPanel1.TabIndex = 7;
            //
            // lblScoreboardName
            //
            this.lblScoreboardName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblScoreboardName.AutoSize = true;
            this.lblScoreboardName.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblScoreboardName.Location = new Point(0, 0);
            this.lblScoreboardName.Margin = new Padding(0, 0, 0, 2);
            this.lblScoreboardName.MaximumSize = new Size(539, 1000);
            this.lblScoreboardName.Name = "lblScoreboardName";
            this.lblScoreboardName.Size = new Size(252, 37);
            this.lblScoreboardName.TabIndex = 0;
            this.lblScoreboardName.Text = "Scoreboard Title";
            this.lblScoreboardName.UseMnemonic = false;
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblVersion.Location = new Point(35, 41);
            this.lblVersion.Margin = new Padding(35, 2, 0, 2);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(84, 16);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version 3.0.0";
            this.lblVersion.UseMnemonic = false;
            //
            // lblCopyright
            //
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblCopyright.Location = new Point(35, 61);
            this.lblCopyright.Margin = new Padding(35, 2, 0, 2);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(210, 16);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "Copyright © Fieldhouse Software 2018";
            this.lblCopyright.UseMnemonic = false;
            //
            // picScoreboardLogo
            //
            this.picScoreboardLogo.Location = new Point(20, 20);
            this.picScoreboardLogo.Name = "picScoreboardLogo";
            this.picScoreboardLogo.Size = new Size(120, 120);
            this.picScoreboardLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picScoreboardLogo.TabIndex = 1;
            this.picScoreboardLogo.TabStop = false;
            //
            // lblMessage1
            //
            this.lblMessage1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage1.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblMessage1.Location = new Point(180, 214);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new Size(533, 47);
            this.lblMessage1.TabIndex = 6;
            this.lblMessage1.Text = "Learn how to use the scoreboard by viewing the tutorial.";
            this.lblMessage1.TextAlign = ContentAlignment.BottomLeft;
            //
            // pspMainDisplaySetUp
            //
            this.pspMainDisplaySetUp.BackColor = Color.Transparent;
            this.pspMainDisplaySetUp.Controls.Add(this.lblDisplayContent1);
            this.pspMainDisplaySetUp.Controls.Add(this.lblDisplayLinkScreenSetup);
            this.pspMainDisplaySetUp.Controls.Add(this.lblDisplayTitle);
            this.pspMainDisplaySetUp.Dock = DockStyle.Fill;
            this.pspMainDisplaySetUp.DoubleBuffered = false;
            this.pspMainDisplaySetUp.Location = new Point(0, 0);
            this.pspMainDisplaySetUp.Name = "pspMainDisplaySetUp";
            this.pspMainDisplaySetUp.Size = new Size(733, 297);
            this.pspMainDisplaySetUp.TabIndex = 1;
            //
            // lblDisplayContent1
            //
            this.lblDisplayContent1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblDisplayContent1.Location = new Point(45, 81);
            this.lblDisplayContent1.Name = "lblDisplayContent1";
            this.lblDisplayContent1.Size = new Size(643, 108);
            this.lblDisplayContent1.TabIndex = 3;
            this.lblDisplayContent1.Text = resources.GetString("lblDisplayContent1.Text");
            this.lblDisplayContent1.UseMnemonic = false;
            //
            // lblDisplayLinkScreenSetup
            //
            this.lblDisplayLinkScreenSetup.AutoSize = true;
            this.lblDisplayLinkScreenSetup.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblDisplayLinkScreenSetup.LinkArea = new LinkArea(17, 24);
            this.lblDisplayLinkScreenSetup.Location = new Point(45, 207);
            this.lblDisplayLinkScreenSetup.Name = "lblDisplayLinkScreenSetup";
            this.lblDisplayLinkScreenSetup.Size = new Size(253, 20);
            this.lblDisplayLinkScreenSetup.TabIndex = 2;
            this.lblDisplayLinkScreenSetup.TabStop = true;
            this.lblDisplayLinkScreenSetup.Text = "Learn more about setting up your displays";
            this.lblDisplayLinkScreenSetup.UseCompatibleTextRendering = true;
            this.lblDisplayLinkScreenSetup.UseMnemonic = false;
            this.lblDisplayLinkScreenSetup.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblDisplayLinkScreenSetup_LinkClicked);
            //
            // lblDisplayTitle
            //
            this.lblDisplayTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDisplayTitle.AutoSize = true;
            this.lblDisplayTitle.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblDisplayTitle.Location = new Point(180, 20);
            this.lblDisplayTitle.Name = "lblDisplayTitle";
            this.lblDisplayTitle.Size = new Size(373, 37);
            this.lblDisplayTitle.TabIndex = 1;
            this.lblDisplayTitle.Text = "Setting Up Your Displays";
            this.lblDisplayTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDisplayTitle.UseMnemonic = false;
            //
            // pspMainScreenSetUp
            //
            this.pspMainScreenSetUp.BackColor = Color.Transparent;
            this.pspMainScreenSetUp.Controls.Add(this.pnlScreenMessage1);
            this.pspMainScreenSetUp.Controls.Add(this.lblScreenTitle);
            this.pspMainScreenSetUp.Dock = DockStyle.Fill;
            this.pspMainScreenSetUp.DoubleBuffered = false;
            this.pspMainScreenSetUp.Location = new Point(0, 0);
            this.pspMainScreenSetUp.Name = "pspMainScreenSetUp";
            this.pspMainScreenSetUp.Size = new Size(733, 297);
            this.pspMainScreenSetUp.TabIndex = 2;
            //
            // pnlScreenMessage1
            //
            this.pnlScreenMessage1.AutoScroll = true;
            this.pnlScreenMessage1.Controls.Add(this.tlpScreenMessage1);
            this.pnlScreenMessage1.Location = new Point(45, 81);
            this.pnlScreenMessage1.Name = "pnlScreenMessage1";
            this.pnlScreenMessage1.Size = new Size(643, 196);
            this.pnlScreenMessage1.TabIndex = 7;
            //
            // tlpScreenMessage1
            //
            this.tlpScreenMessage1.AutoSize = true;
            this.tlpScreenMessage1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpScreenMessage1.ColumnCount = 1;
            this.tlpScreenMessage1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpScreenMessage1.Controls.Add(this.lblScreenMessage1, 0, 0);
            this.tlpScreenMessage1.Dock = DockStyle.Top;
            this.tlpScreenMessage1.Location = new Point(0, 0);
            this.tlpScreenMessage1.Name = "tlpScreenMessage1";
            this.tlpScreenMessage1.RowCount = 1;
            this.tlpScreenMessage1.RowStyles.Add(new RowStyle());
            this.tlpScreenMessage1.Size = new Size(643, 112);
            this.tlpScreenMessage1.TabIndex = 0;
            //
            // lblScreenMessage1
            //
            this.lblScreenMessage1.AutoSize = true;
            this.lblScreenMessage1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblScreenMessage1.Location = new Point(0, 0);
            this.lblScreenMessage1.Margin = new Padding(0);
            this.lblScreenMessage1.Name = "lblScreenMessage1";
            this.lblScreenMessage1.Size = new Size(634, 112);
            this.lblScreenMessage1.TabIndex = 6;
            this.lblScreenMessage1.Text = resources.GetString("lblScreenMessage1.Text");
            this.lblScreenMessage1.UseMnemonic = false;
            //
            // lblScreenTitle
            //
            this.lblScreenTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblScreenTitle.AutoSize = true;
            this.lblScreenTitle.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblScreenTitle.Location = new Point(180, 20);
            this.lblScreenTitle.Name = "lblScreenTitle";
            this.lblScreenTitle.Size = new Size(369, 37);
            this.lblScreenTitle.TabIndex = 4;
            this.lblScreenTitle.Text = "Setting Up Your Screens";
            this.lblScreenTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblScreenTitle.UseMnemonic = false;
            //
            // pspMainTips
            //
            this.pspMainTips.BackColor = Color.Transparent;
            this.pspMainTips.Controls.Add(this.btnTipsHelp);
            this.pspMainTips.Controls.Add(this.lblTipsMessage2);
            this.pspMainTips.Controls.Add(this.lblTipsMessage1);
            this.pspMainTips.Controls.Add(this.lblTipsTitle);
            this.pspMainTips.Dock = DockStyle.Fill;
            this.pspMainTips.DoubleBuffered = false;
            this.pspMainTips.Location = new Point(0, 0);
            this.pspMainTips.Name = "pspMainTips";
            this.pspMainTips.Size = new Size(733, 297);
            this.pspMainTips.TabIndex = 3;
            //
            // btnTipsHelp
            //
            this.btnTipsHelp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnTipsHelp.Location = new Point(103, 177);
            this.btnTipsHelp.Name = "btnTipsHelp";
            this.btnTipsHelp.Size = new Size(96, 25);
            this.btnTipsHelp.TabIndex = 8;
            this.btnTipsHelp.Text = "Show Help";
            this.btnTipsHelp.UseVisualStyleBackColor = true;
            this.btnTipsHelp.Click += new EventHandler(this.btnTipsHelp_Click);
            //
            // lblTipsMessage2
            //
            this.lblTipsMessage2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblTipsMessage2.Location = new Point(120, 99);
            this.lblTipsMessage2.Name = "lblTipsMessage2";
            this.lblTipsMessage2.Size = new Size(512, 100);
            this.lblTipsMessage2.TabIndex = 5;
            this.lblTipsMessage2.Text = "F1 - Show help from the scoreboard\r\nF2 - Open options from the scoreboard\r\nF11 - Switch the current scoreboard screen between full screen and a window";
            this.lblTipsMessage2.UseMnemonic = false;
            //
            // lblTipsMessage1
            //
            this.lblTipsMessage1.AutoSize = true;
            this.lblTipsMessage1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblTipsMessage1.Location = new Point(100, 81);
            this.lblTipsMessage1.Name = "lblTipsMessage1";
            this.lblTipsMessage1.Size = new Size(204, 16);
            this.lblTipsMessage1.TabIndex = 4;
            this.lblTipsMessage1.Text = "Important keys to remember:";
            this.lblTipsMessage1.UseMnemonic = false;
            //
            // lblTipsTitle
            //
            this.lblTipsTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTipsTitle.AutoSize = true;
            this.lblTipsTitle.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblTipsTitle.Location = new Point(252, 20);
            this.lblTipsTitle.Name = "lblTipsTitle";
            this.lblTipsTitle.Size = new Size(229, 37);
            this.lblTipsTitle.TabIndex = 2;
            this.lblTipsTitle.Text = "Additional Tips";
            this.lblTipsTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTipsTitle.UseMnemonic = false;
            //
            // pspMainFinal
            //
            this.pspMainFinal.BackColor = Color.Transparent;
            this.pspMainFinal.Controls.Add(this.lblFinalContent1);
            this.pspMainFinal.Controls.Add(this.lblFinalTitle);
            this.pspMainFinal.Dock = DockStyle.Fill;
            this.pspMainFinal.DoubleBuffered = false;
            this.pspMainFinal.Location = new Point(0, 0);
            this.pspMainFinal.Name = "pspMainFinal";
            this.pspMainFinal.Size = new Size(733, 297);
            this.pspMainFinal.TabIndex = 4;
            //
            // lblFinalContent1
            //
            this.lblFinalContent1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblFinalContent1.Location = new Point(45, 81);
            this.lblFinalContent1.Name = "lblFinalContent1";
            this.lblFinalContent1.Size = new Size(643, 138);
            this.lblFinalContent1.TabIndex = 4;
            this.lblFinalContent1.Text = resources.GetString("lblFinalContent1.Text");
            this.lblFinalContent1.UseMnemonic = false;
            //
            // lblFinalTitle
            //
            this.lblFinalTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblFinalTitle.AutoSize = true;
            this.lblFinalTitle.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblFinalTitle.Location = new Point(256, 20);
            this.lblFinalTitle.Name = "lblFinalTitle";
            this.lblFinalTitle.Size = new Size(220, 37);
            this.lblFinalTitle.TabIndex = 2;
            this.lblFinalTitle.Text = "Ready to Start";
            this.lblFinalTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblFinalTitle.UseMnemonic = false;
            //
            // chkDontShowNextTime
            //
            this.chkDontShowNextTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkDontShowNextTime.AutoSize = true;
            this.chkDontShowNextTime.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkDontShowNextTime.Location = new Point(12, 324);
            this.chkDontShowNextTime.Name = "chkDontShowNextTime";
            this.chkDontShowNextTime.Size = new Size(129, 20);
            this.chkDontShowNextTime.TabIndex = 4;
            this.chkDontShowNextTime.Text = "Don't show again";
            this.chkDontShowNextTime.UseVisualStyleBackColor = true;
            //
            // btnExit
            //
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExit.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnExit.Location = new Point(12, 356);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(92, 36);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            //
            // frmScoreboardIntro
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(759, 404);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkDontShowNextTime);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.psMain);
            this.Controls.Add(this.btnUseScoreboard);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmScoreboardIntro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scoreboard Intro";
            this.psMain.ResumeLayout(false);
            this.pspMainSplash.ResumeLayout(false);
            this.pspMainSplash.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.picScoreboardLogo).EndInit();
            this.pspMainDisplaySetUp.ResumeLayout(false);
            this.pspMainDisplaySetUp.PerformLayout();
            this.pspMainScreenSetUp.ResumeLayout(false);
            this.pspMainScreenSetUp.PerformLayout();
            this.pnlScreenMessage1.ResumeLayout(false);
            this.pnlScreenMessage1.PerformLayout();
            this.tlpScreenMessage1.ResumeLayout(false);
            this.tlpScreenMessage1.PerformLayout();
            this.pspMainTips.ResumeLayout(false);
            this.pspMainTips.PerformLayout();
            this.pspMainFinal.ResumeLayout(false);
            this.pspMainFinal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Setup Handling

        /// <summary>
        /// The array order is the step order. ShowStep reads entry step minus one, so step 1 is the
        /// splash page and step 5 is the final page.
        /// </summary>
        private void SetupSteps()
        {
            IntroSteps = new IntroStep[]
            {
                new IntroStep(pspMainSplash),
                new IntroStep(pspMainDisplaySetUp),
                new IntroStep(pspMainScreenSetUp),
                new IntroStep(pspMainTips),
                new IntroStep(pspMainFinal)
            };
        }

        private int CurrentStep
        {
            get
            {
                return m_iCurrentStep;
            }
            set
            {
                // Skips re-showing a step that is already shown.
                if (value == m_iCurrentStep)
                {
                    return;
                }
                // Out-of-range values, such as 0 from Previous on the first step or 6 past the
                // end, are dropped silently and the current step stays as it was.
                if (!StepValid(value))
                {
                    return;
                }
                m_iCurrentStep = value;
                ShowStep(m_iCurrentStep);
            }
        }

        private void ShowStep(int TheStep)
        {
            IntroStep lsCurrentStep = IntroSteps[TheStep - 1];
            this.psMain.CurrentPanel = lsCurrentStep.StepPanel;
            lsCurrentStep = null;

            // The first step has nowhere to go back to.
            if (TheStep <= 1)
            {
                this.btnPrevious.Enabled = false;
            }
            else
            {
                this.btnPrevious.Enabled = true;
            }

            // On step 5 of 5, Next is disabled, so the user leaves the wizard with Start
            // Scoreboard or Exit. On step 1, the button reads View Tutorial instead of Next.
            if (TheStep >= IntroSteps.Length)
            {
                this.btnNext.Text = "Next";
                this.btnNext.Enabled = false;
            }
            else if (TheStep <= 1)
            {
                this.btnNext.Text = "View Tutorial";
                this.btnNext.Enabled = true;
            }
            else
            {
                this.btnNext.Text = "Next";
                this.btnNext.Enabled = true;
            }
        }

        private bool StepValid(int TheStep)
        {
            if (TheStep < 1)
            {
                return false;
            }
            if (TheStep > IntroSteps.Length)
            {
                return false;
            }
            return true;
        }

        private void NextStep()
        {
            // On the last step, moving forward ends the intro as if the user chose to start the
            // scoreboard.
            if (this.CurrentStep >= IntroSteps.Length)
            {
                //The user has reached the final step.
                m_lCloseReason = ScoreboardIntro.IntroCloseReasonEnum.Continue;
                this.Close();
            }
            else
            {
                this.CurrentStep = this.CurrentStep + 1;
            }
        }

        private void PrevStep()
        {
            // On step 1 this asks for step 0, which the setter rejects.
            this.CurrentStep = this.CurrentStep - 1;
        }
        #endregion

        #region Loading

        /// <summary>
        /// This reads the public fields, so the host must assign them before the form is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Text = ScoreboardName;
            if (this.ShowIntroScreenAtStartup != null)
            {
                // The option means show at startup while the box means the opposite, so the value
                // is negated.
                this.chkDontShowNextTime.Checked = !(this.ShowIntroScreenAtStartup.Value);
            }

            LoadSplash();
            LoadDisplaySetUp();
            LoadScreenSetUp();
            LoadTips();
        }

        private void LoadSplash()
        {
            this.lblScoreboardName.Text = ScoreboardName;
            if (this.ScoreboardLogo != null)
            {
                this.picScoreboardLogo.Image = ScoreboardLogo;
            }
            if (this.Version == null)
            {
                // Blanks the label rather than leaving the designer's placeholder version text in
                // place.
                this.lblVersion.Text = "";
            }
            else
            {
                // For example, a Version of 3.1.2 is shown as Version 3.1.2.
                this.lblVersion.Text = "Version " + this.Version.ToString();
            }

            this.lblCopyright.Text = Copyright;
        }

        private void LoadDisplaySetUp()
        {
            //Replace common text.
            string lsText = this.lblDisplayContent1.Text;
            // Any {PROGRAM_NAME} in the page text is replaced with the scoreboard name.
            ReplacePlaceholders(ref lsText);
            this.lblDisplayContent1.Text = lsText;
        }

        private void LoadScreenSetUp()
        {
            List<string> loScreenTypeGroupDescs = new List<string>();

            if (ProfileScreenTypeGroups != null)
            {
                foreach (ProfileScreenTypeGroup loGroup in ProfileScreenTypeGroups.ProfileScreenTypeGroups)
                {
                    // Each group becomes one line of the form "- Name - Description".
                    loScreenTypeGroupDescs.Add("- " + loGroup.Name + " - " + loGroup.Description);
                }

                // Appends to the existing text instead of replacing it, so this must run only once
                // per form. An empty group list appends an empty string and leaves the text
                // unchanged.
                this.lblScreenMessage1.Text = this.lblScreenMessage1.Text + string.Join("\r\n", loScreenTypeGroupDescs.ToArray());
            }
        }

        private void LoadTips()
        {
            this.btnTipsHelp.Visible = (ShowHelpCallback != null);
        }

        private void ReplacePlaceholders(ref string TheText)
        {
            // Replaces every occurrence (start 1, count -1) using a case-sensitive binary match.
            // For example, with the name Hockey, "Welcome to {PROGRAM_NAME}" becomes "Welcome to
            // Hockey".
            TheText = Strings.Replace(TheText, "{PROGRAM_NAME}", ScoreboardName, 1, -1, CompareMethod.Binary);
        }
        #endregion

        #region Closing
        /// <summary>
        /// Closing the window without using a button keeps the default Exit reason. The option is
        /// updated before the callback runs, so the callback sees the new setting. The form
        /// disposes itself afterwards, so it must not be used once closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (this.ShowIntroScreenAtStartup != null)
            {
                this.ShowIntroScreenAtStartup.Value = !(this.chkDontShowNextTime.Checked);
            }

            if (this.ClosedCallback != null)
            {
                this.ClosedCallback.Invoke(m_lCloseReason);
            }

            this.Dispose();
        }

        private void btnUseScoreboard_Click(object sender, EventArgs e)
        {
            // Closing from any step this way counts as continuing to the scoreboard.
            m_lCloseReason = ScoreboardIntro.IntroCloseReasonEnum.Continue;
            this.Close();
        }
        #endregion

        #region Buttons

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.NextStep();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.PrevStep();
        }

        private void lblDisplayLinkScreenSetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.fieldhouse-software.example/screensetup");
        }

        private void btnTipsHelp_Click(object sender, EventArgs e)
        {
            if (this.ShowHelpCallback == null)
            {
                return;
            }
            this.ShowHelpCallback.Invoke(new FormWrapper(this));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            m_lCloseReason = ScoreboardIntro.IntroCloseReasonEnum.Exit;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Pairs a step with the panel that psMain shows for it; SetupSteps fixes the order of
        /// these steps.
        /// </summary>
        private class IntroStep
        {
            public PanelStackPanel StepPanel;

            public IntroStep(PanelStackPanel TheStepPanel)
            {
                this.StepPanel = TheStepPanel;
            }
        }
    }
}
