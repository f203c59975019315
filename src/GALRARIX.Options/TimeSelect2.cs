/*
 * Edits a TimeSpan through up to three numeric boxes for hours, minutes and seconds, plus an
 * optional empty state that blanks all boxes together. A part is shown only while its maximum is
 * above zero. Values set in code go through UseNewTimeAndIsEmpty, which pushes them into the boxes
 * with UpdateControls and raises the change events. Edits typed into the boxes come back through
 * the ValueChanged handlers into RecalcFromControls, which reaches the same commit point.
 * m_SettingControls stops programmatic writes to the boxes from feeding back into a recalculation,
 * and BeginInit/EndInit postpone all cross-checks and layout until the outermost EndInit.
 */
using GALRARIX.CommonInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;



namespace GALRARIX.Options
{
	internal partial class TimeSelect2 : UserControl, ISkipChildControls, System.ComponentModel.ISupportInitialize
	{

		/// <summary>
		/// Decimal places shown for seconds, from 0 to 7; RoundSecondsToDecimals rounds every
		/// seconds value and limit to this precision.
		/// </summary>
		private int m_iSecondsDecimals;

		private bool m_CanClear;
		private bool m_ShowClearButton;
		/// <summary>
		/// While true, every box shows empty and m_oTime holds the minimum time from
		/// GetMinimumTime.
		/// </summary>
		private bool m_IsEmpty;
		private int m_iButtonWidth;
		private bool m_ButtonWidthAutoSize;
		/// <summary>
		/// Set only while UpdateControlSize assigns Size, so that the SizeChanged handler does not
		/// lay the control out again in response to its own resize.
		/// </summary>
		private bool m_ChangingSize;
		/// <summary>
		/// Right edge of the last part placed by UpdateSize; UpdateControlSize uses it as the
		/// control width.
		/// </summary>
		private long m_lControlWidth;
		/// <summary>
		/// True while this code writes into the boxes; the box value and empty handlers then return
		/// early instead of recalculating Time from a half-updated set of boxes.
		/// </summary>
		private bool m_SettingControls;
		/// <summary>
		/// Nesting depth of BeginInit calls; IsInitializing is true while it is above zero.
		/// </summary>
		private long m_lInit;
		private System.TimeSpan m_oTime;
		private string m_sTimeLabel;
		// Internal use
		private long m_lLabelWidth;
		private long m_lBoxWidthHours;
		private long m_lBoxWidthMinutes;
		private long m_lBoxWidthSeconds;
		/// <summary>
		/// A maximum of zero hides that part in UpdateSize and removes it from every time
		/// calculation.
		/// </summary>
		private long m_lMaxHours;
		private long m_lMaxMinutes;
		private decimal m_dMaxSeconds;
		private long m_lMinHours;
		private long m_lMinMinutes;
		private decimal m_dMinSeconds;

		/// <summary>
		/// Built in the constructor and attached to btnClear only after InitializeComponent has
		/// created the button.
		/// </summary>
		private GALRARIX.Common.ButtonImageResizer m_oClearButtonImageResizer;

		/// <summary>
		/// m_Constructed becomes true at the end of the constructor and m_Scaled after the first
		/// real scaling, so ScaleControl resizes the parts at most once.
		/// </summary>
		private bool m_Constructed;
		private bool m_Scaled;

		#region Events

		public event TimeChangedEventHandler TimeChanged;

		public delegate void TimeChangedEventHandler(TimeSelect2 sender, System.TimeSpan NewTime);

		public event IsEmptyChangedEventHandler IsEmptyChanged;

		public delegate void IsEmptyChangedEventHandler(TimeSelect2 sender, bool NewIsEmpty);

		#endregion Events

		#region Properties

