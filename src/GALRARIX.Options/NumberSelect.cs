/*
 * A numeric entry control made of a text box with decrease, increase and optional clear buttons.
 * It keeps a decimal value rounded to DecimalPlaces and clamped to the rounded Minimum..Maximum,
 * and it can also hold an empty state when CanClear allows it. Every change path ends in
 * UseNewValueAndIsEmpty: typed text committed on Return or validation, arrow keys, the mouse
 * wheel, button presses with timed auto-repeat, the clear button and the public properties. That
 * method stores m_dValue and m_IsEmpty, raises ValueChanged and IsEmptyChanged, and then refreshes
 * the text and ValueStringChanged. Between BeginInit and EndInit the setters only store raw
 * values, and the closing EndInit reconciles them in one pass without raising events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.CommonInterfaces;
using GALRARIX.Options.My.Resources;

namespace GALRARIX.Options
{
    /// <summary>
    /// Layout is computed rather than free: the buttons take the text box height and sit to its
    /// right, and the control's own size is pinned to that strip.
    /// </summary>
    [System.ComponentModel.Designer(typeof(General.NonResizeableDesigner))]
    internal class NumberSelect : System.Windows.Forms.UserControl, ISkipChildControls, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Owns the tooltip and the repeat timer, so disposing it in Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.TextBox txtValue;
        internal System.Windows.Forms.Button btnDecrease;
        internal System.Windows.Forms.Button btnIncrease;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.ToolTip ttTooltip;
        /// <summary>
        /// Drives press-and-hold repetition on the step buttons; its interval is switched between a
        /// 500 ms first pause and 50 ms repeats.
        /// </summary>
        internal System.Windows.Forms.Timer tmrButtonRepeat;

        /// <summary>
        /// Releases the component container only on explicit disposal; base disposal sits in
        /// finally so it runs even if that throws.
        /// </summary>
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

        /// <summary>
        /// Handlers are wired before any size is assigned, so the text box size set below already
        /// raises txtValue_SizeChanged and re-runs the computed layout; the fixed button positions
        /// here are then replaced by UpdateSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.ttTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.btnClear = new System.Windows.Forms.Button();
            this.btnIncrease = new System.Windows.Forms.Button();
            this.btnDecrease = new System.Windows.Forms.Button();
            this.tmrButtonRepeat = new System.Windows.Forms.Timer(this.components);

            this.txtValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            this.txtValue.SizeChanged += new System.EventHandler(this.txtValue_SizeChanged);
            this.txtValue.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseWheel);
            this.txtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyUp);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);

            this.btnClear.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyUp);
            this.btnClear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnClear_KeyPress);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);

            this.btnIncrease.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnIncrease_KeyUp);
            this.btnIncrease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIncrease_KeyPress);
            this.btnIncrease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnIncrease_KeyDown);
            this.btnIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnIncrease_MouseUp);
            this.btnIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIncrease_MouseDown);
            this.btnIncrease.Click += new System.EventHandler(this.btnIncrease_Click);

            this.btnDecrease.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnDecrease_KeyUp);
            this.btnDecrease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDecrease_KeyPress);
            this.btnDecrease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDecrease_KeyDown);
            this.btnDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDecrease_MouseUp);
            this.btnDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDecrease_MouseDown);
            this.btnDecrease.Click += new System.EventHandler(this.btnDecrease_Click);

            this.tmrButtonRepeat.Tick += new System.EventHandler(this.tmrButtonRepeat_Tick);

            this.SuspendLayout();
            //
            // txtValue
            //
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(50, 20);
            this.txtValue.TabIndex = 0;
            //
            // btnClear
            //
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.Image = GALRARIX.Options.My.Resources.Resources.action_Cancel_16xMD;
            this.btnClear.Location = new System.Drawing.Point(119, -1);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(20, 20);
            this.btnClear.TabIndex = 3;
            this.ttTooltip.SetToolTip(this.btnClear, "Clear");
            this.btnClear.UseVisualStyleBackColor = true;
            //
            // btnIncrease
            //
            this.btnIncrease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnIncrease.Image = GALRARIX.Options.My.Resources.Resources.GlyphUp;
            this.btnIncrease.Location = new System.Drawing.Point(90, -1);
            this.btnIncrease.Margin = new System.Windows.Forms.Padding(0);
            this.btnIncrease.Name = "btnIncrease";
            this.btnIncrease.Size = new System.Drawing.Size(20, 20);
            this.btnIncrease.TabIndex = 2;
            this.ttTooltip.SetToolTip(this.btnIncrease, "Increase");
            this.btnIncrease.UseVisualStyleBackColor = true;
            //
            // btnDecrease
            //
            this.btnDecrease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDecrease.Image = GALRARIX.Options.My.Resources.Resources.GlyphDown;
            this.btnDecrease.Location = new System.Drawing.Point(60, -1);
            this.btnDecrease.Margin = new System.Windows.Forms.Padding(0);
            this.btnDecrease.Name = "btnDecrease";
            this.btnDecrease.Size = new System.Drawing.Size(20, 20);
            this.btnDecrease.TabIndex = 1;
            this.ttTooltip.SetToolTip(this.btnDecrease, "Decrease");
            this.btnDecrease.UseVisualStyleBackColor = true;
            //
            // NumberSelect
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnIncrease);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnDecrease);
            this.Name = "NumberSelect";
            this.Size = new System.Drawing.Size(150, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public NumberSelect()
        {
            // Subscribe to own SizeChanged
            this.SizeChanged += new System.EventHandler(NumberSelect_SizeChanged);

            // Fields get their defaults before InitializeComponent because size changes raised
            // inside it call UpdateButtonSizes, UpdateSize and UpdateControlSize, which read these
            // layout fields.
            m_lInit = 0;
            m_dValue = 0;
            m_IsEmpty = false;
            m_iDecimalPlaces = 0;
            m_dMaximum = 100;
            m_dMinimum = 0;
            m_dIncrement = 1;
            m_CanClear = false;
            m_ShowClearButton = false;
            m_InterceptArrowKeys = true;
            m_sValueString = "";
            m_iButtonWidth = 20;
            m_ButtonWidthAutoSize = true;

            // The resizers receive their buttons only after InitializeComponent has created them.
            m_oDecreaseButtonImageResizer = new GALRARIX.Common.ButtonImageResizer(GALRARIX.Options.My.Resources.Resources.GlyphDown2_HighRes);
            m_oIncreaseButtonImageResizer = new GALRARIX.Common.ButtonImageResizer(GALRARIX.Options.My.Resources.Resources.GlyphUp2_HighRes);
            m_oClearButtonImageResizer = new GALRARIX.Common.ButtonImageResizer(GALRARIX.Options.My.Resources.Resources.Clear_HighRes);

            m_lRepeatButtonType = RepeatButtonTypeEnum.None;

            // Stays false until the constructor ends, so ScaleControl does no one-time scaling
            // while construction is still running.
            m_Constructed = false;
            m_Scaled = false;

            m_lRepeatIntervalType = RepeatIntervalTypeEnum.None;

            InitializeComponent();

            // Brings the child controls in line with the defaults: no clear button, a MaxLength
            // from the formatted bounds, the text "0" and square buttons.
            UpdateClearButtonVisible();
            UpdateMaxLength();
            UpdateDisplayedValue();
            UpdateButtonSizes();

            m_oDecreaseButtonImageResizer.Button = btnDecrease;
            m_oIncreaseButtonImageResizer.Button = btnIncrease;
            m_oClearButtonImageResizer.Button = btnClear;

            m_Constructed = true;
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Do not check different to empty string, always set, that way the user can force the reset when the field is already empty
            UseEnteredValue("");
        }

        /// <summary>
        /// Records which step button is currently held; None means no press is recorded.
        /// </summary>
        private enum RepeatButtonTypeEnum
        {
            None,
            Decrease,
            Increase
        }

        /// <summary>
        /// Handlers receive this control as sender and the value after the change.
        /// </summary>
        public delegate void ValueChangedEventHandler(NumberSelect sender, decimal NewValue);

        public delegate void IsEmptyChangedEventHandler(NumberSelect sender, bool NewIsEmpty);

        public delegate void ValueStringChangedEventHandler(NumberSelect sender, string NewValueString);

        public delegate void BoxEnterEventHandler(NumberSelect sender);


        /// <summary>
        /// While m_IsEmpty is true, this holds GetEmptyValue() rather than a user value.
        /// </summary>
        private decimal m_dValue;

        public decimal Value
        {
            get
            {
                return m_dValue;
            }
            set
            {
                // During initialisation the raw value is stored without rounding, clamping or
                // events; EndInit validates it later.
                if (IsInitializing)
                {
                    m_dValue = value;
                }
                else
                {
                    value = MakeValueValid(value);

                    // A value equal to the empty value keeps the current empty state, and any
                    // other value clears it. With range 0..100 and the control empty, setting 0
                    // stays empty, while setting 5 shows "5".
                    if (decimal.Compare(value, GetEmptyValue()) == 0)
                    {
                        UseNewValueAndIsEmpty(value, m_IsEmpty);
                    }
                    else
                    {
                        UseNewValueAndIsEmpty(value, false);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as the step buttons, so a call on an empty control starts from
        /// ValueForChangeCalculation and always leaves the control non-empty.
        /// </summary>
        public void ChangeValue(decimal ChangeAmount)
        {
            ApplyIncrement(ChangeAmount);
        }

        /// <summary>
        /// Gives the starting point for a step. An empty control starts from 0 when its empty value
        /// is 0; otherwise it starts one increment below the rounded minimum, so stepping up lands
        /// on the minimum.
        /// </summary>
        private decimal ValueForChangeCalculation
        {
            get
            {
                decimal locValueForChangeCalc;

                locValueForChangeCalc = m_dValue;

                if (m_IsEmpty)
                {
                    if (decimal.Compare(m_dValue, 0) == 0)
                    {
                        locValueForChangeCalc = 0;
                    }
                    else
                    {
                        // Example with range 5..10 and increment 1: empty gives 5 - 1 = 4, Up
                        // makes 5, and Down makes 3, which is clamped back to 5.
                        locValueForChangeCalc = decimal.Subtract(GetRoundedMinimum(), m_dIncrement);
                    }
                }

                return locValueForChangeCalc;
            }
        }

        // IsEmpty

        private bool m_IsEmpty;

        /// <summary>
        /// Setting true is ignored unless CanClear is on. Setting a state also moves the value:
        /// true stores the empty value, and false keeps the current value after validation.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return m_IsEmpty;
            }
            set
            {
                if (IsInitializing) { m_IsEmpty = value; }
                else
                {
                    if (!IsEmptyValid(value))
                    {
                        return;
                    }

                    decimal locCheckValue;
                    locCheckValue = MakeValueValidForIsEmpty(m_dValue, value);

                    UseNewValueAndIsEmpty(locCheckValue, value);
                }
            }
        }

        // ValueString

        private string m_sValueString;

        /// <summary>
        /// Reading returns the last displayed text; writing parses the text the same way as typed
        /// input.
        /// </summary>
        public string ValueString
        {
            get
            {
                return m_sValueString;
            }
            set
            {
                // Prevent the update of the Box display prior to complete initialisation
                if (IsInitializing) 
                { 
                    // Ignored during initialisation because EndInit rebuilds the text from Value.
                    return; 
                }
                else
                {
                    UseEnteredValue(value);
                }
            }
        }

        // DecimalPlaces

        private int m_iDecimalPlaces;

        /// <summary>
        /// Values outside 0..28 are ignored without error; 28 is the largest precision
        /// System.Math.Round accepts for decimal.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return m_iDecimalPlaces;
            }
            set
            {
                if (value >= 0 && value <= 28)
                {
                    m_iDecimalPlaces = value;

                    if (!IsInitializing)
                    {
                        UpdateMaxLength();

                        decimal locCheckValue;
                        locCheckValue = MakeValueValidForIsEmpty(m_dValue, m_IsEmpty);

                        // Assigned through Value only when rounding changed it, so events fire
                        // only on a real change.
                        if (decimal.Compare(locCheckValue, m_dValue) != 0)
                        {
                            Value = locCheckValue;
                        }

                        // Always refreshed, because the formatting changes even when the value
                        // does not; for example, 5 becomes "5.00" with two places.
                        UpdateDisplayedValue();
                    }
                }
            }
        }

        // Maximum

        private decimal m_dMaximum;

        /// <summary>
        /// Stored unrounded; every comparison uses GetRoundedMaximum, so the effective bound can
        /// lie slightly above the raw value, such as 10.46 becoming 10.5 with one place.
        /// </summary>
        public decimal Maximum
        {
            get
            {
                return m_dMaximum;
            }
            set
            {
                m_dMaximum = value;

                if (!IsInitializing)
                {
                    UpdateMaxLength();

                    if (decimal.Compare(m_dMinimum, m_dMaximum) > 0)
                    {
                        // Lowers Minimum to keep Minimum <= Maximum; that setter finds the pair
                        // ordered and re-validates Value itself before the line below does it
                        // again.
                        Minimum = m_dMaximum;
                    }

                    // Re-clamps the current value, or re-derives the empty value, against the new
                    // bound and raises events if it moved.
                    Value = MakeValueValidForIsEmpty(m_dValue, m_IsEmpty);
                }
            }
        }

        private decimal GetRoundedMaximum()
        {
            return RoundValueToDecimalPlaces(m_dMaximum);
        }

        // Minimum

        private decimal m_dMinimum;

        public decimal Minimum
        {
            get
            {
                return m_dMinimum;
            }
            set
            {
                m_dMinimum = value;

                if (!IsInitializing)
                {
                    UpdateMaxLength();

                    if (decimal.Compare(m_dMaximum, m_dMinimum) < 0)
                    {
                        // Raises Maximum to keep the pair ordered, mirroring the Maximum setter.
                        Maximum = m_dMinimum;
                    }

                    Value = MakeValueValidForIsEmpty(m_dValue, m_IsEmpty);
                }
            }
        }

        private decimal GetRoundedMinimum()
        {
            return RoundValueToDecimalPlaces(m_dMinimum);
        }

        // Increment

        private decimal m_dIncrement;

        /// <summary>
        /// Stored as given; stepping adds it unrounded and rounds only the sum. With one place, 1.0
        /// + 0.25 gives 1.25, which rounds to 1.2.
        /// </summary>
        public decimal Increment
        {
            get
            {
                return m_dIncrement;
            }
            set
            {
                m_dIncrement = value;
            }
        }

        private decimal GetRoundedIncrement()
        {
            return RoundValueToDecimalPlaces(m_dIncrement);
        }

        // CanClear

        private bool m_CanClear;

        /// <summary>
        /// Turning this off while empty forces the control non-empty; the clear button also needs
        /// this flag, so its visibility is rechecked.
        /// </summary>
        public bool CanClear
        {
            get
            {
                return m_CanClear;
            }
            set
            {
                m_CanClear = value;

                if (!IsInitializing)
                {
                    if (!IsEmptyValid(m_IsEmpty)) { IsEmpty = false; }

                    UpdateClearButtonVisible();
                }
            }
        }

        // ShowClearButton

        private bool m_ShowClearButton;

        /// <summary>
        /// Only controls visibility; without CanClear the clear button stays hidden.
        /// </summary>
        public bool ShowClearButton
        {
            get
            {
                return m_ShowClearButton;
            }
            set
            {
                m_ShowClearButton = value;

                if (!IsInitializing)
                {
                    UpdateClearButtonVisible();
                }
            }
        }

        /// <summary>
        /// Re-runs the layout because the control width depends on whether the clear button takes
        /// space.
        /// </summary>
        private void UpdateClearButtonVisible()
        {
            btnClear.Visible = IsClearButtonVisible;
            UpdateSize();
        }

        /// <summary>
        /// Requires both CanClear and ShowClearButton.
        /// </summary>
        private bool IsClearButtonVisible
        {
            get
            {
                if (!(m_CanClear && m_ShowClearButton))
                {
                    return false;
                }

                return true;
            }
        }

        // InterceptArrowKeys

        private bool m_InterceptArrowKeys;

        /// <summary>
        /// Governs only Up, Down and Return in the text box; the mouse wheel and the buttons step
        /// regardless.
        /// </summary>
        public bool InterceptArrowKeys
        {
            get
            {
                return m_InterceptArrowKeys;
            }
            set
            {
                m_InterceptArrowKeys = value;
            }
        }

        // TextAlign

        public System.Windows.Forms.HorizontalAlignment TextAlign
        {
            get
            {
                return txtValue.TextAlign;
            }
            set
            {
                txtValue.TextAlign = value;
            }
        }

        // BoxFont

        public System.Drawing.Font BoxFont
        {
            get
            {
                return txtValue.Font;
            }
            set
            {
                txtValue.Font = value;
            }
        }

        // BoxWidth

        public int BoxWidth
        {
            get
            {
                return txtValue.Width;
            }
            set
            {
                // Changing the width raises the text box SizeChanged event, which re-runs
                // UpdateButtonSizes and moves the buttons.
                txtValue.Width = value;
            }
        }

        // ReadOnly

        public bool ReadOnly
        {
            get
            {
                return txtValue.ReadOnly;
            }
            set
            {
                // Disables all buttons along with the box; programmatic Value and ChangeValue
                // calls still work.
                txtValue.ReadOnly = value;
                btnDecrease.Enabled = !value;
                btnIncrease.Enabled = !value;
                btnClear.Enabled = !value;
            }
        }

        // ButtonWidth

        private int m_iButtonWidth;

        /// <summary>
        /// Used only when ButtonWidthAutoSize is false; ScaleControl multiplies it once by the DPI
        /// factor.
        /// </summary>
        public int ButtonWidth
        {
            get
            {
                return m_iButtonWidth;
            }
            set
            {
                m_iButtonWidth = value;
                UpdateButtonSizes();
            }
        }

        // ButtonWidthAutoSize

        private bool m_ButtonWidthAutoSize;

        /// <summary>
        /// When true, buttons become squares whose side equals the text box height, and ButtonWidth
        /// is ignored.
        /// </summary>
        public bool ButtonWidthAutoSize
        {
            get
            {
                return m_ButtonWidthAutoSize;
            }
            set
            {
                m_ButtonWidthAutoSize = value;
                UpdateButtonSizes();
            }
        }

        // private functions

        private bool IsValueValid(decimal TheValue)
        {
            bool locIsValueValid = false;

            if (decimal.Compare(MakeValueValid(TheValue), TheValue) == 0)
            {
                locIsValueValid = true;
            }

            return locIsValueValid;
        }

        /// <summary>
        /// An empty state is allowed only when CanClear is on; a non-empty state is always allowed.
        /// </summary>
        private bool IsEmptyValid(bool TheIsEmpty)
        {
            bool locIsEmptyValid = true;

            if (!m_CanClear && TheIsEmpty)
            {
                locIsEmptyValid = false;
            }

            return locIsEmptyValid;
        }

        /// <summary>
        /// Always rewrites the box, which also throws away rejected typing, but raises
        /// ValueStringChanged only when the text differs from the last reported string.
        /// </summary>
        private void UpdateDisplayedValue()
        {
            string locTextBoxDisplayValue;

            locTextBoxDisplayValue = CalculateDisplayedValue();

            txtValue.Text = locTextBoxDisplayValue;

            if (locTextBoxDisplayValue != m_sValueString)
            {
                m_sValueString = locTextBoxDisplayValue;

                if (!(ValueStringChanged == null))
                {
                    ValueStringChanged(this, m_sValueString);
                }
            }
        }

        /// <summary>
        /// An empty control shows an empty string; otherwise the value is formatted.
        /// </summary>
        private string CalculateDisplayedValue()
        {
            if (m_IsEmpty)
            {
                return "";
            }
            else
            {
                return FormatValue(m_dValue);
            }
        }

        /// <summary>
        /// Uses the current culture with fixed decimals, a leading zero, a minus sign instead of
        /// parentheses and no digit grouping, so 0.5 with two places gives "0.50".
        /// </summary>
        private string FormatValue(decimal TheValue)
        {
            return Microsoft.VisualBasic.Strings.FormatNumber(TheValue, m_iDecimalPlaces, Microsoft.VisualBasic.TriState.True, Microsoft.VisualBasic.TriState.False, Microsoft.VisualBasic.TriState.False);
        }

        /// <summary>
        /// Maximum is applied first and minimum last, so the minimum wins if the rounded bounds
        /// ever cross.
        /// </summary>
        private decimal PushValueIntoBounds(decimal TheValue)
        {
            TheValue = System.Math.Min(TheValue, GetRoundedMaximum());

            TheValue = System.Math.Max(TheValue, GetRoundedMinimum());

            return TheValue;
        }

        /// <summary>
        /// System.Math.Round on decimal rounds halves to even, so 2.5 with zero places becomes 2
        /// and 3.5 becomes 4.
        /// </summary>
        private decimal RoundValueToDecimalPlaces(decimal TheValue)
        {
            return System.Math.Round(TheValue, m_iDecimalPlaces);
        }

        /// <summary>
        /// Rounds before clamping, and the bounds are rounded too, so the result always lies on the
        /// DecimalPlaces grid. Example with range 0..100 and two places: 150.126 becomes 150.13 and
        /// then 100.
        /// </summary>
        private decimal MakeValueValid(decimal TheValue)
        {
            TheValue = RoundValueToDecimalPlaces(TheValue);

            TheValue = PushValueIntoBounds(TheValue);

            return TheValue;
        }

        private decimal MakeValueValidForIsEmpty(decimal TheValue, bool TheIsEmpty)
        {
            if (TheIsEmpty)
            {
                return GetEmptyValue();
            }
            else
            {
                return MakeValueValid(TheValue);
            }
        }

        /// <summary>
        /// The empty value is 0 when the range includes zero; otherwise it is the rounded minimum,
        /// such as 5 for range 5..10.
        /// </summary>
        private decimal GetEmptyValue()
        {
            if (MinMaxRangeContainsZero())
            {
                return 0;
            }
            else
            {
                return GetRoundedMinimum();
            }
        }

        /// <summary>
        /// Zero survives clamping unchanged exactly when it lies inside the rounded bounds.
        /// </summary>
        private bool MinMaxRangeContainsZero()
        {
            return decimal.Compare(PushValueIntoBounds(0), 0) == 0;
        }

        /// <summary>
        /// ValueChanged fires first, while m_IsEmpty may still hold the old state, then
        /// IsEmptyChanged, and finally ValueStringChanged through UpdateDisplayedValue. Nothing
        /// fires when both parts are unchanged.
        /// </summary>
        private void UseNewValueAndIsEmpty(decimal NewValue, bool NewIsEmpty)
        {
            bool DisplayedValueChanged = false;

            // decimal.Compare ignores scale, so 1.0 and 1.00 count as equal and raise no event.
            if (decimal.Compare(NewValue, m_dValue) != 0)
            {
                m_dValue = NewValue;

                if (!(ValueChanged == null))
                {
                    ValueChanged(this, m_dValue);
                }
                DisplayedValueChanged = true;
            }

            if (NewIsEmpty != m_IsEmpty)
            {
                m_IsEmpty = NewIsEmpty;

                if (!(IsEmptyChanged == null))
                {
                    IsEmptyChanged(this, m_IsEmpty);
                }
                DisplayedValueChanged = true;
            }

            if (DisplayedValueChanged)
            {
                UpdateDisplayedValue();
            }
        }

        private void ApplyIncrement(decimal IncrementAmount)
        {
            decimal locNewValue;

            locNewValue = decimal.Add(ValueForChangeCalculation, IncrementAmount);

            locNewValue = MakeValueValid(locNewValue);

            // Stepping always leaves the control non-empty; with range -10..10 and increment 1, Up
            // on an empty control gives 1.
            UseNewValueAndIsEmpty(locNewValue, false);
        }

        // ValueChanged event

        public event ValueChangedEventHandler ValueChanged;

        // IsEmptyChanged event

        public event IsEmptyChangedEventHandler IsEmptyChanged;

        // ValueStringChanged event

        public event ValueStringChangedEventHandler ValueStringChanged;

        // BoxEnter event

        public event BoxEnterEventHandler BoxEnter;


        /// <summary>
        /// Re-raises the inner text box's Enter event as BoxEnter with this control as sender.
        /// </summary>
        private void txtValue_Enter(object sender, System.EventArgs e)
        {
            if (!(BoxEnter == null))
            {
                BoxEnter(this);
            }
        }

        /// <summary>
        /// Up and Down step by Increment and Return commits the typed text; all other keys reach
        /// the box normally.
        /// </summary>
        private void txtValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (m_InterceptArrowKeys && !txtValue.ReadOnly)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        ApplyIncrement(decimal.Negate(m_dIncrement));
                        // Keeps the text box from also processing the key it just handled.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Up:
                        ApplyIncrement(m_dIncrement);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Return:
                        UseEnteredValue(txtValue.Text);
                        e.SuppressKeyPress = true;
                        break;
                }
            }

            // Forwards every key, handled or not, to this control's KeyDown subscribers; the
            // button key handlers below forward the same way.
            OnKeyDown(e);
        }

        private void txtValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void txtValue_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        /// <summary>
        /// Each wheel event moves exactly one increment whatever the size of Delta, and a Delta of
        /// 0 does nothing.
        /// </summary>
        private void txtValue_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!txtValue.ReadOnly)
            {
                if (e.Delta > 0)
                {
                    ApplyIncrement(m_dIncrement);
                }
                else if (e.Delta < 0)
                {
                    ApplyIncrement(decimal.Negate(m_dIncrement));
                }
            }
        }

        private void txtValue_SizeChanged(object sender, System.EventArgs e)
        {
            UpdateButtonSizes();
        }

        /// <summary>
        /// Buttons share the text box height; with a 20-pixel-high box and auto size on, each
        /// becomes 20x20.
        /// </summary>
        private void UpdateButtonSizes()
        {
            int lButtonHeight;
            lButtonHeight = txtValue.Height;

            int lButtonWidth;

            if (m_ButtonWidthAutoSize)
            {
                lButtonWidth = lButtonHeight;
            }
            else
            {
                lButtonWidth = m_iButtonWidth;
            }

            System.Drawing.Size locButtonSize = new System.Drawing.Size(lButtonWidth, lButtonHeight);

            btnDecrease.Size = locButtonSize;
            btnIncrease.Size = locButtonSize;
            btnClear.Size = locButtonSize;

            UpdateSize();
        }

        /// <summary>
        /// Example with a 50-pixel box and 20-pixel buttons: Decrease sits at x=50, Increase at 70
        /// and Clear at 90, making the control 110 wide, or 90 without Clear.
        /// </summary>
        private void UpdateSize()
        {
            // Clear button spacing is left out when it is not visible
            txtValue.Location = new System.Drawing.Point(0, 0);
            btnDecrease.Location = new System.Drawing.Point(txtValue.Right, 0);
            btnIncrease.Location = new System.Drawing.Point(btnDecrease.Right, 0);

            if (IsClearButtonVisible)
            {
                btnClear.Location = new System.Drawing.Point(btnIncrease.Right, 0);

                m_lControlWidth = btnClear.Right;
            }
            else
            {
                m_lControlWidth = btnIncrease.Right;
            }

            UpdateControlSize();
        }

        /// <summary>
        /// The flag tells NumberSelect_SizeChanged to skip the SizeChanged raised by this
        /// assignment.
        /// </summary>
        private void UpdateControlSize()
        {
            m_ChangingSize = true;
            // The width comes from control coordinates; the checked cast throws OverflowException
            // instead of wrapping if it exceeds int.
            this.Size = new System.Drawing.Size(checked((int)m_lControlWidth), txtValue.Height);
            m_ChangingSize = false;
        }

        /// <summary>
        /// Commits the text when focus leaves; the event is never cancelled, so bad input is
        /// reverted rather than blocking focus.
        /// </summary>
        private void txtValue_Validating(object sender, CancelEventArgs e)
        {
            UseEnteredValue(txtValue.Text);
        }

        /// <summary>
        /// Clicks go through RepeatButtonClick, and MouseDown and MouseUp drive the hold-to-repeat
        /// timer; the Increase handlers below follow the same pattern.
        /// </summary>
        private void btnDecrease_Click(object sender, System.EventArgs e)
        {
            RepeatButtonClick(RepeatButtonTypeEnum.Decrease);
        }

        private void btnDecrease_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RepeatButtonMouseDown(RepeatButtonTypeEnum.Decrease);
        }

        private void btnDecrease_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RepeatButtonMouseUp(RepeatButtonTypeEnum.Decrease);
        }

        private void btnIncrease_Click(object sender, System.EventArgs e)
        {
            RepeatButtonClick(RepeatButtonTypeEnum.Increase);
        }

        private void btnIncrease_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RepeatButtonMouseDown(RepeatButtonTypeEnum.Increase);
        }

        private void btnIncrease_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RepeatButtonMouseUp(RepeatButtonTypeEnum.Increase);
        }

        // Method for external selection
        public void SelectNumber()
        {
            // Selects the whole text without moving focus into the box.
            txtValue.SelectAll();
        }

        private void btnDecrease_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void btnDecrease_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void btnDecrease_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void btnIncrease_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void btnIncrease_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void btnIncrease_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void btnClear_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void btnClear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void btnClear_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
        }


        // Button Repeat

        private void tmrButtonRepeat_Tick(object sender, System.EventArgs e)
        {
            // The first tick after a press only ends the 500 ms pause and restarts the timer at 50
            // ms; every later tick applies one step.
            switch (m_lRepeatIntervalType)
            {
                case RepeatIntervalTypeEnum.Pause:
                    tmrButtonRepeat.Enabled = false;
                    m_lRepeatIntervalType = RepeatIntervalTypeEnum.Repeat;
                    // The timer is disabled before the interval change and enabled after it so the
                    // 50 ms period starts from now.
                    tmrButtonRepeat.Interval = 50;
                    tmrButtonRepeat.Enabled = true;
                    break;
                case RepeatIntervalTypeEnum.Repeat:
                    RepeatButtonDoAction(m_lRepeatButtonType);
                    break;
                default:
                    // should not happen
                    tmrButtonRepeat.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// None applies nothing, so a stray tick with no recorded button is harmless.
        /// </summary>
        private void RepeatButtonDoAction(RepeatButtonTypeEnum RepeatButtonType)
        {
            switch (RepeatButtonType)
            {
                case RepeatButtonTypeEnum.Decrease:
                    ApplyIncrement(decimal.Negate(m_dIncrement));
                    break;
                case RepeatButtonTypeEnum.Increase:
                    ApplyIncrement(m_dIncrement);
                    break;
            }
        }

        /// <summary>
        /// One step happens at once on press; holding for one second then adds roughly ten more
        /// steps after the 500 ms pause.
        /// </summary>
        private void RepeatButtonMouseDown(RepeatButtonTypeEnum RepeatButtonType)
        {
            // Stops any earlier press's timer before recording the new button, so ticks never mix
            // two presses.
            tmrButtonRepeat.Enabled = false;

            m_lRepeatButtonType = RepeatButtonType;
            m_lRepeatIntervalType = RepeatIntervalTypeEnum.Pause;

            RepeatButtonDoAction(m_lRepeatButtonType);

            tmrButtonRepeat.Interval = 500;
            tmrButtonRepeat.Enabled = true;
        }

        /// <summary>
        /// Clears the repeat state whichever button is released.
        /// </summary>
        private void RepeatButtonMouseUp(RepeatButtonTypeEnum RepeatButtonType)
        {
            tmrButtonRepeat.Enabled = false;

            m_lRepeatButtonType = RepeatButtonTypeEnum.None;
            m_lRepeatIntervalType = RepeatIntervalTypeEnum.None;
        }

        /// <summary>
        /// Skips the step while this button's press is still recorded, since RepeatButtonMouseDown
        /// already applied it; a click with no recorded press, such as from the keyboard, steps
        /// once.
        /// </summary>
        private void RepeatButtonClick(RepeatButtonTypeEnum RepeatButtonType)
        {
            if (RepeatButtonType == m_lRepeatButtonType)
            {
                return;
            }

            RepeatButtonDoAction(RepeatButtonType);
        }


        /// <summary>
        /// Handles text from the box, from ValueString and from the clear button. Empty text clears
        /// the control when allowed, unparseable text is reverted, and a number is rounded, clamped
        /// and stored as non-empty.
        /// </summary>
        private void UseEnteredValue(string TheEnteredValue)
        {
            decimal locEnteredValue;

            if (string.IsNullOrEmpty(TheEnteredValue))
            {
                if (IsEmptyValid(true))
                {
                    IsEmpty = true;
                }
                else
                {
                    // Clearing is not allowed, so the box is refilled with the current value.
                    UpdateDisplayedValue();
                }
            }
            else if (!decimal.TryParse(TheEnteredValue, NumberStyles.Number, null, out locEnteredValue))
            {
                // Parsing uses NumberStyles.Number and the current culture, allowing signs,
                // whitespace, a decimal separator and group separators.
                UpdateDisplayedValue();
            }
            else
            {
                locEnteredValue = MakeValueValid(locEnteredValue);
                UseNewValueAndIsEmpty(locEnteredValue, false);
                // Called even when the value did not change, so typing "7" with two places still
                // normalises the box to "7.00".
                UpdateDisplayedValue();
            }
        }

        /// <summary>
        /// Calls may nest; only the matching outermost EndInit finishes initialisation.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            m_lInit = checked(m_lInit + 1);
        }

        /// <summary>
        /// Property setters stop storing raw values once the counter returns to zero, and
        /// UpdateDependentProperties reconciles what they stored.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            m_lInit = checked(m_lInit - 1);

            if (m_lInit == 0)
            {
                UpdateDependentProperties();
            }
        }

        /// <summary>
        /// Reconciles the raw values in dependency order: bounds, then the empty flag against
        /// CanClear, then MaxLength, then the value, then the text and clear button. Fields are
        /// written directly, so no change events are raised.
        /// </summary>
        private void UpdateDependentProperties()
        {
            // Unlike the public setters, a crossed pair here is resolved by raising Maximum to
            // Minimum.
            m_dMaximum = System.Math.Max(m_dMaximum, m_dMinimum);

            if (!IsEmptyValid(m_IsEmpty))
            {
                m_IsEmpty = false;
            }

            UpdateMaxLength();

            m_dValue = MakeValueValidForIsEmpty(m_dValue, m_IsEmpty);

            m_sValueString = CalculateDisplayedValue();

            txtValue.Text = m_sValueString;

            UpdateClearButtonVisible();
        }


        /// <summary>
        /// Depth of nested BeginInit calls; a positive value means initialisation is in progress.
        /// </summary>
        private long m_lInit;

        private bool IsInitializing
        {
            get
            {
                return m_lInit > 0;
            }
        }

        /// <summary>
        /// Returning false stops the framework from scaling child controls, because ScaleControl
        /// sizes them itself.
        /// </summary>
        protected override bool ScaleChildren
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// DPI scaling is applied once after construction: the text box is scaled, the fixed button
        /// width is multiplied, and the control is moved but not resized, since its size is derived
        /// from the children.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            if (m_Constructed && !m_Scaled)
            {
                txtValue.Scale(factor);
                // Example: a factor of 1.5 turns the 20-pixel button width into 30.
                m_iButtonWidth = checked((int)Math.Round(unchecked(m_iButtonWidth * factor.Width)));
                base.ScaleControl(factor, System.Windows.Forms.BoundsSpecified.Location);
                m_Scaled = true;
            }

            // Runs on every call so the buttons and control size follow the scaled text box
            // height.
            UpdateButtonSizes();
        }

        private ButtonImageResizer m_oDecreaseButtonImageResizer;
        private ButtonImageResizer m_oIncreaseButtonImageResizer;
        private ButtonImageResizer m_oClearButtonImageResizer;

        /// <summary>
        /// Set on MouseDown and cleared on MouseUp; RepeatButtonClick compares against it to avoid
        /// a second step.
        /// </summary>
        private RepeatButtonTypeEnum m_lRepeatButtonType;

        private bool m_ChangingSize = false;

        /// <summary>
        /// Width computed by UpdateSize from the rightmost visible child, applied by
        /// UpdateControlSize.
        /// </summary>
        private long m_lControlWidth;

        /// <summary>
        /// Any outside attempt to resize the control is answered by snapping back to the computed
        /// width and text box height.
        /// </summary>
        private void NumberSelect_SizeChanged(object sender, System.EventArgs e)
        {
            // Skip while the size is being set internally
            if (!m_ChangingSize)
            {
                UpdateControlSize();
            }
        }

        /// <summary>
        /// Limits typing to the longer formatted bound; range -100..50 with two places gives
        /// "-100.00", so the limit is 7.
        /// </summary>
        private void UpdateMaxLength()
        {
            txtValue.MaxLength = System.Math.Max(FormatValue(GetRoundedMaximum()).Length, FormatValue(GetRoundedMinimum()).Length);
        }

        private bool m_Constructed;
        private bool m_Scaled;

        private RepeatIntervalTypeEnum m_lRepeatIntervalType;

        /// <summary>
        /// Pause is the initial 500 ms wait after a press, Repeat is the 50 ms stepping phase, and
        /// None means no press is active.
        /// </summary>
        private enum RepeatIntervalTypeEnum
        {
            None,
            Pause,
            Repeat
        }
    }
}
