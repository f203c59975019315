#pragma warning disable CS1591

namespace Shot_Clock_Standard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class frmControlScreen : global::GALRARIX.Scoreboard.BaseScoreboardForm
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblShotClock")]
		private System.Windows.Forms.Label _lblShotClock;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblShotClockRunningState")]
		private System.Windows.Forms.Label _lblShotClockRunningState;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("ledtShotClock")]
		private GALRARIX.LED.LEDTime _ledtShotClock;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnShotClockReset2")]
		private System.Windows.Forms.Button _btnShotClockReset2;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnSoundBuzzer")]
		private System.Windows.Forms.Button _btnSoundBuzzer;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnExit")]
		private System.Windows.Forms.Button _btnExit;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("picScoreboardLogo")]
		private System.Windows.Forms.PictureBox _picScoreboardLogo;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblCreatedBy")]
		private System.Windows.Forms.Label _lblCreatedBy;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnOptions")]
		private System.Windows.Forms.Button _btnOptions;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnHelp")]
		private System.Windows.Forms.Button _btnHelp;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnShotClockReset1")]
		private System.Windows.Forms.Button _btnShotClockReset1;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnCorrection")]
		private System.Windows.Forms.Button _btnCorrection;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("vpcVideoPlayerControl")]
		private GALRARIX.Common.VideoPlayerControl _vpcVideoPlayerControl;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnShowScoreboard")]
		private System.Windows.Forms.Button _btnShowScoreboard;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("picScoreboardLogoNoShotClock")]
		private System.Windows.Forms.PictureBox _picScoreboardLogoNoShotClock;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnShotClockStop")]
		private System.Windows.Forms.Button _btnShotClockStop;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnShotClockStart")]
		private System.Windows.Forms.Button _btnShotClockStart;
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("ctlHighlight")]
		private GALRARIX.Common.Highlight _ctlHighlight;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			lblShotClock = new System.Windows.Forms.Label();
			lblShotClockRunningState = new System.Windows.Forms.Label();
			ledtShotClock = new GALRARIX.LED.LEDTime();
			btnShotClockReset2 = new System.Windows.Forms.Button();
			btnSoundBuzzer = new System.Windows.Forms.Button();
			btnExit = new System.Windows.Forms.Button();
			picScoreboardLogo = new System.Windows.Forms.PictureBox();
			lblCreatedBy = new System.Windows.Forms.Label();
			btnOptions = new System.Windows.Forms.Button();
			btnHelp = new System.Windows.Forms.Button();
			btnShotClockReset1 = new System.Windows.Forms.Button();
			btnCorrection = new System.Windows.Forms.Button();
			vpcVideoPlayerControl = new GALRARIX.Common.VideoPlayerControl();
			btnShowScoreboard = new System.Windows.Forms.Button();
			picScoreboardLogoNoShotClock = new System.Windows.Forms.PictureBox();
			btnShotClockStop = new System.Windows.Forms.Button();
			btnShotClockStart = new System.Windows.Forms.Button();
			ctlHighlight = new GALRARIX.Common.Highlight();
			((System.ComponentModel.ISupportInitialize)picScoreboardLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)picScoreboardLogoNoShotClock).BeginInit();
			SuspendLayout();
			// 
			// lblShotClock
			// 
			lblShotClock.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
			lblShotClock.ForeColor = System.Drawing.Color.Black;
			lblShotClock.Location = new System.Drawing.Point(170, 248);
			lblShotClock.Name = "lblShotClock";
			lblShotClock.Size = new System.Drawing.Size(228, 19);
			lblShotClock.TabIndex = 43;
			lblShotClock.Text = "SHOT CLOCK";
			lblShotClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblShotClock.UseMnemonic = false;
			// 
			// lblShotClockRunningState
			// 
			lblShotClockRunningState.BackColor = System.Drawing.Color.Black;
			lblShotClockRunningState.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			lblShotClockRunningState.ForeColor = System.Drawing.Color.Red;
			lblShotClockRunningState.Location = new System.Drawing.Point(170, 272);
			lblShotClockRunningState.Name = "lblShotClockRunningState";
			lblShotClockRunningState.Padding = new System.Windows.Forms.Padding(5);
			lblShotClockRunningState.Size = new System.Drawing.Size(84, 37);
			lblShotClockRunningState.TabIndex = 7;
			lblShotClockRunningState.Text = "Paused";
			lblShotClockRunningState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ledtShotClock
			// 
			ledtShotClock.BackColor = System.Drawing.Color.Black;
			ledtShotClock.DigitType = GALRARIX.LED.LEDTypeEnum.Segments;
			ledtShotClock.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ledtShotClock.FontSize = 29;
			ledtShotClock.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
			ledtShotClock.Location = new System.Drawing.Point(258, 272);
			ledtShotClock.Name = "ledtShotClock";
			ledtShotClock.PaddingHoriz = 6;
			ledtShotClock.PaddingSeparator = 3;
			ledtShotClock.PaddingVertical = 4;
			ledtShotClock.Parts = new long[] { 9L, 9L };
			ledtShotClock.SeparatorColor = System.Drawing.Color.FromArgb(255, 128, 0);
			ledtShotClock.ShowSeparators = true;
			ledtShotClock.Size = new System.Drawing.Size(53, 37);
			ledtShotClock.Spacing = 5;
			ledtShotClock.TabIndex = 8;
			ledtShotClock.Text = "3 5";
			ledtShotClock.TextMode = GALRARIX.LED.LEDTime.TextModeEnum.Raw;
			// 
			// btnShotClockReset2
			// 
			btnShotClockReset2.BackColor = System.Drawing.Color.Transparent;
			btnShotClockReset2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnShotClockReset2.ForeColor = System.Drawing.Color.Black;
			btnShotClockReset2.Location = new System.Drawing.Point(170, 346);
			btnShotClockReset2.Name = "btnShotClockReset2";
			btnShotClockReset2.Size = new System.Drawing.Size(113, 32);
			btnShotClockReset2.TabIndex = 10;
			btnShotClockReset2.Text = "Reset (24)";
			btnShotClockReset2.UseVisualStyleBackColor = false;
			// 
			// btnSoundBuzzer
			// 
			btnSoundBuzzer.BackColor = System.Drawing.Color.Transparent;
			btnSoundBuzzer.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnSoundBuzzer.ForeColor = System.Drawing.Color.Black;
			btnSoundBuzzer.Location = new System.Drawing.Point(108, 41);
			btnSoundBuzzer.Name = "btnSoundBuzzer";
			btnSoundBuzzer.Size = new System.Drawing.Size(100, 32);
			btnSoundBuzzer.TabIndex = 4;
			btnSoundBuzzer.Text = "Buzzer";
			btnSoundBuzzer.UseVisualStyleBackColor = false;
			// 
			// btnExit
			// 
			btnExit.BackColor = System.Drawing.Color.Transparent;
			btnExit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnExit.ForeColor = System.Drawing.Color.Black;
			btnExit.Location = new System.Drawing.Point(10, 96);
			btnExit.Name = "btnExit";
			btnExit.Size = new System.Drawing.Size(80, 32);
			btnExit.TabIndex = 2;
			btnExit.Text = "Exit";
			btnExit.UseVisualStyleBackColor = false;
			// 
			// picScoreboardLogo
			// 
			picScoreboardLogo.Location = new System.Drawing.Point(315, 272);
			picScoreboardLogo.Name = "picScoreboardLogo";
			picScoreboardLogo.Size = new System.Drawing.Size(83, 37);
			picScoreboardLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			picScoreboardLogo.TabIndex = 548;
			picScoreboardLogo.TabStop = false;
			// 
			// lblCreatedBy
			// 
			lblCreatedBy.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
			lblCreatedBy.ForeColor = System.Drawing.Color.Black;
			lblCreatedBy.Location = new System.Drawing.Point(135, 203);
			lblCreatedBy.Name = "lblCreatedBy";
			lblCreatedBy.Size = new System.Drawing.Size(298, 12);
			lblCreatedBy.TabIndex = 21;
			lblCreatedBy.Text = "www.clockvendor.example";
			lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblCreatedBy.UseMnemonic = false;
			// 
			// btnOptions
			// 
			btnOptions.BackColor = System.Drawing.Color.Transparent;
			btnOptions.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnOptions.ForeColor = System.Drawing.Color.Black;
			btnOptions.Location = new System.Drawing.Point(10, 41);
			btnOptions.Name = "btnOptions";
			btnOptions.Size = new System.Drawing.Size(80, 32);
			btnOptions.TabIndex = 1;
			btnOptions.Text = "Options";
			btnOptions.UseVisualStyleBackColor = false;
			// 
			// btnHelp
			// 
			btnHelp.BackColor = System.Drawing.Color.Transparent;
			btnHelp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnHelp.ForeColor = System.Drawing.Color.Black;
			btnHelp.Location = new System.Drawing.Point(10, 7);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new System.Drawing.Size(80, 32);
			btnHelp.TabIndex = 0;
			btnHelp.Text = "Help";
			btnHelp.UseVisualStyleBackColor = false;
			// 
			// btnShotClockReset1
			// 
			btnShotClockReset1.BackColor = System.Drawing.Color.Transparent;
			btnShotClockReset1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnShotClockReset1.ForeColor = System.Drawing.Color.Black;
			btnShotClockReset1.Location = new System.Drawing.Point(170, 312);
			btnShotClockReset1.Name = "btnShotClockReset1";
			btnShotClockReset1.Size = new System.Drawing.Size(113, 32);
			btnShotClockReset1.TabIndex = 9;
			btnShotClockReset1.Text = "Reset (35)";
			btnShotClockReset1.UseVisualStyleBackColor = false;
			// 
			// btnCorrection
			// 
			btnCorrection.BackColor = System.Drawing.Color.Transparent;
			btnCorrection.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnCorrection.ForeColor = System.Drawing.Color.Black;
			btnCorrection.Location = new System.Drawing.Point(108, 7);
			btnCorrection.Name = "btnCorrection";
			btnCorrection.Size = new System.Drawing.Size(101, 32);
			btnCorrection.TabIndex = 3;
			btnCorrection.Text = "Correction";
			btnCorrection.UseVisualStyleBackColor = false;
			// 
			// vpcVideoPlayerControl
			// 
			vpcVideoPlayerControl.ActiveLinkColor = System.Drawing.Color.Red;
			vpcVideoPlayerControl.ForeColor = System.Drawing.Color.Black;
			vpcVideoPlayerControl.LinkColor = System.Drawing.Color.Blue;
			vpcVideoPlayerControl.Location = new System.Drawing.Point(258, 7);
			vpcVideoPlayerControl.Name = "vpcVideoPlayerControl";
			vpcVideoPlayerControl.Size = new System.Drawing.Size(296, 120);
			vpcVideoPlayerControl.TabIndex = 5;
			vpcVideoPlayerControl.VideoPlayerController = null;
			vpcVideoPlayerControl.VideoPlayerOptions = null;
			// 
			// btnShowScoreboard
			// 
			btnShowScoreboard.BackColor = System.Drawing.Color.Transparent;
			btnShowScoreboard.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnShowScoreboard.ForeColor = System.Drawing.Color.Black;
			btnShowScoreboard.Location = new System.Drawing.Point(319, 130);
			btnShowScoreboard.Name = "btnShowScoreboard";
			btnShowScoreboard.Size = new System.Drawing.Size(175, 32);
			btnShowScoreboard.TabIndex = 6;
			btnShowScoreboard.Text = "Show Shot Clock";
			btnShowScoreboard.UseVisualStyleBackColor = false;
			// 
			// picScoreboardLogoNoShotClock
			// 
			picScoreboardLogoNoShotClock.Location = new System.Drawing.Point(170, 248);
			picScoreboardLogoNoShotClock.Name = "picScoreboardLogoNoShotClock";
			picScoreboardLogoNoShotClock.Size = new System.Drawing.Size(228, 129);
			picScoreboardLogoNoShotClock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			picScoreboardLogoNoShotClock.TabIndex = 769;
			picScoreboardLogoNoShotClock.TabStop = false;
			// 
			// btnShotClockStop
			// 
			btnShotClockStop.BackColor = System.Drawing.Color.Transparent;
			btnShotClockStop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnShotClockStop.ForeColor = System.Drawing.Color.Black;
			btnShotClockStop.Location = new System.Drawing.Point(285, 346);
			btnShotClockStop.Name = "btnShotClockStop";
			btnShotClockStop.Size = new System.Drawing.Size(113, 32);
			btnShotClockStop.TabIndex = 12;
			btnShotClockStop.Text = "Stop";
			btnShotClockStop.UseVisualStyleBackColor = false;
			// 
			// btnShotClockStart
			// 
			btnShotClockStart.BackColor = System.Drawing.Color.Transparent;
			btnShotClockStart.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			btnShotClockStart.ForeColor = System.Drawing.Color.Black;
			btnShotClockStart.Location = new System.Drawing.Point(285, 312);
			btnShotClockStart.Name = "btnShotClockStart";
			btnShotClockStart.Size = new System.Drawing.Size(113, 32);
			btnShotClockStart.TabIndex = 11;
			btnShotClockStart.Text = "Start";
			btnShotClockStart.UseVisualStyleBackColor = false;
			// 
			// ctlHighlight
			// 
			ctlHighlight.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			ctlHighlight.HideHighlight = false;
			ctlHighlight.Location = new System.Drawing.Point(261, 133);
			ctlHighlight.Name = "ctlHighlight";
			ctlHighlight.Size = new System.Drawing.Size(30, 22);
			ctlHighlight.TabIndex = 6;
			ctlHighlight.TabStop = false;
			ctlHighlight.Thickness = 3L;
			ctlHighlight.ThicknessProportion = 1F;
			// 
			// frmControlScreen
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(568, 397);
			Controls.Add(ledtShotClock);
			Controls.Add(ctlHighlight);
			Controls.Add(btnShotClockStop);
			Controls.Add(btnShotClockStart);
			Controls.Add(btnShowScoreboard);
			Controls.Add(vpcVideoPlayerControl);
			Controls.Add(lblShotClock);
			Controls.Add(lblShotClockRunningState);
			Controls.Add(btnShotClockReset2);
			Controls.Add(btnSoundBuzzer);
			Controls.Add(btnExit);
			Controls.Add(picScoreboardLogo);
			Controls.Add(lblCreatedBy);
			Controls.Add(btnOptions);
			Controls.Add(btnHelp);
			Controls.Add(btnShotClockReset1);
			Controls.Add(btnCorrection);
			Controls.Add(picScoreboardLogoNoShotClock);
			KeyPreview = true;
			Name = "frmControlScreen";
			Text = SCREEN_NAME;
			((System.ComponentModel.ISupportInitialize)picScoreboardLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)picScoreboardLogoNoShotClock).EndInit();
			ResumeLayout(false);

		}

		internal virtual System.Windows.Forms.Label lblShotClock
		{
			get
			{
				return _lblShotClock;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblShotClock = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblShotClockRunningState
		{
			get
			{
				return _lblShotClockRunningState;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblShotClockRunningState = value;
			}
		}

		internal virtual GALRARIX.LED.LEDTime ledtShotClock
		{
			get
			{
				return _ledtShotClock;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(HighlightElement_Leave);
				System.EventHandler handler1 = new System.EventHandler(HighlightElement_Enter);
				if (_ledtShotClock != null)
				{
					_ledtShotClock.Leave -= handler;
					_ledtShotClock.Enter -= handler1;
				}
				_ledtShotClock = value;
				if (_ledtShotClock != null)
				{
					_ledtShotClock.Leave += handler;
					_ledtShotClock.Enter += handler1;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnShotClockReset2
		{
			get
			{
				return _btnShotClockReset2;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnShotClockReset2_Click);
				if (_btnShotClockReset2 != null)
				{
					_btnShotClockReset2.Click -= handler;
				}
				_btnShotClockReset2 = value;
				if (_btnShotClockReset2 != null)
				{
					_btnShotClockReset2.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnSoundBuzzer
		{
			get
			{
				return _btnSoundBuzzer;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.MouseEventHandler handler = new System.Windows.Forms.MouseEventHandler(btnSoundBuzzer_MouseUp);
				System.Windows.Forms.MouseEventHandler handler1 = new System.Windows.Forms.MouseEventHandler(btnSoundBuzzer_MouseDown);
				if (_btnSoundBuzzer != null)
				{
					_btnSoundBuzzer.MouseUp -= handler;
					_btnSoundBuzzer.MouseDown -= handler1;
				}
				_btnSoundBuzzer = value;
				if (_btnSoundBuzzer != null)
				{
					_btnSoundBuzzer.MouseUp += handler;
					_btnSoundBuzzer.MouseDown += handler1;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnExit
		{
			get
			{
				return _btnExit;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnExit_Click);
				if (_btnExit != null)
				{
					_btnExit.Click -= handler;
				}
				_btnExit = value;
				if (_btnExit != null)
				{
					_btnExit.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.PictureBox picScoreboardLogo
		{
			get
			{
				return _picScoreboardLogo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_picScoreboardLogo = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblCreatedBy
		{
			get
			{
				return _lblCreatedBy;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblCreatedBy = value;
			}
		}

		internal virtual System.Windows.Forms.Button btnOptions
		{
			get
			{
				return _btnOptions;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnOptions_Click);
				if (_btnOptions != null)
				{
					_btnOptions.Click -= handler;
				}
				_btnOptions = value;
				if (_btnOptions != null)
				{
					_btnOptions.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnHelp
		{
			get
			{
				return _btnHelp;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnHelp_Click);
				if (_btnHelp != null)
				{
					_btnHelp.Click -= handler;
				}
				_btnHelp = value;
				if (_btnHelp != null)
				{
					_btnHelp.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnShotClockReset1
		{
			get
			{
				return _btnShotClockReset1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnShotClockReset1_Click);
				if (_btnShotClockReset1 != null)
				{
					_btnShotClockReset1.Click -= handler;
				}
				_btnShotClockReset1 = value;
				if (_btnShotClockReset1 != null)
				{
					_btnShotClockReset1.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnCorrection
		{
			get
			{
				return _btnCorrection;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnCorrection_Click);
				if (_btnCorrection != null)
				{
					_btnCorrection.Click -= handler;
				}
				_btnCorrection = value;
				if (_btnCorrection != null)
				{
					_btnCorrection.Click += handler;
				}
			}
		}

		internal virtual GALRARIX.Common.VideoPlayerControl vpcVideoPlayerControl
		{
			get
			{
				return _vpcVideoPlayerControl;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Common.VideoPlayerControl.ConfigureClickedEventHandler handler = new GALRARIX.Common.VideoPlayerControl.ConfigureClickedEventHandler(vpcVideoPlayerControl_ConfigureClicked);
				if (_vpcVideoPlayerControl != null)
				{
					_vpcVideoPlayerControl.ConfigureClicked -= handler;
				}
				_vpcVideoPlayerControl = value;
				if (_vpcVideoPlayerControl != null)
				{
					_vpcVideoPlayerControl.ConfigureClicked += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnShowScoreboard
		{
			get
			{
				return _btnShowScoreboard;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnShowScoreboard_Click);
				if (_btnShowScoreboard != null)
				{
					_btnShowScoreboard.Click -= handler;
				}
				_btnShowScoreboard = value;
				if (_btnShowScoreboard != null)
				{
					_btnShowScoreboard.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.PictureBox picScoreboardLogoNoShotClock
		{
			get
			{
				return _picScoreboardLogoNoShotClock;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_picScoreboardLogoNoShotClock = value;
			}
		}

		internal virtual System.Windows.Forms.Button btnShotClockStop
		{
			get
			{
				return _btnShotClockStop;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnShotClockStop_Click);
				if (_btnShotClockStop != null)
				{
					_btnShotClockStop.Click -= handler;
				}
				_btnShotClockStop = value;
				if (_btnShotClockStop != null)
				{
					_btnShotClockStop.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnShotClockStart
		{
			get
			{
				return _btnShotClockStart;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnShotClockStart_Click);
				if (_btnShotClockStart != null)
				{
					_btnShotClockStart.Click -= handler;
				}
				_btnShotClockStart = value;
				if (_btnShotClockStart != null)
				{
					_btnShotClockStart.Click += handler;
				}
			}
		}

		internal virtual GALRARIX.Common.Highlight ctlHighlight
		{
			get
			{
				return _ctlHighlight;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ctlHighlight = value;
			}
		}
	}
}
