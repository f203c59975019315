/*
 * Keeps a FormState record of where and how the form is shown, and can put the form back into a
 * saved state. The LocationChanged and SizeChanged handlers call RecordCurrentState, which updates
 * the record only in Interactive mode. Moves made by the form's own code (the IsFullScreen setter,
 * FlipFullScreen, LoadState) are wrapped in SkipRecordStart/SkipRecordStop and
 * SetCodeResizing(true/false). This keeps their in-between moves out of the record, and
 * CodeResizingChanged reports true and then false. LoadState applies a saved state per mode,
 * replaces the record with a clone and raises StateChanged. SaveState hands out m_oState.Clone()
 * rather than the record itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GALRARIX.ScoreboardComponents;
using System.Drawing;
using GALRARIX.Common;
namespace GALRARIX.Scoreboard
{
/// <summary>
/// Class definition for the BaseScoreboardForm base scoreboard  form class, from which each scoreboard class will inherit.
/// </summary>
partial class BaseScoreboardForm
{
	#region DECLARATIONS

	//Holds a value indicating if the form is currently being closed by the CloseForm method
	private bool m_IsClosing;
	//Holds the FullScreen object, which manages the forms full screen appearance
	private FullScreen m_oFullScreen;
	//Holds a record of the current form state
	private FormState m_oState;
	//Holds the number of calls to SkipRecordStart()
	private long m_lSkipRecordCount;
	/// <summary>
	/// True only while a code-driven placement change is running; changed only through
	/// SetCodeResizing, so CodeResizingChanged fires once per real transition.
	/// </summary>
	private bool m_CodeResizing;
	public delegate void StateChangedEventHandler(BaseScoreboardForm sender);
	/// <summary>
	/// Backing delegate for StateChanged, invoked from OnStateChanged after the record has been
	/// updated or replaced.
	/// </summary>
	private StateChangedEventHandler StateChangedEvent;
	public delegate void CodeResizingChangedEventHandler(BaseScoreboardForm sender, bool IsCodeResizing);

	private CodeResizingChangedEventHandler CodeResizingChangedEvent;

	#endregion
	#region DEFINITIONS
	public event StateChangedEventHandler StateChanged
	{
		// Synchronized locks the instance, so concurrent add and remove calls cannot lose a
		// subscription while the delegate is recombined.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			StateChangedEvent = (StateChangedEventHandler)System.Delegate.Combine(StateChangedEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			StateChangedEvent = (StateChangedEventHandler)System.Delegate.Remove(StateChangedEvent, value);
		}
	}
	public event CodeResizingChangedEventHandler CodeResizingChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			CodeResizingChangedEvent = (CodeResizingChangedEventHandler)System.Delegate.Combine(CodeResizingChangedEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			CodeResizingChangedEvent = (CodeResizingChangedEventHandler)System.Delegate.Remove(CodeResizingChangedEvent, value);
		}
	}
	#endregion

	#region CONSTRUCTORS
	/// <summary>
	/// Creates an uninitialized instance
	/// </summary>
	protected BaseScoreboardForm()
	{
		// Wired before InitializeComponent, so any move or resize it causes already goes through
		// RecordCurrentState and its guards.
		this.LocationChanged +=  BaseScoreboardForm_LocationChanged;
		this.SizeChanged +=  BaseScoreboardForm_SizeChanged;

		m_IsClosing = false;
		m_oState = new FormState();
		m_lSkipRecordCount = 0;
		m_CodeResizing = false;
		this.InitializeComponent();

		System.Windows.Forms.Form TheForm = this;
		// FullScreen takes a Form by ref and `this` cannot be passed by ref, so a local holding
		// the form is passed instead.
		m_oFullScreen = new FullScreen(ref TheForm);
	}
	/// <summary>
	/// Initializes a new instance using the specified scoreboard object
	/// </summary>
	public BaseScoreboardForm(BaseScoreboard TheScoreboard):this()
	{

		TheScoreboard.RecordSyncContext();
		//Set the forms icon to the same as the scoreboard's
		this.Icon = TheScoreboard.Icon;
		// Interactive mode must be set before RecordCurrentState, because in any other mode it
		// records nothing; this gives the record its first bounds.
		m_oState.FormStateMode = FormState.FormStateModeEnum.Interactive;
		this.RecordCurrentState();
	}
	#endregion
	#region OTHER PUBLIC SUBS

	/// <summary>
	/// Closes the form IsClosing is set to True while that this happens
	/// </summary>
	public void CloseForm()
	{
		// The flag is true only for the duration of the Close call, so closing handlers can read
		// IsClosing to tell a CloseForm close from any other close.
		this.m_IsClosing = true;
		this.Close();
		this.m_IsClosing = false;
	}
	#endregion
	#region OTHER PROTECTED SUBS
	/// <summary>
	/// Indicates if the form is closing. Only True while CloseForm code is being run.
	/// </summary>
	protected bool IsClosing
	{
		get
		{
			return m_IsClosing;
		}
	}
	#endregion

	#region PROPERTIES
	/// <summary>
	/// Indicates if the form should be shown in full screen
	/// </summary>
	public bool IsFullScreen
	{
		get
		{
			// m_oFullScreen is assigned only after InitializeComponent, so a read before then
			// reports false.
			if ((m_oFullScreen == null)) {
				return false;
			}
			return m_oFullScreen.IsFullScreen;
		}
		set
		{
			// Ignored quietly, with no error, unless the record is in Interactive mode.
			if (!(this.CanUserChangeFullScreen)) {
				return;
			}
			// Raising the skip count keeps the moves and resizes fired by the toggle from being
			// recorded one by one; the single RecordCurrentState after SkipRecordStop stores the
			// final placement.
			this.SkipRecordStart();
			this.SetCodeResizing(true);
			m_oFullScreen.IsFullScreen = value;
			this.SetCodeResizing(false);
			this.SkipRecordStop();
			this.RecordCurrentState();
		}
	}
	#endregion

	#region OTHER PUBLIC SUBS

	/// <summary>
	/// Toggles the forms full screen state
	/// </summary>
	public void FlipFullScreen()
	{
		// Same bracketing and order as the IsFullScreen setter, but it flips the current state
		// instead of setting one.
		if (!(this.CanUserChangeFullScreen)) {
			return;
		}
		this.SkipRecordStart();
		this.SetCodeResizing(true);
		m_oFullScreen.FlipState();
		this.SetCodeResizing(false);
		this.SkipRecordStop();
		this.RecordCurrentState();
	}
	#endregion

	#region OTHER PROTECTED SUBS

	/// <summary>Indicates if the user can change the full screen state of the form</summary>
	protected bool CanUserChangeFullScreen
	{
		get
		{
			// A null mode, or Display or Desktop mode, blocks user full-screen changes.
			if ((m_oState.FormStateMode == null || (m_oState.FormStateMode != FormState.FormStateModeEnum.Interactive))) {
				return false;
			}
			return true;
		}
	}

	#endregion

	#region OTHER PRIVATE SUBS
	/// <summary>
	/// Returns a rectangle that is validated to be on-screen
	/// </summary>
	private Rectangle EnsureBoundsOnScreen(ref Rectangle CurrentBounds)
	{
		// Rectangle is a struct, so only this copy is adjusted and the caller's value is left as
		// it was.
		Rectangle ValidatedBounds = CurrentBounds;

		Rectangle VirtualScreen = SystemInformation.VirtualScreen;

		//Move to the left of the virtual screen if off its right edge
		if ((ValidatedBounds.Right > VirtualScreen.Right)) {
			// Example: with a 0,0,1920x1080 virtual screen and bounds at X=1800 and width 400,
			// Right is 2200, so X becomes 1520. Right and bottom are handled before left and top,
			// so an oversized rectangle ends at the left/top edge and is then clipped to the
			// screen's size.
			ValidatedBounds.X = VirtualScreen.Right - ValidatedBounds.Width;
		}

		//Move up to the bottom of the virtual screen if off its bottom edge
		if ((ValidatedBounds.Bottom > VirtualScreen.Bottom)) {
			ValidatedBounds.Y = VirtualScreen.Bottom - ValidatedBounds.Height;
		}

		//Move to the right of the virtual screen if off its left edge
		if ((ValidatedBounds.Left < VirtualScreen.Left)) {
			ValidatedBounds.X = VirtualScreen.X;
		}

		//Move up to the top of the virtual screen if off its top edge
		if ((ValidatedBounds.Top < VirtualScreen.Top)) {
			ValidatedBounds.Y = VirtualScreen.Y;
		}

		//If wider than the virtual screen, reduce width to the virtual screen width
		if ((ValidatedBounds.Width > VirtualScreen.Width)) {
			ValidatedBounds.Width = VirtualScreen.Width;
		}

		//If taller than the virtual screen, reduce height to the virtual screen height
		if ((ValidatedBounds.Height > VirtualScreen.Height)) {
			ValidatedBounds.Height = VirtualScreen.Height;
		}

		return ValidatedBounds;
	}

	#endregion

	#region STATE PUBLIC SUBS

	/// <summary>Loads the saved state from the passed form state object</summary>
	public bool LoadState(FormState TheState)
	{
		// The brackets keep the handlers from recording the in-between moves; LoadStateInternal
		// still raises StateChanged itself when it succeeds.
		this.SkipRecordStart();
		this.SetCodeResizing(true);
		bool LoadStateResult = this.LoadStateInternal(TheState);
		this.SetCodeResizing(false);
		this.SkipRecordStop();
		return LoadStateResult;
	}
	private bool LoadStateInternal(FormState TheState)
	{
		FormState NewState = TheState;

		// A null state, or any required field that is null, returns false before the form is
		// touched, and the record stays unchanged.
		if ((TheState == null)) {
			return false;
		}

		if ((NewState.FormStateMode == null)) {
			return false;
		}

		// Required fields per mode: Interactive needs Bounds, IsMaximized and IsFullScreen;
		// Display needs Display, Bounds and IsFullScreen; Desktop needs Bounds and IsFullScreen.
		switch (NewState.FormStateMode) {
			case FormState.FormStateModeEnum.Interactive:
				if ((NewState.Bounds == null)) {
					return false;
				}

				if ((NewState.IsMaximized == null)) {
					return false;
				}

				if ((NewState.IsFullScreen == null)) {
					return false;
				}

				//Test if the saved state is the current one
				if ((this.m_oState.FormStateMode != null && this.m_oState.FormStateMode == NewState.FormStateMode && this.m_oState.Bounds != null && this.m_oState.Bounds == NewState.Bounds && this.m_oState.IsMaximized != null && this.m_oState.IsMaximized == NewState.IsMaximized && this.m_oState.IsFullScreen != null && this.m_oState.IsFullScreen == NewState.IsFullScreen)) {
					//Is current state, no need to do any change
				}
				else {
					//Turn off full screen, set the window state to Normal, set the form border style to sizable
					m_oFullScreen.IsFullScreen = false;
					if ((this.WindowState != FormWindowState.Normal)) {
						this.WindowState = FormWindowState.Normal;
					}
					// The border is set before the next line measures the frame. Saved Bounds hold
					// the client origin in screen coordinates plus the client size, so the window
					// is moved back by the client offset and grown by the frame size. Example:
					// client (100,100) 800x600, offset (8,31) and frame 16x39 give a window at
					// (92,69) 816x639.
					this.FormBorderStyle = FormBorderStyle.Sizable;
					//Move and size the form
					this.Bounds = new Rectangle(NewState.Bounds.Value.Location - (Size)(this.PointToScreen(Point.Empty) - (Size) this.Location), NewState.Bounds.Value.Size + (this.Size - this.ClientSize));
					//Maximize the form if necessary
					if (NewState.IsMaximized.GetValueOrDefault()) {
						// Maximizing comes after the normal bounds are set, so those bounds are
						// already in place underneath.
						this.WindowState = FormWindowState.Maximized;
					}
					//Change full screen state if necessary
					m_oFullScreen.IsFullScreen = NewState.IsFullScreen.Value;
				}

				break;
			// In Display mode, Bounds are taken relative to the saved display's origin, and the
			// window has no border.
			case FormState.FormStateModeEnum.Display:
				if ((NewState.Display == null)) {
					return false;
				}

				if ((NewState.Bounds == null)) {
					return false;
				}

				if ((NewState.IsFullScreen == null)) {
					return false;
				}

				//Test if the saved state is the current one
				if ((this.m_oState.FormStateMode != null && this.m_oState.FormStateMode == NewState.FormStateMode && this.m_oState.Display != null && this.m_oState.Display.Bounds == NewState.Display.Bounds && this.m_oState.Bounds != null && this.m_oState.Bounds == NewState.Bounds && this.m_oState.IsFullScreen != null && this.m_oState.IsFullScreen == NewState.IsFullScreen)) {
					//Is current state, no need to do any change
				}
				else {
					//Turn off full screen, set the window state to Normal, remove the form border
					m_oFullScreen.IsFullScreen = false;
					if ((this.WindowState != FormWindowState.Normal)) {
						this.WindowState = FormWindowState.Normal;
					}
					this.FormBorderStyle = FormBorderStyle.None;
					//Size and locate the form on the saved bounds
					if (NewState.IsFullScreen.GetValueOrDefault()) {
                        // Full screen in Display mode covers the whole saved display rectangle.
                        this.Bounds = NewState.Display.Bounds;
					}
					else {
						// Example: display at (1920,0) and saved Bounds (100,50) 640x480 place the
						// form at (2020,50) 640x480.
						this.Bounds = new Rectangle(NewState.Display.Bounds.Location + (Size) NewState.Bounds.Value.Location, NewState.Bounds.Value.Size);
					}

					//Change the full screen state is necessary
					m_oFullScreen.IsFullScreen = NewState.IsFullScreen.Value;
				}

				break;
			// In Desktop mode, Bounds are used directly as screen coordinates for a borderless
			// window.
			case FormState.FormStateModeEnum.Desktop:
				if ((NewState.Bounds == null)) {
					return false;
				}

				if ((NewState.IsFullScreen == null)) {
					return false;
				}

				//Test if the saved state is the current one
				if ((this.m_oState.FormStateMode != null && this.m_oState.FormStateMode == NewState.FormStateMode && this.m_oState.Bounds != null && this.m_oState.Bounds == NewState.Bounds && this.m_oState.IsFullScreen != null && this.m_oState.IsFullScreen == NewState.IsFullScreen)) {
					//Is current state, no need to do any change
				}
				else {
					//Turn off full screen, set the window state to Normal, remove the form border
					m_oFullScreen.IsFullScreen = false;
					if ((this.WindowState != FormWindowState.Normal)) {
						this.WindowState = FormWindowState.Normal;
					}
					this.FormBorderStyle = FormBorderStyle.None;
					//Size and locate the form to the saved bounds
					this.Bounds = NewState.Bounds.Value;
					//Change full screen state if necessary
					m_oFullScreen.IsFullScreen = NewState.IsFullScreen.Value;
				}
				break;
			default:
				return false;
		}
		// The record is replaced only after the form has been changed or found to match.
		// RecordCurrentBounds then writes the window's actual bounds into the new record's
		// CurrentBounds.
		this.m_oState = NewState.Clone();
		this.RecordCurrentBounds();
		NewState = null;
		// Raised even when the state already matched and nothing was moved.
		this.OnStateChanged();
		return true;
	}

	/// <summary>
	/// Returns a current copy of the form's internal state object
	/// </summary>
	public FormState SaveState()
	{
		return m_oState.Clone();
	}

	/// <summary>
	/// Prevent changes to formstate from being recorded
	/// </summary>
	private void SkipRecordStart()
	{
		// A counter rather than a flag, so brackets can nest; recording resumes only once every
		// start has been matched by a stop.
		m_lSkipRecordCount += 1;
	}
	/// <summary>
	/// Stop preventing changes to formstate from being recorded
	/// </summary>
	private void SkipRecordStop()
	{
		m_lSkipRecordCount -= 1;
	}

	private void RecordCurrentState()
	{
		if ((m_lSkipRecordCount > 0)) {
			return;
		}
		// Skipping minimized windows keeps the last visible placement as the stored one.
		if ((this.WindowState == FormWindowState.Minimized)) {
			//Do not record when minimized
			return;
		}
		if ((this.m_oState.FormStateMode == null)) {
			//Don't record if there is no FormState mode yet
			return;
		}
		// Only Interactive mode is recorded from window events; Display and Desktop placements
		// come only from LoadState.
		if ((this.m_oState.FormStateMode == FormState.FormStateModeEnum.Interactive)) {
			if ((this.WindowState == FormWindowState.Normal)) {
				// Taken only while Normal, so a maximized window keeps its last normal client
				// bounds for restoring later.
				this.m_oState.Bounds = new Rectangle(this.PointToScreen(Point.Empty), this.ClientSize);
			}
			this.RecordCurrentBounds();
			// While the form is full screen, IsMaximized keeps its previous value.
			if (!m_oFullScreen.IsFullScreen) {
				this.m_oState.IsMaximized = (this.WindowState == FormWindowState.Maximized);
			}
			this.m_oState.IsFullScreen = this.m_oFullScreen.IsFullScreen;
			this.OnStateChanged();
		}
	}

	private void RecordCurrentBounds()
	{
		if ((this.WindowState != FormWindowState.Minimized)) {
			//Only save current bounds when Normal or Maximized
			this.m_oState.CurrentBounds = this.Bounds;
		}
	}

	private void BaseScoreboardForm_LocationChanged(System.Object sender, System.EventArgs e)
	{
		this.RecordCurrentState();
	}

	private void BaseScoreboardForm_SizeChanged(System.Object sender, System.EventArgs e)
	{
		this.RecordCurrentState();
	}

	/// <summary>
	/// Virtual, so derived forms can add their own work around raising StateChanged.
	/// </summary>
	protected virtual void OnStateChanged()
	{
		StateChangedEvent?.Invoke(this);
	}

	#endregion
	#region PUBLIC PROPERTIES
	public bool CodeResizing
	{
		get
		{
			return m_CodeResizing;
		}
	}
	private void SetCodeResizing(bool IsCodeResizing)
	{
		// Setting the value it already has raises no event.
		if ((IsCodeResizing == m_CodeResizing)) {
			return;
		}
		m_CodeResizing = IsCodeResizing;
		CodeResizingChangedEvent?.Invoke(this, m_CodeResizing);
	}
	#endregion
}
}