		public Font LabelFont
		{
			get
			{
				return lblName.Font;
			}

			set
			{
				lblName.Font = value;

				// The label height feeds the vertical centering in UpdateSize, so a font change
				// needs a new layout.
				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public Font TimeFont
		{
			get
			{
				return nsHours.BoxFont;
			}

			set
			{
				// All boxes and both colons share one font so that the parts keep the same height
				// on one row.
				nsHours.BoxFont = value;
				nsMinutes.BoxFont = value;
				nsSeconds.BoxFont = value;
				lblColonHM.Font = value;
				lblColonMS.Font = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public string TimeLabel
		{
			get
			{
				return m_sTimeLabel;
			}

			set
			{
				m_sTimeLabel = value;
				lblName.Text = m_sTimeLabel;
			}
		}

		public TimeSpan Time
		{
			get
			{
				TimeSpan ReturnTime = default;

				ReturnTime = m_oTime;
				return ReturnTime;
			}

			set
			{
				if ( IsInitializing )
				{
					// During initialization the value is only stored; UpdateDependentProperties
					// pushes it into the boxes at EndInit.
					m_oTime = value;
				}
				else
				{
					// Assigning exactly the minimum time keeps the current empty state, because an
					// empty control also holds that time; any other value ends the empty state.
					// Example: with all minimums at zero, setting TimeSpan.Zero while empty leaves
					// it empty.
					if ( value == GetMinimumTime() )
					{
						UseNewTimeAndIsEmpty( value, m_IsEmpty );
					}
					else
					{
						UseNewTimeAndIsEmpty( value, false );
					}
				}
			}
		}

		public bool IsEmpty
		{
			get
			{
				bool ReturnIsEmpty = default;

				ReturnIsEmpty = m_IsEmpty;
				return ReturnIsEmpty;
			}

			set
			{
				if ( value == m_IsEmpty )
				{
					return;
				}

				if ( IsInitializing )
				{
					m_IsEmpty = value;
					return;
				}

				// A request to become empty is ignored without notice while CanClear is false.
				if ( ! IsEmptyValid( value ) )
				{
					return;
				}

				// Going empty resets the time to the minimum, so Time always reads the minimum
				// while the control is empty.
				if ( value )
				{
					// Time to min time and empty
					UseNewTimeAndIsEmpty( GetMinimumTime(), value );
				}
				else
				{
					// Empty to false, Time does not change
					// Assume that values have valid time
					UseNewTimeAndIsEmpty( m_oTime, value );
				}
			}
		}

		public long LabelWidth
		{
			get
			{
				return m_lLabelWidth;
			}

			set
			{
				m_lLabelWidth = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public long BoxWidthHours
		{
			get
			{
				return m_lBoxWidthHours;
			}

			set
			{
				m_lBoxWidthHours = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public long BoxWidthMinutes
		{
			get
			{
				return m_lBoxWidthMinutes;
			}

			set
			{
				m_lBoxWidthMinutes = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public long BoxWidthSeconds
		{
			get
			{
				return m_lBoxWidthSeconds;
			}

			set
			{
				m_lBoxWidthSeconds = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public long MaxHours
		{
			get
			{
				return m_lMaxHours;
			}

			set
			{
				// Negative values are ignored and the old maximum stays.
				if ( value < 0L )
				{
					return;
				}

				m_lMaxHours = value;

				if ( IsInitializing )
				{
					return;
				}

				// Keeps minimum at or below maximum by lowering the minimum through its own
				// setter, which also updates its box and recalculates.
				if ( m_lMinHours > m_lMaxHours )
				{
					MinHours = m_lMaxHours;
				}

				// The current box value is clamped before Maximum is lowered, under the guard, so
				// the box change does not start a recalculation midway.
				m_SettingControls = true;

				if ( ! nsHours.IsEmpty )
				{
					nsHours.Value = Math.Min( nsHours.Value, new decimal( m_lMaxHours ) );
				}

				nsHours.Maximum = new decimal( m_lMaxHours );
				m_SettingControls = false;
				// Crossing between zero and a positive maximum shows or hides the hours part, so
				// the layout is redone before Time is rebuilt from the boxes.
				UpdateSize();
				RecalcFromControls();
			}
		}

		public long MaxMinutes
		{
			get
			{
				return m_lMaxMinutes;
			}

			set
			{
				if ( value < 0L )
				{
					return;
				}

				m_lMaxMinutes = value;

				if ( IsInitializing )
				{
					return;
				}

				if ( m_lMinMinutes > m_lMaxMinutes )
				{
					MinMinutes = m_lMaxMinutes;
				}

				m_SettingControls = true;

				if ( ! nsMinutes.IsEmpty )
				{
					nsMinutes.Value = Math.Min( nsMinutes.Value, new decimal( m_lMaxMinutes ) );
				}

				nsMinutes.Maximum = new decimal( m_lMaxMinutes );
				m_SettingControls = false;
				UpdateSize();
				RecalcFromControls();
			}
		}

		public decimal MaxSeconds
		{
			get
			{
				return m_dMaxSeconds;
			}

			set
			{
				if ( decimal.Compare( value, 0m ) < 0 )
				{
					return;
				}

				m_dMaxSeconds = value;

				if ( IsInitializing )
				{
					return;
				}

				if ( decimal.Compare( m_dMinSeconds, m_dMaxSeconds ) > 0 )
				{
					MinSeconds = m_dMaxSeconds;
				}

				m_SettingControls = true;

				if ( ! nsSeconds.IsEmpty )
				{
					// The clamp uses the rounded maximum so the box limit matches what it can
					// display. Example: a maximum of 59.999 with 2 decimals gives a limit of
					// 60.00.
					nsSeconds.Value = Math.Min( nsSeconds.Value, RoundSecondsToDecimals( m_dMaxSeconds ) );
				}

				UpdateSecondsNudMax();
				m_SettingControls = false;
				UpdateSize();
				RecalcFromControls();
			}
		}

		public long MinHours
		{
			get
			{
				return m_lMinHours;
			}

			set
			{
				if ( value < 0L )
				{
					return;
				}

				m_lMinHours = value;

				if ( IsInitializing )
				{
					return;
				}

				// Raises the maximum through the MaxHours setter; that setter then finds the
				// minimum not above the maximum, so the two setters do not call each other again.
				if ( m_lMaxHours < m_lMinHours )
				{
					MaxHours = m_lMinHours;
				}

				m_SettingControls = true;

				if ( ! nsHours.IsEmpty )
				{
					nsHours.Value = Math.Max( nsHours.Value, new decimal( m_lMinHours ) );
				}

				nsHours.Minimum = value;
				m_SettingControls = false;
				RecalcFromControls();
			}
		}

		public long MinMinutes
		{
			get
			{
				return m_lMinMinutes;
			}

			set
			{
				if ( value < 0L )
				{
					return;
				}

				m_lMinMinutes = value;

				if ( IsInitializing )
				{
					return;
				}

				if ( m_lMaxMinutes < m_lMinMinutes )
				{
					MaxMinutes = m_lMinMinutes;
				}

				m_SettingControls = true;

				if ( ! nsMinutes.IsEmpty )
				{
					nsMinutes.Value = Math.Max( nsMinutes.Value, new decimal( m_lMinMinutes ) );
				}

				nsMinutes.Minimum = value;
				m_SettingControls = false;
				RecalcFromControls();
			}
		}

		public decimal MinSeconds
		{
			get
			{
				return m_dMinSeconds;
			}

			set
			{
				if ( decimal.Compare( value, 0m ) < 0 )
				{
					return;
				}

				m_dMinSeconds = value;

				if ( IsInitializing )
				{
					return;
				}

				if ( decimal.Compare( m_dMaxSeconds, m_dMinSeconds ) < 0 )
				{
					MaxSeconds = m_dMinSeconds;
				}

				m_SettingControls = true;

				if ( ! nsSeconds.IsEmpty )
				{
					nsSeconds.Value = Math.Max( nsSeconds.Value, RoundSecondsToDecimals( m_dMinSeconds ) );
				}

				UpdateSecondsNudMin();
				m_SettingControls = false;
				RecalcFromControls();
			}
		}

		public int SecondsDecimals
		{
			get
			{
				return m_iSecondsDecimals;
			}

			set
			{
				// Values outside 0 to 7 are ignored; seven places equal one tick, the finest step
				// a TimeSpan holds.
				if ( value >= 0 )
				{
					if ( value <= 7 )
					{
						m_iSecondsDecimals = value;
						m_SettingControls = true;
						nsSeconds.DecimalPlaces = value;

						// The spin step is one unit of the last shown digit. Example: 2 decimals
						// gives 10 to the power of -2, which is 0.01.
						nsSeconds.Increment = new decimal( Math.Pow( 10.0, -value ) );

						m_SettingControls = false;

						if ( IsInitializing )
						{
							return;
						}

						// Both seconds limits are rounded again with the new precision, then Time
						// is rebuilt from the boxes, whose values may now be rounded.
						m_SettingControls = true;
						UpdateSecondsNudMax();
						UpdateSecondsNudMin();
						m_SettingControls = false;
						RecalcFromControls();
					}
				}
			}
		}

		public bool CanClear
		{
			get
			{
				return m_CanClear;
			}

			set
			{
				m_CanClear = value;

				if ( IsInitializing )
				{
					return;
				}

				// m_CanClear is already false at this point, so the IsEmpty setter accepts false,
				// leaves Time as it is, fills the boxes and raises IsEmptyChanged.
				if ( ! m_CanClear )
				{
					if ( m_IsEmpty )
					{
						// Clearing the last time, force a new value
						IsEmpty = false;
					}
				}

				// Each box gets the same clear permission so that a single box cannot be blanked
				// on its own.
				UpdateSelectsForCanClear();
				UpdateSize();
			}
		}

		public bool ShowClearButton
		{
			get
			{
				return m_ShowClearButton;
			}

			set
			{
				m_ShowClearButton = value;

				if ( ! IsInitializing )
				{
					UpdateSize();
				}
			}
		}

		public int ButtonWidth
		{
			get
			{
				return m_iButtonWidth;
			}

			set
			{
				m_iButtonWidth = value;
				UpdateSize();
			}
		}

		public bool ButtonWidthAutoSize
		{
			get
			{
				return m_ButtonWidthAutoSize;
			}

			set
			{
				m_ButtonWidthAutoSize = value;
				UpdateSize();
			}
		}

		/// <summary>
		/// These bounds are relative to this control and change each time UpdateSize runs.
		/// </summary>
		public Rectangle BoundsHours
		{
			get
			{
				return nsHours.Bounds;
			}
		}

		public Rectangle BoundsMinutes
		{
			get
			{
				return nsMinutes.Bounds;
			}
		}

		public Rectangle BoundsSeconds
		{
			get
			{
				return nsSeconds.Bounds;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// The box limits are rounded copies; m_dMaxSeconds and m_dMinSeconds keep the values as
		/// they were assigned.
		/// </summary>
		private void UpdateSecondsNudMax()
		{
			decimal MaxLimit = RoundSecondsToDecimals( m_dMaxSeconds );
			nsSeconds.Maximum = MaxLimit;
		}

		private void UpdateSecondsNudMin()
		{
			decimal MinLimit = RoundSecondsToDecimals( m_dMinSeconds );
			nsSeconds.Minimum = MinLimit;
		}

		/// <summary>
		/// Adds the minimum of each visible part only. Example: hours hidden, MinMinutes 2,
		/// MaxSeconds 59 and MinSeconds 5 give 2 × 600,000,000 + 5 × 10,000,000 = 1,250,000,000
		/// ticks, which is 2:05.
		/// </summary>
		private System.TimeSpan GetMinimumTime()
		{
			System.TimeSpan ReturnGetMinimumTime = default;
			long MinimumTicks = 0L;

			if ( m_lMaxHours > 0L )
			{
				MinimumTicks = checked( MinimumTicks + m_lMinHours * TimeSpan.TicksPerHour );
			}

			if ( m_lMaxMinutes > 0L )
			{
				MinimumTicks = checked( MinimumTicks + m_lMinMinutes * TimeSpan.TicksPerMinute );
			}

			if ( decimal.Compare( m_dMaxSeconds, 0m ) > 0 )
			{
				// Seconds may be fractional, so this sum is done in decimal; Convert.ToInt64
				// rounds the result to the nearest whole tick.
				MinimumTicks = Convert.ToInt64( decimal.Add( new decimal( MinimumTicks ), decimal.Multiply( RoundSecondsToDecimals( m_dMinSeconds ), new decimal( TimeSpan.TicksPerSecond ) ) ) );
			}

			System.TimeSpan MinTime = new System.TimeSpan( MinimumTicks );

			ReturnGetMinimumTime = MinTime;
			return ReturnGetMinimumTime;
		}

		/// <summary>
		/// Single commit point for both time and empty state. Values are stored first, so event
		/// handlers already read the new state. The boxes are refreshed once, and then TimeChanged
		/// and IsEmptyChanged are raised in that order. Each event fires only when its own value
		/// actually differs.
		/// </summary>
		private void UseNewTimeAndIsEmpty(System.TimeSpan TheTime, bool TheIsEmpty)
		{
			bool Time2Changed = TheTime != m_oTime;
			bool IsEmpty2Changed = TheIsEmpty != m_IsEmpty;

			if ( Time2Changed )
			{
				m_oTime = TheTime;
			}

			if ( IsEmpty2Changed )
			{
				m_IsEmpty = TheIsEmpty;
			}

			if ( Time2Changed || IsEmpty2Changed )
			{
				UpdateControls();
			}

			if ( Time2Changed )
			{
				var handler = TimeChanged;
				if ( handler != null )
				{
					handler( this, m_oTime );
				}
			}

			if ( IsEmpty2Changed )
			{
				var handler = IsEmptyChanged;
				if ( handler != null )
				{
					handler( this, m_IsEmpty );
				}
			}
		}

		/// <summary>
		/// Splits the ticks from the largest visible unit down, so a hidden larger unit rolls into
		/// the next smaller one. Example: hours hidden and 1:30:05 gives 90 minutes and 5 seconds.
		/// While empty, the box values are left untouched and only the empty flags are set.
		/// </summary>
		private void UpdateControls()
		{
			m_SettingControls = true;

			if ( ! m_IsEmpty )
			{
				// Each control has a number of whole seconds left
				// We will subtract out the value in units * ticks per unit until ticks = 0
				long TicksLeft = m_oTime.Ticks;
				// Used to save number of units
				long LongUnits;

				if ( m_lMaxHours > 0L )
				{
					LongUnits = TicksLeft / TimeSpan.TicksPerHour;
					TicksLeft = checked( TicksLeft - LongUnits * TimeSpan.TicksPerHour );
					// The whole-unit count is clamped into the box range; values beyond it are not
					// carried anywhere else.
					nsHours.Value = new decimal( Math.Max( Math.Min( LongUnits, m_lMaxHours ), m_lMinHours ) );
				}
				else
				{
					// Hidden parts are zeroed so they never hold a stale value.
					nsHours.Value = 0m;
				}

				if ( m_lMaxMinutes > 0L )
				{
					LongUnits = TicksLeft / TimeSpan.TicksPerMinute;
					TicksLeft = checked( TicksLeft - LongUnits * TimeSpan.TicksPerMinute );
					nsMinutes.Value = new decimal( Math.Max( Math.Min( LongUnits, m_lMaxMinutes ), m_lMinMinutes ) );
				}
				else
				{
					nsMinutes.Value = 0m;
				}

				if ( decimal.Compare( m_dMaxSeconds, 0m ) > 0 )
				{
					// The remainder is turned into fractional seconds; when seconds are hidden,
					// any remainder below a minute is dropped from the display.
					decimal DecimalUnits = decimal.Divide( new decimal( TicksLeft ), new decimal( TimeSpan.TicksPerSecond ) );
					DecimalUnits = RoundSecondsToDecimals( DecimalUnits );
					// Decimal calcs can cause this, use max value to compensate
					nsSeconds.Value = Math.Max( Math.Min( DecimalUnits, RoundSecondsToDecimals( m_dMaxSeconds ) ), RoundSecondsToDecimals( m_dMinSeconds ) );
				}
				else
				{
					nsSeconds.Value = 0m;
				}
			}

			// The flags are written after the values, and all three boxes always share one empty
			// state.
			nsHours.IsEmpty = m_IsEmpty;
			nsMinutes.IsEmpty = m_IsEmpty;
			nsSeconds.IsEmpty = m_IsEmpty;
			m_SettingControls = false;
		}

		private decimal RoundSecondsToDecimals(decimal TheSeconds)
		{
			decimal ReturnRoundSecondsToDecimals = default;
			// Math.Round on a decimal uses banker's rounding, so with 0 decimals 2.5 becomes 2 and
			// 3.5 becomes 4.
			ReturnRoundSecondsToDecimals = Math.Round( TheSeconds, m_iSecondsDecimals );
			return ReturnRoundSecondsToDecimals;
		}

		/// <summary>
		/// Rebuilds the time from the boxes, from seconds up to hours. An empty visible box
		/// contributes its part's minimum. The result counts as empty only if every visible box is
		/// empty. If no part is visible, the result is zero ticks and empty.
		/// </summary>
		private void RecalcFromControls()
		{
			long NewTicks = 0L;
			bool NewIsEmpty = true;

			if ( decimal.Compare( m_dMaxSeconds, 0m ) > 0 )
			{
				// Seconds on on (max > 0)
				if ( nsSeconds.IsEmpty )
				{
					// Seconds on and empty, add in min secs
					NewTicks = Convert.ToInt64( decimal.Add( new decimal( NewTicks ), decimal.Multiply( RoundSecondsToDecimals( m_dMinSeconds ), new decimal( TimeSpan.TicksPerSecond ) ) ) );
				}
				else
				{
					// Seconds on and not empty, add in value
					NewTicks = Convert.ToInt64( decimal.Add( new decimal( NewTicks ), decimal.Multiply( nsSeconds.Value, new decimal( TimeSpan.TicksPerSecond ) ) ) );
					NewIsEmpty = false;
				}
			}

			if ( m_lMaxMinutes > 0L )
			{
				// Minutes on (max > 0)
				if ( nsMinutes.IsEmpty )
				{
					// Minutes on and empty, add in min minutes
					NewTicks = checked( NewTicks + m_lMinMinutes * TimeSpan.TicksPerMinute );
				}
				else
				{
					// Minutes on and not empty, add in value
					NewTicks = Convert.ToInt64( decimal.Add( new decimal( NewTicks ), decimal.Multiply( nsMinutes.Value, new decimal( TimeSpan.TicksPerMinute ) ) ) );
					NewIsEmpty = false;
				}
			}

			if ( m_lMaxHours > 0L )
			{
				// Hours on (max > 0)
				if ( nsHours.IsEmpty )
				{
					// Hours on and empty, add in min hours
					NewTicks = checked( NewTicks + m_lMinHours * TimeSpan.TicksPerHour );
				}
				else
				{
					// Hours on and not empty, add in value
					NewTicks = Convert.ToInt64( decimal.Add( new decimal( NewTicks ), decimal.Multiply( nsHours.Value, 36000000000m ) ) );
					NewIsEmpty = false;
				}
			}

			// Example: 1 h, 2 min and 3.5 s give 36,000,000,000 + 1,200,000,000 + 35,000,000 =
			// 37,235,000,000 ticks.
			System.TimeSpan NewTime = new System.TimeSpan( NewTicks );

			UseNewTimeAndIsEmpty( NewTime, NewIsEmpty );
		}




		private void TimeSelect_SizeChanged(object sender, EventArgs e)
		{
			// An outside resize is undone by applying the computed size again; the flag skips the
			// event caused by this control's own resize.
			if ( ! m_ChangingSize )
			{
				UpdateControlSize();
			}
		}



		/// <summary>
		/// Lays the visible parts out from left to right, starting at the label width. A colon
		/// appears only between two visible boxes, and an optional clear button comes last. The
		/// final right edge becomes the control width.
		/// </summary>
		private void UpdateSize()
		{
			int HowManyControlsUsed = 0;
			// Initial top position (centers controls in control thereby allowing different font sizes on any control)
			long LabelCurrentTop = (long)Math.Round( Math.Max( ( nsHours.Height - lblName.Height ) / 2d, 0.0 ) );
			long NumbersCurrentTop = (long)Math.Round( Math.Max( ( lblName.Height - nsHours.Height ) / 2d, 0.0 ) );
			lblName.Top = checked( (int)LabelCurrentTop );
			// Initial left position
			long CurrentLeft = m_lLabelWidth;
			bool ControlVisible = false;

			if ( m_lMaxHours > 0L )
			{
				// Use Hours
				nsHours.BoxWidth = checked( (int)m_lBoxWidthHours );
				nsHours.ButtonWidth = m_iButtonWidth;
				nsHours.ButtonWidthAutoSize = m_ButtonWidthAutoSize;
				nsHours.Location = checked( new Point( (int)CurrentLeft, (int)NumbersCurrentTop ) );
				CurrentLeft = nsHours.Right;
				ControlVisible = true;
				nsHours.Visible = true;
				HowManyControlsUsed = checked( HowManyControlsUsed + 1 );
			}
			else
			{
				nsHours.Visible = false;
			}

			if ( m_lMaxMinutes > 0L )
			{
				// Use Minutes
				// Colon H:M
				lblColonHM.Visible = ControlVisible;

				// ControlVisible records whether a box was just placed, so a colon is drawn only
				// when a box precedes it; it is cleared after a colon and set again after each
				// box.
				if ( ControlVisible )
				{
					lblColonHM.Location = checked( new Point( (int)CurrentLeft, (int)System.Math.Round( NumbersCurrentTop + ( nsHours.Height - lblColonHM.Height ) / 2d ) ) );
					CurrentLeft = lblColonHM.Right;
					ControlVisible = false;
				}
				// Box
				nsMinutes.BoxWidth = checked( (int)m_lBoxWidthMinutes );
				nsMinutes.ButtonWidth = m_iButtonWidth;
				nsMinutes.ButtonWidthAutoSize = m_ButtonWidthAutoSize;
				nsMinutes.Location = checked( new Point( (int)CurrentLeft, (int)NumbersCurrentTop ) );
				CurrentLeft = nsMinutes.Right;
				ControlVisible = true;
				nsMinutes.Visible = true;
				HowManyControlsUsed = checked( HowManyControlsUsed + 1 );
			}
			else
			{
				lblColonHM.Visible = false;
				nsMinutes.Visible = false;
			}

			if ( decimal.Compare( m_dMaxSeconds, 0m ) > 0 )
			{
				// Use Seconds
				// Colon M:S
				lblColonMS.Visible = ControlVisible;

				if ( ControlVisible )
				{
					lblColonMS.Location = checked( new Point( (int)CurrentLeft, (int)System.Math.Round( NumbersCurrentTop + ( nsMinutes.Height - lblColonMS.Height ) / 2d ) ) );
					CurrentLeft = lblColonMS.Right;
					ControlVisible = false;
				}
				// Box
				nsSeconds.BoxWidth = checked( (int)m_lBoxWidthSeconds );
				nsSeconds.ButtonWidth = m_iButtonWidth;
				nsSeconds.ButtonWidthAutoSize = m_ButtonWidthAutoSize;
				nsSeconds.Location = checked( new Point( (int)CurrentLeft, (int)NumbersCurrentTop ) );
				CurrentLeft = nsSeconds.Right;
				ControlVisible = true;
				nsSeconds.Visible = true;
				HowManyControlsUsed = checked( HowManyControlsUsed + 1 );
			}
			else
			{
				lblColonMS.Visible = false;
				nsSeconds.Visible = false;
			}

			// The button is shown only when clearing is allowed and requested. In auto size it is
			// square, using the box height as its width.
			if ( m_CanClear && m_ShowClearButton )
			{
				int ClearButtonWidth;

				if ( m_ButtonWidthAutoSize )
				{
					ClearButtonWidth = nsHours.Height;
				}
				else
				{
					ClearButtonWidth = m_iButtonWidth;
				}

				// With more than one box, the button is set apart by half its own width. Example:
				// width 20 leaves a 10-pixel gap.
				if ( HowManyControlsUsed > 1 )
				{
					CurrentLeft = checked( (long)Math.Round( CurrentLeft + ClearButtonWidth / 2d ) );
				}

				btnClear.Bounds = checked( new Rectangle( (int)CurrentLeft, (int)NumbersCurrentTop, ClearButtonWidth, nsHours.Height ) );
				CurrentLeft = btnClear.Right;
				btnClear.Visible = true;
			}
			else
			{
				btnClear.Visible = false;
			}

			m_lControlWidth = CurrentLeft;
			UpdateControlSize();
		}

		private void UpdateControlSize()
		{
			m_ChangingSize = true;
			// The height is the larger of label and box height; the guard keeps the SizeChanged
			// handler from running a second layout.
			Size = new Size( (int)m_lControlWidth, Math.Max( lblName.Height, nsHours.Height ) );
			m_ChangingSize = false;
		}



		// NumberSelects
		// 
		// Changes to a NumberSelect are recorded in RecalcFromControls, which updates the Time and IsEmpty properties and calls an event if appropriate changes were recorded.

		private void NumberSelects_BoxEnter(NumberSelect sender)
		{
			// Entering a box selects its number, so typing replaces it.
			sender.SelectNumber();
		}

		private void nsHours_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			// Writes made by this code return here, so only user edits rebuild Time.
			if ( m_SettingControls )
			{
				return;
			}

			RecalcFromControls();
		}

		private void nsMinutes_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			if ( m_SettingControls )
			{
				return;
			}

			RecalcFromControls();
		}

		private void nsSeconds_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			if ( m_SettingControls )
			{
				return;
			}

			RecalcFromControls();
		}

		private void NumberSelects_IsEmptyChanged(NumberSelect sender, bool NewIsEmpty)
		{
			// Programmatic empty changes are ignored, like value changes.
			if ( m_SettingControls )
			{
				return;
			}

			m_SettingControls = true;

			// Emptying one box empties all of them; the sender already has the new state and is
			// skipped.
			if ( NewIsEmpty )
			{
				if ( ! ReferenceEquals( sender, nsHours ) )
				{
					nsHours.IsEmpty = true;
				}

				if ( ! ReferenceEquals( sender, nsMinutes ) )
				{
					nsMinutes.IsEmpty = true;
				}

				if ( ! ReferenceEquals( sender, nsSeconds ) )
				{
					nsSeconds.IsEmpty = true;
				}
			}
			else
			{
				// Filling one box fills the others with their part's minimum, while the sender
				// keeps its own value; RecalcFromControls then turns the boxes into the new time.
				if ( ! ReferenceEquals( sender, nsHours ) )
				{
					nsHours.Value = new decimal( m_lMinHours );
					nsHours.IsEmpty = false;
				}

				if ( ! ReferenceEquals( sender, nsMinutes ) )
				{
					nsMinutes.Value = new decimal( m_lMinMinutes );
					nsMinutes.IsEmpty = false;
				}

				if ( ! ReferenceEquals( sender, nsSeconds ) )
				{
					nsSeconds.Value = RoundSecondsToDecimals( m_dMinSeconds );
					nsSeconds.IsEmpty = false;
				}
			}

			m_SettingControls = false;

			RecalcFromControls();
		}

		private void NumberSelects_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys pressed inside a box are raised again as this control's own key events, so the
			// form hosting it sees them.
			OnKeyDown( e );
		}

		private void NumberSelects_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress( e );
		}

		private void NumberSelects_KeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp( e );
		}


		// Validations

		private bool IsEmptyValid(bool TheIsEmpty)
		{
			bool ReturnIsEmptyValid = default;

			// The only rule is that the empty state needs CanClear; leaving the empty state is
			// always valid.
			if ( ! m_CanClear )
			{
				// May not be empty if not allowed to clear
				if ( TheIsEmpty )
				{
					ReturnIsEmptyValid = false;
					return ReturnIsEmptyValid;
				}
			}

			ReturnIsEmptyValid = true;

			return ReturnIsEmptyValid;
		}


		// Button

		private void UpdateSelectsForCanClear()
		{
			// Each box gets the same permission, which NumberSelects_IsEmptyChanged relies on to
			// keep them all in one state.
			nsHours.CanClear = m_CanClear;
			nsMinutes.CanClear = m_CanClear;
			nsSeconds.CanClear = m_CanClear;
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Goes through the IsEmpty setter, so the time drops to the minimum and events fire;
			// when CanClear is false nothing happens.
			IsEmpty = true;
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			// Scales the children and the stored widths once, after construction, because
			// ScaleChildren stops the framework from doing it. Passing only Location to the base
			// lets UpdateSize set this control's size. Example: factor 1.5 turns a label width of
			// 100 into 150. Later calls only redo the layout.
			if ( m_Constructed && ! m_Scaled )
			{
				// Do not need to handle Scale Width beyond the AutoSize (Location) property. This control uses its own drawing and calculations based on properties like widths, so dimensions and locations are calculated during the update.
				lblName.Scale( factor );
				nsHours.Scale( factor );
				nsMinutes.Scale( factor );
				nsSeconds.Scale( factor );
				lblColonHM.Scale( factor );
				lblColonMS.Scale( factor );

				// Using the factor to update the dependent properties.
				// The AutoScale math allows for a down or up size. The ratio is applied to the current width to get the new width. After all scaling is complete, the dependent widths are recalculated in UpdateSize.
				m_lLabelWidth = checked( (long)Math.Round( ( m_lLabelWidth ) * factor.Width ) );
				m_lBoxWidthHours = checked( (long)Math.Round( ( m_lBoxWidthHours ) * factor.Width ) );
				m_lBoxWidthMinutes = checked( (long)Math.Round( ( m_lBoxWidthMinutes ) * factor.Width ) );
				m_lBoxWidthSeconds = checked( (long)Math.Round( ( m_lBoxWidthSeconds ) * factor.Width ) );
				m_iButtonWidth = checked( (int)Math.Round( ( m_iButtonWidth ) * factor.Width ) );

				base.ScaleControl( factor, BoundsSpecified.Location );

				m_Scaled = true;
			}

			UpdateSize();
		}

		/// <summary>
		/// Returning false stops the framework from scaling the child controls, which ScaleControl
		/// scales itself.
		/// </summary>
		protected override bool ScaleChildren
		{
			get
			{
				return false;
			}
		}

		#endregion Methods

		/// <summary>
		/// Defaults: hours hidden, minutes 0 to 99 and whole seconds 0 to 59. The fields are set
		/// before InitializeComponent so that the boxes start with these limits. m_Constructed is
		/// set last, so a ScaleControl call during InitializeComponent only redoes the layout.
		/// </summary>
		public TimeSelect2()
		{
			this.SizeChanged += TimeSelect_SizeChanged;
			m_lInit = 0L;
			m_sTimeLabel = "Time:";
			m_lLabelWidth = 100L;
			m_lBoxWidthHours = 30L;
			m_lBoxWidthMinutes = 30L;
			m_lBoxWidthSeconds = 30L;
			m_lMaxHours = 0L;
			m_lMaxMinutes = 99L;
			m_dMaxSeconds = 59m;
			m_lMinHours = 0L;
			m_lMinMinutes = 0L;
			m_dMinSeconds = 0m;
			m_iSecondsDecimals = 0;
			m_CanClear = false;
			m_ShowClearButton = false;
			m_IsEmpty = false;
			m_iButtonWidth = 20;
			m_ButtonWidthAutoSize = true;
			m_SettingControls = false;
			m_oClearButtonImageResizer = new GALRARIX.Common.ButtonImageResizer( My.Resources.Resources.Clear_HighRes );
			m_Constructed = false;
			m_Scaled = false;
			InitializeComponent();
			lblName.Text = m_sTimeLabel;
			nsHours.Maximum = new decimal( m_lMaxHours );
			nsMinutes.Maximum = new decimal( m_lMaxMinutes );
			UpdateSecondsNudMax();
			UpdateSecondsNudMin();
			UpdateSize();
			UpdateControls();
			m_oClearButtonImageResizer.Button = btnClear;
			m_Constructed = true;
		}

		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			// Calls may nest; only the matching outermost EndInit applies the deferred work.
			m_lInit = checked( m_lInit + 1L );
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			m_lInit = checked( m_lInit - 1L );

			if ( m_lInit == 0L )
			{
				UpdateDependentProperties();
			}
		}

		/// <summary>
		/// Repairs what the setters skipped during initialization. Here an inverted range is fixed
		/// by raising the maximum, for example MinMinutes 10 and MaxMinutes 5 give a maximum of 10.
		/// It then sets the box limits under the guard, lays out and fills the boxes. No change
		/// events are raised.
		/// </summary>
		private void UpdateDependentProperties()
		{
			if ( m_lMinHours > m_lMaxHours )
			{
				m_lMaxHours = m_lMinHours;
			}

			if ( m_lMinMinutes > m_lMaxMinutes )
			{
				m_lMaxMinutes = m_lMinMinutes;
			}

			if ( m_dMinSeconds > m_dMaxSeconds )
			{
				m_dMaxSeconds = m_dMinSeconds;
			}

			// An empty state that CanClear forbids is dropped; otherwise an empty control takes
			// the minimum time below.
			if ( ! IsEmptyValid( m_IsEmpty ) )
			{
				m_IsEmpty = false;
			}

			if ( m_IsEmpty )
			{
				m_oTime = GetMinimumTime();
			}

			m_SettingControls = true;
			nsHours.Maximum = new decimal( m_lMaxHours );
			nsHours.Minimum = new decimal( m_lMinHours );
			nsMinutes.Maximum = new decimal( m_lMaxMinutes );
			nsMinutes.Minimum = new decimal( m_lMinMinutes );
			UpdateSecondsNudMax();
			UpdateSecondsNudMin();
			UpdateSelectsForCanClear();
			m_SettingControls = false;
			UpdateSize();
			UpdateControls();
		}

		private bool IsInitializing
		{
			get
			{
				// While true, setters only store their values and defer validation and layout to
				// EndInit.
				return m_lInit > 0L;
			}
		}
	}
}
