/*
 * Provides a user control for entering a duration, with a name label followed by optional hours,
 * optional minutes and seconds boxes that show a set number of decimals. The range and width
 * properties save their settings in fields, then call UpdateSize to lay out and size the control
 * and RecalcTime to rebuild the stored TimeSpan from the boxes. Setting Time splits the value into
 * the boxes through UpdateTime. Each box change passes through a ValueChanged handler, which wraps
 * an out-of-range value to the other end and otherwise recomputes the time and raises TimeChanged.
 * Box limits sit one step beyond the configured range so the arrows can step past either end and
 * be wrapped. Key events from the boxes are relayed as the control's own, and scaling is done by
 * hand so the stored pixel widths stay in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.CommonInterfaces;

namespace GALRARIX.Options
{
    //----------------------------------------------------------------------------------------------------
    //====================================================================================================


    //----------------------------------------------------------------------------------------------------
    /// <summary>
    /// Shot time entry control.
    /// </summary>
    /// <remarks>
    /// This control shows time in the format:  hh:mm:ss.sss
    /// hours are optional, and are omitted by setting the max hours to 0.
    /// minutes are optional, and are omitted by setting the max minutes to 0.<br></br>
    /// seconds fracional display is configurable.<br></br>
    /// If the overall width is insufficient, the time displayed may be truncated,
    /// but it is not rounded.
    /// <pre>
    /// Example Windows Settings (for connection to Control System):
    /// LabelWidth           = 100
    /// BoxWidthHours        =  60
    /// BoxWidthMinutes      =  60
    /// BoxWidthSeconds      =  80
    /// MaxHours             =  99
    /// MaxMinutes           =  99
    /// MaxSeconds           =  59.9
    /// MinHours             =   0
    /// MinMinutes           =   0
    /// MinSeconds           =   0
    /// SecondsDecimal       =   1
    /// </pre>
    /// </remarks>
    [System.ComponentModel.Designer(typeof(General.NonResizeableDesigner))]
    internal partial class TimeSelect
         : System.Windows.Forms.UserControl, GALRARIX.CommonInterfaces.ISkipChildControls
    {

        // ----------------------------------------------------------------------------------------------------
        #region  Event Handling 
        //----------------------------------------------------------------------------------------------------

        public delegate void TimeChangedEventHandler(ref TimeSelect sender, TimeSpan NewTime);
        /// <summary>
        /// Raised after a box change leaves its value in range and the time has been recomputed.
        /// Setting Time can raise it too, once for each box whose value changes, because those
        /// changes go through the same ValueChanged handlers.
        /// </summary>
        public event TimeChangedEventHandler TimeChanged;


        //----------------------------------------------------------------------------------------------------
        #endregion
        // ----------------------------------------------------------------------------------------------------
        #region  Set/Get Display 


        #region Fonts


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the font used for the label on the control
        /// </summary>
        public System.Drawing.Font LabelFont
        {
            get
            {
                return m_oLabelFont;
            }
            set
            {
                m_oLabelFont = value;
                UpdateFontForLabel();
                // UpdateSize follows because a new label font can change the label height, which
                // drives the vertical centring and the control height.
                UpdateSize();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the font used for the time field on the control
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Font TimeFont
        {
            get
            {
                return m_oTimeFont;
            }
            set
            {
                m_oTimeFont = value;
                UpdateFontForTime();
                // The boxes and colons take this font, so their height can change and the layout
                // must be redone.
                UpdateSize();
            }
        }


        private System.Drawing.Font m_oLabelFont;
        private System.Drawing.Font m_oTimeFont;
        //----------------------------------------------------------------------------------------------------
        #endregion Fonts

        #region Time

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets and sets the name sticker on the control.
        /// </summary>
        /// <returns></returns>
        public string TimeLabel
        {
            get
            {
                return m_sTimeLabel;
            }
            set
            {
                m_sTimeLabel = value;
                // Only the label text changes. The boxes still start at LabelWidth whatever the
                // length of the text.
                lblName.Text = m_sTimeLabel;
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets and Sets the time displayed in the control.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Each field is limited to its configured range.
        /// </remarks>
        public TimeSpan Time
        {
            get
            {
                return m_oTime;
            }
            set
            {
                // UpdateTime writes each part into its box. Every box whose value changes fires
                // its ValueChanged handler, which rebuilds m_oTime from the boxes. The getter can
                // therefore return the clamped time that is shown rather than the exact value
                // assigned.
                m_oTime = value;
                UpdateTime();
            }
        }


        /// <summary>
        /// The current time, kept in step with the boxes by RecalcTime. If setting Time moves no
        /// box, it keeps the assigned value unchanged.
        /// </summary>
        private System.TimeSpan m_oTime;
        private string m_sTimeLabel;
        //----------------------------------------------------------------------------------------------------
        #endregion Time
        
        #region Sizing


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the width of the label area.
        /// </summary>
        /// <remarks>
        /// Specified in pixels.<br></br>
        /// It will update the width of the control.
        /// </remarks>
        public long LabelWidth
        {
            get
            {
                return m_lLabelWidth;
            }
            set
            {
                m_lLabelWidth = value;
                // Each width setter lays out the boxes and colons again from the left and resizes
                // the control so it ends at the last shown box.
                UpdateSize();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the width of the hours text box
        /// </summary>
        /// <remarks>
        /// Specified in pixels.<br></br>
        /// It will update the width of the control.
        /// </remarks>
        public long BoxWidthHours
        {
            get
            {
                return m_lBoxWidthHours;
            }
            set
            {
                m_lBoxWidthHours = value;
                UpdateSize();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the width of the minutes text box
        /// </summary>
        /// <remarks>
        /// Specified in pixels.<br></br>
        /// It will update the width of the control.
        /// </remarks>
        public long BoxWidthMinutes
        {
            get
            {
                return m_lBoxWidthMinutes;
            }
            set
            {
                m_lBoxWidthMinutes = value;
                UpdateSize();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the width of the seconds text box
        /// </summary>
        /// <remarks>
        /// Specified in pixels.<br></br>
        /// It will update the width of the control.
        /// </remarks>
        public long BoxWidthSeconds
        {
            get
            {
                return m_lBoxWidthSeconds;
            }
            set
            {
                m_lBoxWidthSeconds = value;
                UpdateSize();
            }
        }


        /// <summary>
        /// Pixel widths. ScaleControl multiplies them by the horizontal scale factor, so the next
        /// UpdateSize uses the scaled values.
        /// </summary>
        private long m_lLabelWidth;
        private long m_lBoxWidthHours;
        private long m_lBoxWidthMinutes;
        private long m_lBoxWidthSeconds;
        //----------------------------------------------------------------------------------------------------
        #endregion Sizing

        #region Range

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the max number of hours that can be shown
        /// </summary>
        /// <remarks>
        /// Set to 0 to not show hours.
        /// </remarks>
        public long MaxHours
        {
            get
            {
                return m_lMaxHours;
            }
            set
            {
                m_lMaxHours = value;
                // The box maximum is one above the setting, so stepping up from the maximum gives
                // an out-of-range value that nudHours_ValueChanged wraps to MinHours. For example,
                // MaxHours 23 gives a box maximum of 24.
                nudHours.Maximum = value + 1;
                // A maximum of 0 hides the hours box, so the layout must be rebuilt.
                UpdateSize();
                // Rebuilds m_oTime from the boxes, because showing or hiding hours changes which
                // boxes count. This call does not itself raise TimeChanged.
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the minimum number of hours shown
        /// </summary>
        /// <remarks>
        /// Usually set to 0.
        /// </remarks>
        public long MinHours
        {
            get
            {
                return m_lMinHours;
            }
            set
            {
                // A negative minimum is ignored and the previous setting stays.
                if (value < 0)
                {
                    return;
                }
                m_lMinHours = value;
                // One below the minimum, mirroring MaxHours, so stepping down from the minimum
                // wraps to MaxHours. For example, MinHours 0 gives a box minimum of -1.
                nudHours.Minimum = value - 1;
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets and sets the maximum number of minutes
        /// </summary>
        /// <remarks>
        /// Set to 0 to not show minutes.
        /// </remarks>
        public long MaxMinutes
        {
            get
            {
                return m_lMaxMinutes;
            }
            set
            {
                m_lMaxMinutes = value;
                // Same one-above rule as hours. The default of 99 gives a box maximum of 100.
                nudMinutes.Maximum = value + 1;
                UpdateSize();
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the maximum number of seconds 
        /// </summary>
        /// <remarks>
        /// Setting to zero omits seconds (not recommended).
        /// </remarks>
        public decimal MaxSeconds
        {
            get
            {
                return m_dMaxSeconds;
            }
            set
            {
                m_dMaxSeconds = value;
                // The seconds box limit depends on the current increment, so it is set through
                // UpdateSecondsNudMax rather than directly.
                UpdateSecondsNudMax();
                UpdateSize();
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the minimum number of minutes to display.
        /// </summary>
        /// <remarks>
        /// Usually set to 0.
        /// </remarks>
        public long MinMinutes
        {
            get
            {
                return m_lMinMinutes;
            }
            set
            {
                if (value < 0)
                {
                    // A negative minimum is ignored and the previous setting stays.
                    return;
                }
                m_lMinMinutes = value;
                // One below the setting, so a step down from MinMinutes wraps to MaxMinutes.
                nudMinutes.Minimum = value - 1;
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the minimum number of seconds to display.
        /// </summary>
        public decimal MinSeconds
        {
            get
            {
                return m_dMinSeconds;
            }
            set
            {
                if (value < 0)
                {
                    return;
                }
                m_dMinSeconds = value;
                // Uses the current increment. For example, MinSeconds 0 with one decimal gives a
                // box minimum of -0.1.
                UpdateSecondsNudMin();
                RecalcTime();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or set the maximum number of values to display after the seconds decimal point.
        /// </summary>
        /// <remarks>
        /// Accepts values from 0 to 7; other values are ignored.
        /// </remarks>
        public int SecondsDecimals
        {
            get
            {
                return m_iSecondsDecimals;
            }
            set
            {
                // Counts outside 0 to 7 are ignored, leaving the previous setting in place.
                if (value < 0 || value > 7)
                {
                    return;
                }
                m_iSecondsDecimals = value;
                nudSeconds.DecimalPlaces = value;
                // The arrow step becomes one unit of the last shown decimal: 0 gives 1, 1 gives
                // 0.1 and 3 gives 0.001.
                nudSeconds.Increment = (decimal)System.Math.Pow(10, -value);
                // The box limits must be rebuilt after the increment changes, since they sit one
                // increment beyond MaxSeconds and MinSeconds. For MaxSeconds 59.9 with one
                // decimal, the box maximum becomes 60.0.
                UpdateSecondsNudMax();
                UpdateSecondsNudMin();
                UpdateSize();
                RecalcTime();
            }
        }


        /// <summary>
        /// Configured ranges. A maximum of 0 hides that field, and UpdateTime, RecalcTime and
        /// UpdateSize then all skip it.
        /// </summary>
        private long m_lMaxHours;
        private long m_lMaxMinutes;
        private decimal m_dMaxSeconds;
        private long m_lMinHours;
        private long m_lMinMinutes;
        private decimal m_dMinSeconds;
        private int m_iSecondsDecimals;


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Set the maximum value for the seconds box.
        /// </summary>
        /// <remarks>
        /// The box maximum is one increment above the setting, so that stepping past it wraps around.
        /// </remarks>
        private void UpdateSecondsNudMax()
        {
            decimal dTemp = m_dMaxSeconds;
            // Adding one increment puts the top box value just out of range. For example,
            // MaxSeconds 59 with increment 1 gives 60, which nudSeconds_ValueChanged wraps to
            // MinSeconds.
            dTemp += nudSeconds.Increment;
            nudSeconds.Maximum = dTemp;
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Set the minimum value for the seconds box.
        /// </summary>
        /// <remarks>
        /// The box minimum is one increment below the setting, so that stepping past it wraps around.
        /// </remarks>
        private void UpdateSecondsNudMin()
        {
            decimal dTemp = m_dMinSeconds;
            // Subtracting one increment gives a value just under the range, which
            // nudSeconds_ValueChanged wraps to MaxSeconds.
            dTemp -= nudSeconds.Increment;
            nudSeconds.Minimum = dTemp;
        }


        //----------------------------------------------------------------------------------------------------
        #endregion  Range
        

        #region Private Functions to Update display

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the time displayed based on the time passed into the control
        /// </summary>
        /// <remarks>
        /// Each field is clamped to its range.
        /// </remarks>
        private void UpdateTime()
        {
            // Works on the raw tick count, taking whole units off from the largest shown field
            // downwards. When a field is hidden, its share stays in the remainder for the next
            // shown field.
            long lTimeNumTicks = m_oTime.Ticks;
            long lTemp;
            if (m_lMaxHours > 0)
            {
                // Integer division gives whole hours. For example, 3725.5 seconds of ticks gives 1
                // hour and leaves 125.5 seconds.
                lTemp = lTimeNumTicks / TimeSpan.TicksPerHour;
                lTimeNumTicks = lTimeNumTicks - lTemp * TimeSpan.TicksPerHour;
                // Clamping keeps the value within the configured range, which lies inside the box
                // limits, so the assignment stays in the box range. Any change here fires
                // nudHours_ValueChanged.
                nudHours.Value = Math.Max(Math.Min(lTemp, m_lMaxHours), m_lMinHours);
            }
            if (m_lMaxMinutes > 0)
            {
                // With hours shown, the 125.5 seconds left give 2 minutes and leave 5.5 seconds.
                // With hours hidden, minutes absorb the hours too, so 1:02:03 becomes 62 minutes.
                lTemp = lTimeNumTicks / TimeSpan.TicksPerMinute;
                lTimeNumTicks = lTimeNumTicks - lTemp * TimeSpan.TicksPerMinute;
                nudMinutes.Value = Math.Max(Math.Min(lTemp, m_lMaxMinutes), m_lMinMinutes);
            }
            if (m_dMaxSeconds > 0)
            {
                // Decimal division keeps the fraction of a second exactly, so 5.5 seconds of ticks
                // gives 5.5.
                decimal dTemp = (decimal)lTimeNumTicks / TimeSpan.TicksPerSecond;
                // Seconds are clamped to MinSeconds and MaxSeconds. For example, with hours and
                // minutes both hidden, 75 seconds shows as the default MaxSeconds of 59.
                nudSeconds.Value = Math.Max(Math.Min(dTemp, m_dMaxSeconds), m_dMinSeconds);
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Computes the time from the hours, minutes and seconds shown (the reverse of UpdateTime)
        /// </summary>
        private void RecalcTime()
        {
            // Reverses UpdateTime. Only shown fields add to the total, so any value left in a
            // hidden box is ignored.
            long lTimeNumTicks = 0;
            if (m_lMaxHours > 0)
            {
                lTimeNumTicks += (long)nudHours.Value * TimeSpan.TicksPerHour;
            }
            if (m_lMaxMinutes > 0)
            {
                lTimeNumTicks += (long)nudMinutes.Value * TimeSpan.TicksPerMinute;
            }
            if (m_dMaxSeconds > 0)
            {
                // Multiplying before the cast keeps the fraction: 5.5 seconds gives 55,000,000
                // ticks, and any part below one tick is cut off.
                lTimeNumTicks += (long)(nudSeconds.Value * TimeSpan.TicksPerSecond);
            }
            m_oTime = new TimeSpan(lTimeNumTicks);
        }


        //7+++++++++++++++++++++++++++++++++++++++++++++++++++
        private void TimeSelect_SizeChanged(object sender, EventArgs e)
        {
            // Skips the resize made by UpdateControlSize itself. Any other resize is overridden by
            // applying the computed size again, so the control keeps the size its layout needs.
            if (!m_ChangingSize)
            {
                UpdateControlSize();
            }
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Resizes the items held on the control to the appropriate spaces as specified by the user.
        /// </summary>
        /// <remarks>
        /// Also updates the max control width (m_lControlWidth).
        /// </remarks>
        private void UpdateSize()
        {
            // Centres whichever is shorter, the label or the boxes. With a 20 px box and a 13 px
            // label, LabelY is 4 (3.5 rounded to even) and Y is 0.
            long LabelY = (long)Math.Round(Math.Max((nudHours.Height - lblName.Height) / 2.0, 0));
            long Y = (long)Math.Round(Math.Max((lblName.Height - nudHours.Height) / 2.0, 0));
            // The boxes start at the right edge of the label area, not at the end of the label
            // text.
            long X = m_lLabelWidth;
            // Set after each shown box, so a colon is placed only between two shown fields.
            bool ColonNeeded = false;
            lblName.Top = (int)LabelY;
            if (m_lMaxHours > 0)
            {
                nudHours.Bounds = new System.Drawing.Rectangle((int)X, (int)Y, (int)m_lBoxWidthHours, nudHours.Height);
                X = nudHours.Right;
                ColonNeeded = true;
                nudHours.Visible = true;
            }
            else
            {
                nudHours.Visible = false;
            }
            if (m_lMaxMinutes > 0)
            {
                // The hours-minutes colon appears only when the hours box was placed before it.
                lblColonHM.Visible = ColonNeeded;
                if (ColonNeeded)
                {
                    // Placed at the current right edge and centred vertically on the box row.
                    lblColonHM.Location = new System.Drawing.Point((int)X, (int)Math.Round(Y + (nudHours.Height - lblColonHM.Height) / 2.0));
                    X = lblColonHM.Right;
                    ColonNeeded = false;
                }
                nudMinutes.Bounds = new System.Drawing.Rectangle((int)X, (int)Y, (int)m_lBoxWidthMinutes, nudMinutes.Height);
                X = nudMinutes.Right;
                ColonNeeded = true;
                nudMinutes.Visible = true;
            }
            else
            {
                lblColonHM.Visible = false;
                nudMinutes.Visible = false;
            }
            if (m_dMaxSeconds > 0)
            {
                // The minutes-seconds colon appears only if some box was placed before the seconds
                // box.
                lblColonMS.Visible = ColonNeeded;
                if (ColonNeeded)
                {
                    lblColonMS.Location = new System.Drawing.Point((int)X, (int)Math.Round(Y + (nudMinutes.Height - lblColonMS.Height) / 2.0));
                    X = lblColonMS.Right;
                    ColonNeeded = false;
                }
                nudSeconds.Bounds = new System.Drawing.Rectangle((int)X, (int)Y, (int)m_lBoxWidthSeconds, nudSeconds.Height);
                X = nudSeconds.Right;
                ColonNeeded = true;
                nudSeconds.Visible = true;
            }
            else
            {
                lblColonMS.Visible = false;
                nudSeconds.Visible = false;
            }

            // The width ends at the right edge of the last shown box. With the defaults (label
            // area 100, hours hidden, two 40 px boxes and a 10 px colon) it is 190.
            m_lControlWidth = X;
            UpdateControlSize();
        }


        //----------------------------------------------------------------------------------------------------
        // avoids change events that recalc repeatedly.
        //7+++++++++++++++++++++++++++++++++++++++++++++++++++
        private void UpdateControlSize()
        {
            // The flag surrounds the Size assignment, so TimeSelect_SizeChanged ignores the
            // SizeChanged it raises instead of calling back in here.
            m_ChangingSize = true;
            // The height is that of the taller of the label and the boxes.
            Size = new System.Drawing.Size((int)m_lControlWidth, Math.Max(lblName.Height, nudHours.Height));
            m_ChangingSize = false;
        }


        //----------------------------------------------------------------------------------------------------
        // ignore change events that are caused by updating the size
        private bool m_ChangingSize;
        /// <summary>
        /// Right edge of the last shown box, set by UpdateSize and used as the control width.
        /// </summary>
        private long m_lControlWidth;


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the font used for the numeric uptime controls.
        /// </summary>
        private void UpdateFontForTime()
        {
            // The colons share the time font so they match the boxes in height and can be centred
            // on them.
            nudHours.Font = m_oTimeFont;
            nudMinutes.Font = m_oTimeFont;
            nudSeconds.Font = m_oTimeFont;
            lblColonHM.Font = m_oTimeFont;
            lblColonMS.Font = m_oTimeFont;
        }


        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the font used for the text label.
        /// </summary>
        private void UpdateFontForLabel()
        {
            lblName.Font = m_oLabelFont;
        }


        //----------------------------------------------------------------------------------------------------
        #endregion Private Functions to Update display 


        // ----------------------------------------------------------------------------------------------------
        #endregion
        // ----------------------------------------------------------------------------------------------------
        #region  Event Handlers to call Public Handlers 
        //----------------------------------------------------------------------------------------------------

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes the control with its default settings.
        /// </summary>
        public TimeSelect()
        {
            // Subscribed before InitializeComponent, so the designer's Size assignment already
            // passes through TimeSelect_SizeChanged.
            SizeChanged += TimeSelect_SizeChanged;
            // The fields are filled before InitializeComponent because the designer attaches the
            // box handlers as it assigns the boxes, and those handlers read these ranges.
            m_oLabelFont = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            m_oTimeFont = Font;
            m_sTimeLabel = "Time:";
            m_lLabelWidth = 100;
            m_lBoxWidthHours = 40;
            m_lBoxWidthMinutes = 40;
            m_lBoxWidthSeconds = 40;
            // Hours are hidden by default, giving minutes and whole seconds.
            m_lMaxHours = 0;
            m_lMaxMinutes = 99;
            m_dMaxSeconds = 59;
            m_lMinHours = 0;
            m_lMinMinutes = 0;
            m_dMinSeconds = 0;
            m_iSecondsDecimals = 0;
            InitializeComponent();
            lblName.Text = m_sTimeLabel;
            // Box limits can only be applied once the boxes exist, and they use the same
            // one-step-beyond rule as the range setters.
            nudHours.Maximum = m_lMaxHours + 1;
            nudMinutes.Maximum = m_lMaxMinutes + 1;
            UpdateSecondsNudMax();
            UpdateSecondsNudMin();
            UpdateFontForLabel();
            UpdateFontForTime();
            // Layout follows the fonts because font heights drive the centring. UpdateTime then
            // shows the zero time in the boxes.
            UpdateSize();
            UpdateTime();
        }


        private void nudHours_Enter(object sender, EventArgs e)
        {
            // Selects all the text on entry, so typing replaces the value rather than inserting
            // into it.
            nudHours.Select(0, nudHours.Text.Length);
        }


        private void nudHours_ValueChanged(object sender, EventArgs e)
        {
            // A value below the range wraps to the maximum. For example, with MinHours 0 and
            // MaxHours 23, stepping down from 0 reaches the box minimum -1 and becomes 23.
            if (nudHours.Value < m_lMinHours)
            {
                // This assignment fires the handler again with an in-range value, and that second
                // call recomputes the time and raises TimeChanged.
                nudHours.Value = m_lMaxHours;
            }
            else if (nudHours.Value > m_lMaxHours)
            {
                nudHours.Value = m_lMinHours;
            }
            else
            {
                // In range, so m_oTime is rebuilt from all the shown boxes before subscribers are
                // told.
                RecalcTime();
                // The delegate is copied first, so a subscriber removed in the meantime cannot
                // leave a null to be called.
                TimeChangedEventHandler handler = TimeChanged;
                if (handler != null)
                {
                    // The delegate takes sender by ref, so a local copy of this is passed. A
                    // handler that reassigns sender changes only that copy.
                    TimeSelect oSender = this;
                    handler(ref oSender, m_oTime);
                }
            }
        }
        private void nudMinutes_Enter(object sender, EventArgs e)
        {
            nudMinutes.Select(0, nudMinutes.Text.Length);
        }


        private void nudMinutes_ValueChanged(object sender, EventArgs e)
        {
            // Same wrap rules as hours. With the default MaxMinutes of 99, stepping up from 99
            // reaches 100 and becomes MinMinutes.
            if (nudMinutes.Value < m_lMinMinutes)
            {
                nudMinutes.Value = m_lMaxMinutes;
            }
            else if (nudMinutes.Value > m_lMaxMinutes)
            {
                nudMinutes.Value = m_lMinMinutes;
            }
            else
            {
                RecalcTime();
                TimeChangedEventHandler handler = TimeChanged;
                if (handler != null)
                {
                    TimeSelect oSender = this;
                    handler(ref oSender, m_oTime);
                }
            }
        }
        private void nudSeconds_Enter(object sender, EventArgs e)
        {
            nudSeconds.Select(0, nudSeconds.Text.Length);
        }


        private void nudSeconds_ValueChanged(object sender, EventArgs e)
        {
            // Wraps against the decimal range. With MaxSeconds 59.9 and one decimal, stepping up
            // from 59.9 reaches 60.0 and becomes MinSeconds.
            if (nudSeconds.Value < m_dMinSeconds)
            {
                nudSeconds.Value = m_dMaxSeconds;
            }
            else if (nudSeconds.Value > m_dMaxSeconds)
            {
                nudSeconds.Value = m_dMinSeconds;
            }
            else
            {
                RecalcTime();
                TimeChangedEventHandler handler = TimeChanged;
                if (handler != null)
                {
                    TimeSelect oSender = this;
                    handler(ref oSender, m_oTime);
                }
            }
        }



        //----------------------------------------------------------------------------------------------------
        // relay key event
        //7+++++++++++++++++++++++++++++++++++++++++++++++++++
        private void Nuds_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Raises the control's own KeyDown, so code subscribed to the TimeSelect sees keys
            // typed in any box. KeyPress and KeyUp are relayed the same way.
            OnKeyDown(e);
        }
        private void Nuds_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }
        private void Nuds_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        //----------------------------------------------------------------------------------------------------
        // handle control scaling
        //7+++++++++++++++++++++++++++++++++++++++++++++++++++
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            // The children are scaled here because ScaleChildren returns false. The two colon
            // labels are not scaled by this method.
            lblName.Scale(factor);
            nudHours.Scale(factor);
            nudMinutes.Scale(factor);
            nudSeconds.Scale(factor);
            // Stored widths are multiplied by the horizontal factor so the next layout uses them.
            // For example, a 100 px label area at factor 1.5 becomes 150.
            m_lLabelWidth = (long)Math.Round(m_lLabelWidth * factor.Width);
            m_lBoxWidthHours = (long)Math.Round(m_lBoxWidthHours * factor.Width);
            m_lBoxWidthMinutes = (long)Math.Round(m_lBoxWidthMinutes * factor.Width);
            m_lBoxWidthSeconds = (long)Math.Round(m_lBoxWidthSeconds * factor.Width);
            // Only the location part of the bounds is passed on, so the base scales position but
            // not size. UpdateSize then sets the size from the scaled widths.
            base.ScaleControl(factor, specified & System.Windows.Forms.BoundsSpecified.Location);
            UpdateSize();
        }
        protected override bool ScaleChildren
        {
            get
            {
                // Stops the framework from scaling the children a second time on top of
                // ScaleControl.
                return false;
            }
        }



        private void nudHours_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating rounds the box value to its shown decimals. It never sets Cancel, so
            // focus can always leave the box.
            RoundNud(nudHours);
        }

        private void nudMinutes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RoundNud(nudMinutes);
        }

        private void nudSeconds_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RoundNud(nudSeconds);
        }


        private void RoundNud(NumericUpDown TheNud)
        {
            decimal dTemp = TheNud.Value;
            // Rounds half away from zero. For example, 2.45 at one decimal becomes 2.5, where the
            // default Math.Round would give 2.4.
            dTemp = Math.Round(dTemp, TheNud.DecimalPlaces, MidpointRounding.AwayFromZero);
            // If the rounded value differs, the box's ValueChanged handler runs and raises
            // TimeChanged with the rounded time.
            TheNud.Value = dTemp; 
        }

        //----------------------------------------------------------------------------------------------------
        #endregion
        // ----------------------------------------------------------------------------------------------------
    }
}
