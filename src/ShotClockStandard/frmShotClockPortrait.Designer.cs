using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Shot_Clock_Standard
{
    [DesignerGenerated()]
    internal partial class frmShotClockPortrait : GALRARIX.Scoreboard.BaseScoreboardForm
    {
        public frmShotClockPortrait()
        {
            this.Disposed += frmShotClockPortrait_Disposed;
            FormClosing += frmShotClockPortrait_FormClosing;
            KeyDown += frmShotClockPortrait_KeyDown;
            KeyUp += frmShotClockPortrait_KeyUp;
            CodeResizingChanged += frmShotClockPortrait_CodeResizingChanged;
            Activated += frmShotClockPortrait_Activated;
            Deactivate += frmShotClockPortrait_Deactivate;
            Shown += frmShotClockPortrait_Shown;
            FormClosed += frmShotClockPortrait_FormClosed;

            m_oShotClockTimeHandler = new GALRARIX.TimeComponents.TimeHandler(GALRARIX.TimeComponents.TimeHandler.TimeModeEnum.SecondsDecimals, GALRARIX.TimeComponents.TimeHandler.TimeChangeUnitEnum.Seconds, GALRARIX.TimeComponents.TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
            m_oCreatedByWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oShotClockExpirationBorderShownWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool>();
            m_oFileOptionAppliers = new GALRARIX.OptionsModularUI.FileOptionApplierList();
            m_IsFormActive = false;
            m_oKeyDebounce = new GALRARIX.Common.KeyDebounce();

            // This call is required by the designer.
            InitializeComponent();
        }

        public frmShotClockPortrait(ShotClockStandard TheScoreboard) : base(TheScoreboard)
        {
            this.Disposed += frmShotClockPortrait_Disposed;
            FormClosing += frmShotClockPortrait_FormClosing;
            KeyDown += frmShotClockPortrait_KeyDown;
            KeyUp += frmShotClockPortrait_KeyUp;
            CodeResizingChanged += frmShotClockPortrait_CodeResizingChanged;
            Activated += frmShotClockPortrait_Activated;
            Deactivate += frmShotClockPortrait_Deactivate;
            Shown += frmShotClockPortrait_Shown;
            FormClosed += frmShotClockPortrait_FormClosed;

            m_oShotClockTimeHandler = new GALRARIX.TimeComponents.TimeHandler(GALRARIX.TimeComponents.TimeHandler.TimeModeEnum.SecondsDecimals, GALRARIX.TimeComponents.TimeHandler.TimeChangeUnitEnum.Seconds, GALRARIX.TimeComponents.TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
            m_oCreatedByWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oShotClockExpirationBorderShownWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool>();
            m_oFileOptionAppliers = new GALRARIX.OptionsModularUI.FileOptionApplierList();
            m_IsFormActive = false;
            m_oKeyDebounce = new GALRARIX.Common.KeyDebounce();

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            m_oScoreboard = TheScoreboard;
            m_oScoreboard.RegisterWeakReference(this);  // Before calling subs and functions

            InitializeForm();

            // Stretching
            Control argContainer = pspMainScoreboard;
            Microsoft.VisualBasic.Collection argExcluded = null;
            m_oStretch = new GALRARIX.Stretch.Stretch(ref argContainer, ref argExcluded);
            pspMainScoreboard = (GALRARIX.Common.PanelStackPanel)argContainer;
            m_oStretch.RecordProps();
            argContainer = pspMainScoreboard;
            m_oCover = new GALRARIX.Common.RedrawCover(ref argContainer);
            pspMainScoreboard = (GALRARIX.Common.PanelStackPanel)argContainer;

            // Shot clock LED setup
            {
                var withBlock = m_oShotClockTimeHandler;
                withBlock.Source = m_oScoreboard.ShotClockTimeFormatted;
                withBlock.Controller = m_oScoreboard.ShotClockTimeController;
                GALRARIX.LED.LEDTime argLed = ledtShotClock;
                withBlock.AddLEDTime(ref argLed);
                ledtShotClock = argLed;
            }

            m_oCreatedByWatcher.Source = m_oScoreboard.CreatedBy;
            m_oShotClockExpirationBorderShownWatcher.Source = m_oScoreboard.ShotClockExpirationBorderShown;
            if (PlayVideos)
            {
                m_oVideoPlayerController = m_oScoreboard.VideoPlayerController;
            }

            // File options
            m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(m_oScoreboard.Options.PictureBackgroundPictureShotClockScreen, this, GALRARIX.OptionsModularUI.FileOptionApplier.ControlPropertyEnum.BackgroundImage));

            // Show the correct options
            ApplyOptions();

            // Add up, down, left, and right key handling to prevent up and down arrow keys from moving form
            GALRARIX.Common.CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(UIHelper.ArrowKeys_PreviewKeyDown, this, new Type[] { typeof(Form), typeof(Microsoft.VisualBasic.PowerPacks.Shape), typeof(GALRARIX.Common.TriangleShape) });
        }
        
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ledtShotClock = new GALRARIX.LED.LEDTime();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.shpShotClockBorder = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.ctlHighlight = new GALRARIX.Common.Highlight();
            this.psMain = new GALRARIX.Common.PanelStack();
            this.pspMainScoreboard = new GALRARIX.Common.PanelStackPanel();
            this.pspMainVideo = new GALRARIX.Common.PanelStackPanel();
            this.mpVideo = new GALRARIX.Common.MediaPlayer();
            this.ShapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.psMain.SuspendLayout();
            this.pspMainScoreboard.SuspendLayout();
            this.pspMainVideo.SuspendLayout();
            this.SuspendLayout();
            //
            //ledtShotClock
            //
            this.ledtShotClock.BackColor = System.Drawing.Color.Black;
            this.ledtShotClock.DigitType = GALRARIX.LED.LEDTypeEnum.Segments;
            this.ledtShotClock.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            this.ledtShotClock.FontSize = 233;
            this.ledtShotClock.ForeColor = System.Drawing.Color.Red;
            this.ledtShotClock.Location = new System.Drawing.Point(26, 48);
            this.ledtShotClock.Name = "ledtShotClock";
            this.ledtShotClock.PaddingHoriz = 27;
            this.ledtShotClock.PaddingSeparator = 23;
            this.ledtShotClock.PaddingVertical = 26;
            this.ledtShotClock.Parts = new long[] { 9, 9 };
            this.ledtShotClock.SeparatorColor = System.Drawing.Color.White;
            this.ledtShotClock.ShowSeparators = true;
            this.ledtShotClock.Size = new System.Drawing.Size(384, 285);
            this.ledtShotClock.Spacing = 38;
            this.ledtShotClock.TabIndex = 3;
            this.ledtShotClock.Text = "3.5";
            this.ledtShotClock.TextMode = GALRARIX.LED.LEDTime.TextModeEnum.Raw;
            //
            //lblCreatedBy
            //
            this.lblCreatedBy.BackColor = System.Drawing.Color.Transparent;
            this.lblCreatedBy.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
            this.lblCreatedBy.ForeColor = System.Drawing.Color.Black;
            this.lblCreatedBy.Location = new System.Drawing.Point(26, 22);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(384, 19);
            this.lblCreatedBy.TabIndex = 1;
            this.lblCreatedBy.Text = "www.vendor.example";
            this.lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCreatedBy.UseMnemonic = false;
            //
            //shpShotClockBorder
            //
            this.shpShotClockBorder.BorderColor = System.Drawing.Color.Red;
            this.shpShotClockBorder.BorderWidth = 12;
            this.shpShotClockBorder.FillColor = System.Drawing.Color.Transparent;
            this.shpShotClockBorder.Location = new System.Drawing.Point(13, 10);
            this.shpShotClockBorder.Name = "shpShotClockBorder";
            this.shpShotClockBorder.SelectionColor = System.Drawing.Color.Transparent;
            this.shpShotClockBorder.Size = new System.Drawing.Size(410, 336);
            this.shpShotClockBorder.Visible = false;
            //
            //ctlHighlight
            //
            this.ctlHighlight.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.ctlHighlight.HideHighlight = false;
            this.ctlHighlight.Location = new System.Drawing.Point(335, 21);
            this.ctlHighlight.Name = "ctlHighlight";
            this.ctlHighlight.Size = new System.Drawing.Size(30, 22);
            this.ctlHighlight.TabIndex = 2;
            this.ctlHighlight.TabStop = false;
            this.ctlHighlight.Thickness = 3L;
            this.ctlHighlight.ThicknessProportion = 1.0f;
            //
            //psMain
            //
            this.psMain.BackColor = System.Drawing.Color.Transparent;
            this.psMain.Controls.Add(this.pspMainScoreboard);
            this.psMain.Controls.Add(this.pspMainVideo);
            this.psMain.CurrentPanel = this.pspMainScoreboard;
            this.psMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.psMain.Location = new System.Drawing.Point(0, 0);
            this.psMain.Name = "psMain";
            this.psMain.Panels = new GALRARIX.Common.PanelStackPanel[] { this.pspMainScoreboard, this.pspMainVideo };
            this.psMain.Size = new System.Drawing.Size(436, 358);
            this.psMain.TabIndex = 738;
            //
            //pspMainScoreboard
            //
            this.pspMainScoreboard.BackColor = System.Drawing.Color.Transparent;
            this.pspMainScoreboard.Controls.Add(this.lblCreatedBy);
            this.pspMainScoreboard.Controls.Add(this.ledtShotClock);
            this.pspMainScoreboard.Controls.Add(this.ctlHighlight);
            this.pspMainScoreboard.Controls.Add(this.ShapeContainer2);
            this.pspMainScoreboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pspMainScoreboard.DoubleBuffered = true;
            this.pspMainScoreboard.Location = new System.Drawing.Point(0, 0);
            this.pspMainScoreboard.Name = "pspMainScoreboard";
            this.pspMainScoreboard.Size = new System.Drawing.Size(436, 358);
            this.pspMainScoreboard.TabIndex = 0;
            //
            //pspMainVideo
            //
            this.pspMainVideo.BackColor = System.Drawing.Color.Transparent;
            this.pspMainVideo.Controls.Add(this.mpVideo);
            this.pspMainVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pspMainVideo.DoubleBuffered = false;
            this.pspMainVideo.Location = new System.Drawing.Point(0, 0);
            this.pspMainVideo.Name = "pspMainVideo";
            this.pspMainVideo.Size = new System.Drawing.Size(138, 124);
            this.pspMainVideo.TabIndex = 1;
            //
            //mpVideo
            //
            this.mpVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpVideo.Location = new System.Drawing.Point(0, 0);
            this.mpVideo.LoopMedia = false;
            this.mpVideo.Name = "mpVideo";
            this.mpVideo.Position = 0.0d;
            this.mpVideo.Size = new System.Drawing.Size(138, 124);
            this.mpVideo.TabIndex = 1;
            this.mpVideo.URL = "";
            //
            //ShapeContainer2
            //
            this.ShapeContainer2.Location = new System.Drawing.Point(0, 0);
            this.ShapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.ShapeContainer2.Name = "ShapeContainer2";
            this.ShapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.shpShotClockBorder });
            this.ShapeContainer2.Size = new System.Drawing.Size(436, 358);
            this.ShapeContainer2.TabIndex = 4;
            this.ShapeContainer2.TabStop = false;
            //
            //frmShotClockPortrait
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(436, 358);
            this.Controls.Add(this.psMain);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "frmShotClockPortrait";
            this.Text = "Control Screen - Basketball Scoreboard Premier";
            this.psMain.ResumeLayout(false);
            this.pspMainScoreboard.ResumeLayout(false);
            this.pspMainVideo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        internal virtual GALRARIX.LED.LEDTime ledtShotClock
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ledtShotClock;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handlerLeave = HighlightElement_Leave;
                EventHandler handlerEnter = HighlightElement_Enter;
                if (_ledtShotClock != null)
                {
                    _ledtShotClock.Leave -= handlerLeave;
                    _ledtShotClock.Enter -= handlerEnter;
                }

                _ledtShotClock = value;
                if (_ledtShotClock != null)
                {
                    _ledtShotClock.Leave += handlerLeave;
                    _ledtShotClock.Enter += handlerEnter;
                }
            }
        }
        internal virtual System.Windows.Forms.Label lblCreatedBy
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblCreatedBy;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblCreatedBy = value;
            }
        }
        internal virtual Microsoft.VisualBasic.PowerPacks.RectangleShape shpShotClockBorder
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _shpShotClockBorder;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _shpShotClockBorder = value;
            }
        }
        internal virtual GALRARIX.Common.Highlight ctlHighlight
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ctlHighlight;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ctlHighlight = value;
            }
        }
        internal virtual GALRARIX.Common.PanelStack psMain
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _psMain;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _psMain = value;
            }
        }
        internal virtual GALRARIX.Common.PanelStackPanel pspMainScoreboard
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pspMainScoreboard;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = pspMainScoreboard_SizeChanged;
                if (_pspMainScoreboard != null)
                {
                    _pspMainScoreboard.SizeChanged -= handler;
                }

                _pspMainScoreboard = value;
                if (_pspMainScoreboard != null)
                {
                    _pspMainScoreboard.SizeChanged += handler;
                }
            }
        }
        internal virtual GALRARIX.Common.PanelStackPanel pspMainVideo
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pspMainVideo;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pspMainVideo = value;
            }
        }
        internal virtual GALRARIX.Common.MediaPlayer mpVideo
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _mpVideo;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _mpVideo = value;
            }
        }
        internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ShapeContainer2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ShapeContainer2 = value;
            }
        }

        private GALRARIX.LED.LEDTime _ledtShotClock;
        private System.Windows.Forms.Label _lblCreatedBy;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape _shpShotClockBorder;
        private GALRARIX.Common.Highlight _ctlHighlight;
        private GALRARIX.Common.PanelStack _psMain;
        private GALRARIX.Common.PanelStackPanel _pspMainScoreboard;
        private GALRARIX.Common.PanelStackPanel _pspMainVideo;
        private GALRARIX.Common.MediaPlayer _mpVideo;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer2;
    }
}
