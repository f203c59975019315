/*
 * Provides the operator's control window for a shot clock, turning button clicks and keys into
 * calls on a ShotClockStandard object and mirroring that object's state back onto the form. The
 * constructor builds the helper objects first, lets InitializeComponent create the controls, and
 * only then assigns the scoreboard and points each watcher and the time handler at the
 * scoreboard's sources. From then on the form reacts to events. OptionsChanged reruns
 * ApplyOptions, the boolean watchers enable or recolour buttons, RunningChanged refreshes the
 * running label, and debounced keys go to UIHelper. Disposal detaches the subscriptions by setting
 * the event-bearing properties back to null.
 */
namespace Shot_Clock_Standard
{
	using GALRARIX.Common;
	using GALRARIX.LED;
	using Microsoft.VisualBasic;
	using GALRARIX.ScoreboardComponentsGeneric;
	using GALRARIX.Scoreboard;
	using GALRARIX.Stretch;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using GALRARIX.TimeComponents;
	
	partial class frmControlScreen
	{
		// Constants
		const string SCREEN_NAME = "Control Screen";

		// Scoreboard fields
		ShotClockStandard _m_oScoreboard;
		bool m_Constructed;

		// Form fields
		GALRARIX.Stretch.Stretch m_oStretch;
		/// <summary>
		/// ApplyOptions and StretchContents call Cover before changing the layout and Uncover once
		/// they are done, so keep the two calls paired when editing either method.
		/// </summary>
		RedrawCover m_oCover;
		TimeHandler _m_oShotClockTimeHandler;
		ClockReadOnly _m_oShotClockTime;
		SourceGenericWatcher<string> _m_oCreatedByWatcher;
		GALRARIX.OptionsModularUI.FileOptionApplierList m_oFileOptionAppliers;
		TextAutoSize m_oAutoSizeLabels;
		/// <summary>
		/// Holds the ClientSize captured when code resizing begins, so that its end can tell
		/// whether the size really changed.
		/// </summary>
		Size m_CodeResizingSize;
		/// <summary>
		/// Backing field for IsFormActive. Set it only through that property so the highlight is
		/// refreshed on each real change.
		/// </summary>
		bool m_IsFormActive;
		KeyDebounce _m_oKeyDebounce;
		SourceGenericWatcher<bool> _m_oCanStartShotClockWatcher;
		SourceGenericWatcher<bool> _m_oCanStopShotClockWatcher;
		SourceGenericWatcher<bool> _m_oCanResetShotClockWatcher;
		SourceGenericWatcher<bool> _m_oCanShowScoreboardWatcher;

		// Properties
		protected virtual ShotClockStandard m_oScoreboard
		{
			get
			{
				return _m_oScoreboard;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Assigning the property swaps the OptionsChanged subscription from the old
				// scoreboard to the new one. Setting it to null, as Disposed does, only detaches.
				// Removing works because a new delegate for the same method on the same instance
				// compares equal to the one that was added.
				ShotClockStandard.OptionsChangedEventHandler handler = new ShotClockStandard.OptionsChangedEventHandler(m_oScoreboard_OptionsChanged);
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.OptionsChanged -= handler;
				}
				_m_oScoreboard = value;
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.OptionsChanged += handler;
				}
			}
		}
		private TimeHandler m_oShotClockTimeHandler
		{
			get
			{
				return _m_oShotClockTimeHandler;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_m_oShotClockTimeHandler = value;
			}
		}
		private ClockReadOnly m_oShotClockTime
		{
			get
			{
				return _m_oShotClockTime;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Same swap pattern for RunningChanged. Nulling m_oShotClockTime in Disposed is
				// what unhooks this form from the clock.
				IClockSource.RunningChangedEventHandler handler = new IClockSource.RunningChangedEventHandler(m_oShotClockTime_RunningChanged);
				if (_m_oShotClockTime != null)
				{
					_m_oShotClockTime.RunningChanged -= handler;
				}
				_m_oShotClockTime = value;
				if (_m_oShotClockTime != null)
				{
					_m_oShotClockTime.RunningChanged += handler;
				}
			}
		}
		private SourceGenericWatcher<string> m_oCreatedByWatcher
		{
			get
			{
				return _m_oCreatedByWatcher;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				SourceGenericWatcher<string>.DataChangedEventHandler handler = new SourceGenericWatcher<string>.DataChangedEventHandler(m_oCreatedByWatcher_DataChanged);
				if (_m_oCreatedByWatcher != null)
				{
					_m_oCreatedByWatcher.DataChanged -= handler;
				}
				_m_oCreatedByWatcher = value;
				if (_m_oCreatedByWatcher != null)
				{
					_m_oCreatedByWatcher.DataChanged += handler;
				}
			}
		}
		private KeyDebounce m_oKeyDebounce
		{
			get
			{
				return _m_oKeyDebounce;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				// Key presses are fed in by the form's KeyDown and KeyUp, and only the debounced
				// ones come back through this handler.
				KeyDebounce.DebouncedKeyDownEventHandler handler = new KeyDebounce.DebouncedKeyDownEventHandler(m_oKeyDebounce_DebouncedKeyDown);
				if (_m_oKeyDebounce != null)
				{
					_m_oKeyDebounce.DebouncedKeyDown -= handler;
				}
				_m_oKeyDebounce = value;
				if (_m_oKeyDebounce != null)
				{
					_m_oKeyDebounce.DebouncedKeyDown += handler;
				}
			}
		}
		private SourceGenericWatcher<bool> m_oCanStartShotClockWatcher
		{
			get
			{
				return _m_oCanStartShotClockWatcher;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				SourceGenericWatcher<bool>.DataChangedEventHandler handler = new SourceGenericWatcher<bool>.DataChangedEventHandler(m_oCanStartShotClockWatcher_DataChanged);
				if (_m_oCanStartShotClockWatcher != null)
				{
					_m_oCanStartShotClockWatcher.DataChanged -= handler;
				}
				_m_oCanStartShotClockWatcher = value;
				if (_m_oCanStartShotClockWatcher != null)
				{
					_m_oCanStartShotClockWatcher.DataChanged += handler;
				}
			}
		}
		private SourceGenericWatcher<bool> m_oCanStopShotClockWatcher
		{
			get
			{
				return _m_oCanStopShotClockWatcher;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				SourceGenericWatcher<bool>.DataChangedEventHandler handler = new SourceGenericWatcher<bool>.DataChangedEventHandler(m_oCanStopShotClockWatcher_DataChanged);
				if (_m_oCanStopShotClockWatcher != null)
				{
					_m_oCanStopShotClockWatcher.DataChanged -= handler;
				}
				_m_oCanStopShotClockWatcher = value;
				if (_m_oCanStopShotClockWatcher != null)
				{
					_m_oCanStopShotClockWatcher.DataChanged += handler;
				}
			}
		}
		private SourceGenericWatcher<bool> m_oCanResetShotClockWatcher
		{
			get
			{
				return _m_oCanResetShotClockWatcher;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				SourceGenericWatcher<bool>.DataChangedEventHandler handler = new SourceGenericWatcher<bool>.DataChangedEventHandler(m_oCanResetShotClockWatcher_DataChanged);
				if (_m_oCanResetShotClockWatcher != null)
				{
					_m_oCanResetShotClockWatcher.DataChanged -= handler;
				}
				_m_oCanResetShotClockWatcher = value;
				if (_m_oCanResetShotClockWatcher != null)
				{
					_m_oCanResetShotClockWatcher.DataChanged += handler;
				}
			}
		}
		private SourceGenericWatcher<bool> m_oCanShowScoreboardWatcher
		{
			get
			{
				return _m_oCanShowScoreboardWatcher;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				SourceGenericWatcher<bool>.DataChangedEventHandler handler = new SourceGenericWatcher<bool>.DataChangedEventHandler(m_oCanShowScoreboardWatcher_DataChanged);
				if (_m_oCanShowScoreboardWatcher != null)
				{
					_m_oCanShowScoreboardWatcher.DataChanged -= handler;
				}
				_m_oCanShowScoreboardWatcher = value;
				if (_m_oCanShowScoreboardWatcher != null)
				{
					_m_oCanShowScoreboardWatcher.DataChanged += handler;
				}
			}
		}

		// Constructor
		public frmControlScreen(ShotClockStandard TheScoreboard) : base(TheScoreboard)
		{
			// These handlers are attached before InitializeComponent. SizeChanged can therefore
			// fire while the designer sets ClientSize, which is why StretchContents checks
			// m_oStretch for null.
			Disposed += frmControlScreen_Disposed;
			FormClosing += frmControlScreen_FormClosing;
			KeyDown += frmControlScreen_KeyDown;
			KeyUp += frmControlScreen_KeyUp;
			SizeChanged += frmControlScreen_SizeChanged;
			CodeResizingChanged += frmControlScreen_CodeResizingChanged;
			Activated += frmControlScreen_Activated;
			Deactivate += frmControlScreen_Deactivate;
			Shown += frmControlScreen_Shown;
			FormClosed += frmControlScreen_FormClosed;

			// The helpers are created through their properties, so each DataChanged or
			// DebouncedKeyDown handler is attached before any Source is assigned further down.
			m_oShotClockTimeHandler = new TimeHandler(TimeHandler.TimeModeEnum.SecondsDecimals, TimeHandler.TimeChangeUnitEnum.Seconds, TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
			m_oCreatedByWatcher = new SourceGenericWatcher<string>();
			m_oCanStartShotClockWatcher = new SourceGenericWatcher<bool>();
			m_oCanStopShotClockWatcher = new SourceGenericWatcher<bool>();
			m_oCanResetShotClockWatcher = new SourceGenericWatcher<bool>();
			m_oCanShowScoreboardWatcher = new SourceGenericWatcher<bool>();
			m_oFileOptionAppliers = new GALRARIX.OptionsModularUI.FileOptionApplierList();
			m_oKeyDebounce = new KeyDebounce();

			// Must come before the scoreboard is wired up, because ApplyOptions and every watcher
			// handler touch designer-created controls.
			InitializeComponent();

			// Assigning through the property subscribes OptionsChanged, so later option edits
			// reapply themselves to this form.
			m_oScoreboard = TheScoreboard;
			Text = m_oScoreboard.ProgramName + " - " + SCREEN_NAME;

			// Stretching
			Control oContainer = this;
			Microsoft.VisualBasic.Collection oExcluded = null;
			// Stretch covers the whole form with no exclusions. RecordProps stores the current
			// layout as the baseline that StretchProps later scales from. oContainer is reset
			// afterwards because it is passed by ref.
			m_oStretch = new GALRARIX.Stretch.Stretch(ref oContainer, ref oExcluded);
			m_oStretch.RecordProps();
			oContainer = this;
			m_oCover = new RedrawCover(ref oContainer);
			// Only these two labels get automatic font sizing. StretchContents refreshes their
			// fonts after each stretch.
			m_oAutoSizeLabels = new TextAutoSize(new Label[] { lblShotClock, lblShotClockRunningState }, false);

			// Shot clock
			m_oShotClockTimeHandler.Source = m_oScoreboard.ShotClockTimeFormatted;
			// The time handler reads the formatted shot clock text and edits the time through the
			// controller. The LED goes through a local variable because the argument is by ref and
			// a property cannot be passed that way.
			m_oShotClockTimeHandler.Controller = m_oScoreboard.ShotClockTimeController;
			LEDTime oLed = ledtShotClock;
			m_oShotClockTimeHandler.AddLEDTime(ref oLed);
			m_oShotClockTime = m_oScoreboard.ShotClockTime;

			m_oCreatedByWatcher.Source = m_oScoreboard.CreatedBy;
			m_oCanStartShotClockWatcher.Source = m_oScoreboard.CanStartShotClock;
			m_oCanStopShotClockWatcher.Source = m_oScoreboard.CanStopShotClock;
			m_oCanResetShotClockWatcher.Source = m_oScoreboard.CanResetShotClock;
			m_oCanShowScoreboardWatcher.Source = m_oScoreboard.CanShowScoreboard;
			vpcVideoPlayerControl.VideoPlayerOptions = m_oScoreboard.Options.VideoPlayer;
			vpcVideoPlayerControl.VideoPlayerController = m_oScoreboard.VideoPlayerController;
			// Binds the PictureScoreboardLogo file option to the Image of picScoreboardLogo. The
			// applier list is disposed with the form.
			m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(m_oScoreboard.Options.PictureScoreboardLogo, picScoreboardLogo, GALRARIX.OptionsModularUI.FileOptionApplier.PictureBoxPropertyEnum.Image));

			// The explicit running-state update is needed at start-up. Otherwise the label keeps
			// its designer text "Paused" until the first RunningChanged arrives, even if the clock
			// is already running.
			ApplyOptions();
			UpdateShotClockRunningDisplay();
			m_Constructed = true;
		}

        // Form events
        private void frmControlScreen_Disposed(object sender, EventArgs e)
        {
            // Watchers, the time handler, the key debouncer and the video control are disposed
            // here. m_oShotClockTime and m_oScoreboard are set to null through their properties so
            // the clock and scoreboard subscriptions are removed.
            m_oShotClockTimeHandler.Dispose();
            m_oShotClockTime = null;
            m_oCreatedByWatcher.Dispose();
            m_oFileOptionAppliers.Dispose();
            vpcVideoPlayerControl.Dispose();
            m_oCanStartShotClockWatcher.Dispose();
            m_oCanStopShotClockWatcher.Dispose();
            m_oCanResetShotClockWatcher.Dispose();
            m_oCanShowScoreboardWatcher.Dispose();
            m_oKeyDebounce.Dispose();
            m_oScoreboard = null;
        }
        private void frmControlScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close already in progress, an application exit or the owner closing all pass
            // through without asking. Any other close is left to the scoreboard, which may cancel
            // it depending on ConfirmCloseScoreboard.
            if (IsClosing)
            {
                return;
            }
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.FormOwnerClosing)
            {
                return;
            }
            // e.Cancel is copied to a local because a property cannot be passed by ref, and the
            // result is written back afterwards.
            bool cancel = e.Cancel;
            m_oScoreboard.FormClosing(ref cancel, m_oScoreboard.Options.ConfirmCloseScoreboard.Value);
            e.Cancel = cancel;
        }

		// Form procedures
		void ApplyOptions()
		{
			m_oCover.Cover();

			// Apply the options
			ScoreboardOptions oOptions = m_oScoreboard.Options;
			// Replaces the designer captions, such as "Reset (35)", with the configured shot clock
			// lengths formatted as seconds.
			UpdateShotClockResetButton(btnShotClockReset1, oOptions.TimeShotClockLength1.Value);
			UpdateShotClockResetButton(btnShotClockReset2, oOptions.TimeShotClockLength2.Value);
			lblShotClock.Text = oOptions.TextShotClock.Value;
			vpcVideoPlayerControl.UpdateVideoQueues();
			vpcVideoPlayerControl.Enabled = oOptions.VideosEnabled.Value;

			// Show controls
			lblShotClock.Visible = true;
			lblShotClockRunningState.Visible = true;
			ledtShotClock.Visible = true;
			picScoreboardLogo.Visible = true;
			btnShotClockReset1.Visible = true;
			btnShotClockReset2.Visible = true;
			btnShotClockStart.Visible = true;
			btnShotClockStop.Visible = true;

			// Hide controls
			picScoreboardLogoNoShotClock.Visible = false;

			Microsoft.VisualBasic.Collection oDigitControls = null;
			CommonFunctions.SetDigitType(this, oOptions.DigitType.Value, ref oDigitControls);
            m_oKeyDebounce.Options = oOptions.KeyDebounce;
            m_oShotClockTimeHandler.ClearKey = oOptions.KeyClearValue.Value;
            // Runs after visibility and enabled states change, in case the focused control can no
            // longer take focus.
            UpdateActiveControl();

			m_oCover.Uncover();
		}
		void UpdateActiveControl()
		{
			// If focus sits on a control that cannot be focused, it moves forward to the next tab
			// stop, searching nested controls and wrapping around.
			if (ActiveControl != null)
			{
				if (!ActiveControl.CanFocus)
				{
					SelectNextControl(ActiveControl, true, true, false, true);
				}
			}
		}
		void UpdateHighlightVisible()
		{
			// The highlight is hidden whenever the form is inactive, and SelectedElement(null,
			// false) clears any current selection.
			ctlHighlight.HideHighlight = !IsFormActive;
			ctlHighlight.SelectedElement(null, false);
		}
		void UpdateShotClockResetButton(Button TheButton, TimeSpan TheTimespan)
		{
			TheButton.Text = "Reset (" + UIHelper.FormatTimeAsSeconds(TheTimespan) + ")";
		}

		// Scoreboard events
		void m_oScoreboard_OptionsChanged(ShotClockStandard sender)
		{
			ApplyOptions();
		}

		// UI events
		void btnHelp_Click(object sender, EventArgs e)
		{
			m_oScoreboard.ShowHelp(new FormWrapper(this));
		}
		void btnOptions_Click(object sender, EventArgs e)
		{
			m_oScoreboard.ShowOptions(new FormWrapper(this));
		}
		void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// When IsBlank is true only the text is cleared, and ForeColor keeps its last value.
		/// Otherwise the label shows "Running" in green or "Paused" in red.
		/// </summary>
		void UpdateRunningDisplay(Label TheLabel, bool TheIsRunning, bool IsBlank)
		{
			if (IsBlank)
			{
				TheLabel.Text = "";
			}
			else if (TheIsRunning)
			{
				TheLabel.Text = "Running";
				TheLabel.ForeColor = Color.FromArgb(0, 192, 0);
			}
			else
			{
				TheLabel.Text = "Paused";
				TheLabel.ForeColor = Color.Red;
			}
		}
		void frmControlScreen_KeyDown(object sender, KeyEventArgs e)
		{
            // The key is handed to the debouncer before UIHelper gets the raw key-down, so the
            // debounced path also sees every press.
            m_oKeyDebounce.KeyDown(e.KeyCode);

            if (UIHelper.ExecuteScoreboardActionForKeyDownScoreboardForm(e, m_oScoreboard, this))
            {
                return;
            }
		}
		void frmControlScreen_KeyUp(object sender, KeyEventArgs e)
		{
            m_oKeyDebounce.KeyUp(e.KeyCode);

            if (UIHelper.ExecuteScoreboardActionForKeyUpScoreboardForm(e, m_oScoreboard, this))
            {
                return;
            }
		}
        private void m_oKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            if (UIHelper.ExecuteScoreboardActionForKeyDebouncedScoreboardForm(TheKey, m_oScoreboard, this))
            {
                return;
            }
        }
		void frmControlScreen_SizeChanged(object sender, EventArgs e)
		{
			// Resizes done by code are skipped here. frmControlScreen_CodeResizingChanged
			// stretches once when code resizing ends.
			if (CodeResizing)
			{
				return;
			}
			StretchContents();
		}
		void frmControlScreen_CodeResizingChanged(GALRARIX.Scoreboard.BaseScoreboardForm sender, bool IsCodeResizing)
		{
			// For example, if code resizing starts at 568x397 and ends at 640x450, one stretch
			// runs at the end. If it ends at 568x397 again, nothing is redone.
			if (IsCodeResizing)
			{
				m_CodeResizingSize = ClientSize;
			}
			else
			{
				// Stretch when the size changed during code resizing
				if (m_CodeResizingSize != ClientSize)
				{
					StretchContents();
				}
			}
		}
		void StretchContents()
		{
			// The check is needed because SizeChanged can arrive during InitializeComponent,
			// before the constructor creates m_oStretch.
			if (m_oStretch != null)
			{
				m_oCover.Cover();
				Microsoft.VisualBasic.Collection oStretchControls = null;
				m_oStretch.StretchProps(ref oStretchControls);
				if (m_oAutoSizeLabels != null)
				{
					m_oAutoSizeLabels.RefreshFont();
				}
				// Controls have moved, so any drawn highlight is cleared rather than left at stale
				// coordinates.
				ctlHighlight.SelectedElement(null, false);
				m_oCover.Uncover();
			}
		}
		void btnShotClockReset1_Click(object sender, EventArgs e)
		{
			// Reset 1 passes false to ShotClockTimeReset1, while Reset 2 calls ShotClockTimeReset2
			// with no arguments.
			m_oScoreboard.ShotClockTimeReset1(false);
		}
		void btnShotClockReset2_Click(object sender, EventArgs e)
		{
			m_oScoreboard.ShotClockTimeReset2();
		}
		void btnShotClockStart_Click(object sender, EventArgs e)
		{
			// A click only asks the controller to start or stop. Button states follow the CanStart
			// and CanStop watchers, not the click itself.
			m_oScoreboard.ShotClockTimeController.StartRunning();
		}
		void btnShotClockStop_Click(object sender, EventArgs e)
		{
			m_oScoreboard.ShotClockTimeController.StopRunning();
		}
		void m_oCanStartShotClockWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData)
		{
			UpdateStartButton(btnShotClockStart, NewData);
		}
		void m_oCanStopShotClockWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData)
		{
			UpdateStopButton(btnShotClockStop, NewData);
		}
		void m_oCanResetShotClockWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData)
		{
			// A single watcher drives both reset buttons, so they are always enabled or disabled
			// together.
			btnShotClockReset1.Enabled = NewData;
			btnShotClockReset2.Enabled = NewData;
		}
		void m_oShotClockTime_RunningChanged(IClockSource sender, bool NewRunning)
		{
			UpdateShotClockRunningDisplay();
		}
		void UpdateShotClockRunningDisplay()
		{
			// The running state is read from the scoreboard's clock at call time, so this works
			// both at start-up and from RunningChanged.
			UpdateRunningDisplay(lblShotClockRunningState, m_oScoreboard.ShotClockTime.Running, false);
		}
		/// <summary>
		/// The buzzer sounds for as long as the mouse button is held: it starts on MouseDown and
		/// stops on MouseUp.
		/// </summary>
		void btnSoundBuzzer_MouseDown(object sender, MouseEventArgs e)
		{
			m_oScoreboard.SoundBuzzerStart();
		}
		void btnSoundBuzzer_MouseUp(object sender, MouseEventArgs e)
		{
			m_oScoreboard.SoundBuzzerStop();
		}
		void btnShowScoreboard_Click(object sender, EventArgs e)
		{
			m_oScoreboard.ShowScoreboard();
		}
		void m_oCanShowScoreboardWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData)
		{
			btnShowScoreboard.Enabled = NewData;
		}
		void btnCorrection_Click(object sender, EventArgs e)
		{
			UIHelper.ShowCorrectionScreen(new FormWrapper(this), m_oScoreboard);
		}
		void UpdateStartButton(Button TheButton, bool CanUse)
		{
			// A usable Start button is enabled and lime, and an unusable one is disabled with a
			// transparent background. UpdateStopButton does the same with a red background.
			Button oButton = TheButton;
			if (CanUse)
			{
				oButton.Enabled = true;
				oButton.BackColor = Color.Lime;
			}
			else
			{
				oButton.Enabled = false;
				oButton.BackColor = Color.Transparent;
			}
			oButton = null;
		}
		void UpdateStopButton(Button TheButton, bool CanUse)
		{
			Button oButton = TheButton;
			if (CanUse)
			{
				oButton.Enabled = true;
				oButton.BackColor = Color.FromArgb(255, 75, 75);
			}
			else
			{
				oButton.Enabled = false;
				oButton.BackColor = Color.Transparent;
			}
			oButton = null;
		}
		void frmControlScreen_Activated(object sender, EventArgs e)
		{
			IsFormActive = true;
		}
		void frmControlScreen_Deactivate(object sender, EventArgs e)
		{
			IsFormActive = false;
            // Pending key-up requirements are dropped when focus leaves the form, since the form
            // would never receive those key-ups.
            m_oKeyDebounce.ClearKeyUpRequirements();
		}
		private bool IsFormActive
		{
			get
			{
				return m_IsFormActive;
			}
			set
			{
				// Only a real change stores the value and refreshes the highlight, so repeated
				// Activated or Deactivate events do nothing extra.
				if (value != m_IsFormActive)
				{
					m_IsFormActive = value;
					UpdateHighlightVisible();
				}
			}
		}
		void frmControlScreen_Shown(object sender, EventArgs e)
		{
            // The form joins UnlicensedNoticeContainers once it has been shown and leaves it in
            // FormClosed.
            m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Add(this);
		}
		void frmControlScreen_FormClosed(object sender, FormClosedEventArgs e)
		{
            m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Remove(this);
		}
		void m_oCreatedByWatcher_DataChanged(SourceGenericWatcher<string> sender, string NewData)
		{
			lblCreatedBy.Text = NewData;
		}
		private void vpcVideoPlayerControl_ConfigureClicked(VideoPlayerControl sender, EventArgs e)
		{
			// The video control's configure link opens the options dialog directly on its Videos
			// tab.
			m_oScoreboard.ShowOptions(new FormWrapper(this), frmOptions.OptionsTabEnum.Videos);
		}
		private void HighlightElement_Enter(object sender, EventArgs e)
		{
			// The highlight follows focus. Only ledtShotClock has these Enter and Leave handlers
			// attached in the designer code.
			ctlHighlight.SelectedElement((Control)sender, false);
		}
		private void HighlightElement_Leave(object sender, EventArgs e)
		{
			ctlHighlight.ElementNotSelected((Control)sender);
		}
	}
}
