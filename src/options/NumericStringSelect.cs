/*
 * A text box that holds a numeric string, with an optional clear button, exposing the accepted
 * text as Value and raising ValueChanged only when that text really changes. Typed text is checked
 * when the box validates. If cleaning would alter it, it is discarded and the last accepted value
 * is shown again, while values assigned through Value are cleaned and kept. Property changes made
 * between BeginInit and EndInit are only stored, and the dependent updates run when the outermost
 * EndInit brings the counter back to zero. Layout follows the box: the button sits at its right
 * edge and the control fits both.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;

namespace GALRARIX.Options
{
    partial class NumericStringSelect : UserControl, GALRARIX.CommonInterfaces.ISkipChildControls, ISupportInitialize
    {
        public delegate void BoxEnterEventHandler(NumericStringSelect sender);

        public event BoxEnterEventHandler BoxEnter;

        public delegate void ValueChangedEventHandler(NumericStringSelect sender, string NewValue);

        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Nesting depth of BeginInit calls; IsInitializing is true while it is above zero.
        /// </summary>
        private long m_lInit;

        private string m_sValue;
        private int m_iMaxLength;
        private bool m_ShowClearButton;
        private int m_iButtonWidth;
        private bool m_ButtonWidthAutoSize;

        /// <summary>
        /// True only while UpdateControlSize assigns Size, so the SizeChanged handler skips the
        /// control's own resize and undoes any other.
        /// </summary>
        private bool m_ChangingSize;

        private long m_lControlWidth;

        private ButtonImageResizer m_oClearButtonImageResizer;

        /// <summary>
        /// m_Constructed is set at the end of the constructor and m_Scaled after the first scaling,
        /// so ScaleControl scales the parts only once.
        /// </summary>
        private bool m_Constructed;
        private bool m_Scaled;

        /// <summary>
/// The Value property.
/// </summary>
/// <returns>The current entered value.</returns>
        public string Value
        {
            get
            {
                return m_sValue;
            }

            set
            {
                // During initialization the raw value is stored uncleaned and no event is raised;
                // UpdateDependentProperties cleans it at EndInit.
                if (IsInitializing)
                {
                    m_sValue = value;
                }
                else
                {
                    // Outside initialization the value is cleaned rather than rejected, so a
                    // too-long value is cut short instead of refused.
                    MakeValueValidAndUse(value);
                }
            }
        }

        /// <summary>
/// The MaxLength property.
/// </summary>
/// <returns>The maximum number of characters allowable
/// in the entry box.</returns>
        public int MaxLength
        {
            get
            {
                return m_iMaxLength;
            }

            set
            {
                // A negative length is ignored and the old limit stays.
                if (value < 0)
                    return;
                m_iMaxLength = value;
                if (IsInitializing)
                {
                }
                else
                {
                    UpdateBoxMaxLength();
                    // Lowering the limit truncates the current value at once and raises
                    // ValueChanged if that shortens it. For example, a six-character value with a
                    // new MaxLength of 4 keeps its first four characters.
                    MakeCurrentValueValidAndUse();
                }
            }
        }

        /// <summary>
/// The ShowClearButton property.
/// </summary>
/// <returns>True if the Clear button should be shown.</returns>
        public bool ShowClearButton
        {
            get
            {
                return m_ShowClearButton;
            }

            set
            {
                m_ShowClearButton = value;
                if (IsInitializing)
                {
                }
                else
                {
                    UpdateClearButtonVisible();
                }
            }
        }

        public HorizontalAlignment TextAlign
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

        public Font BoxFont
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

        public int BoxWidth
        {
            get
            {
                return txtValue.Width;
            }

            set
            {
                // Changing the box width raises the box's SizeChanged, which runs
                // UpdateButtonSizes and so moves the button and resizes the control.
                txtValue.Width = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return txtValue.ReadOnly;
            }

            set
            {
                txtValue.ReadOnly = value;
                // The clear button is disabled along with the box, so a read-only value cannot be
                // cleared.
                btnClear.Enabled = !value;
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
                UpdateButtonSizes();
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
                UpdateButtonSizes();
            }
        }

        private void UpdateClearButtonVisible()
        {
            btnClear.Visible = ShowClearButton;
            UpdateSize();
        }

        private bool IsValueValid(string TheValue)
        {
            // Text is valid exactly when cleaning leaves it unchanged; null and empty compare
            // equal here.
            if ((MakeValueValid(TheValue) ?? "") != (TheValue ?? ""))
            {
                return false;
            }

            return true;
        }

        private void UpdateDisplayedValue()
        {
            txtValue.Text = m_sValue;
        }

        private string RemoveInvalidChars(string TheValue)
        {
            return CommonFunctions.RemoveNonNumericChars(TheValue);
        }

        private string EnforceMaxLength(string TheValue)
        {
            // Keeps the first m_iMaxLength characters; shorter text is returned whole.
            return Strings.Left(TheValue, m_iMaxLength);
        }

        private string MakeValueValid(string TheValue)
        {
            TheValue = RemoveInvalidChars(TheValue);
            TheValue = EnforceMaxLength(TheValue);
            return TheValue;
        }

        public NumericStringSelect()
        {
            SizeChanged += NumericStringSelect_SizeChanged;

            m_lInit = 0L;

            m_sValue = "";
            m_iMaxLength = 32767;
            m_ShowClearButton = false;
            m_iButtonWidth = 20;
            m_ButtonWidthAutoSize = true;

            m_oClearButtonImageResizer = new ButtonImageResizer(global::GALRARIX.Options.My.Resources.Resources.Clear_HighRes);

            m_Constructed = false;
            m_Scaled = false;
            // Defaults are set before InitializeComponent and applied to the created children
            // right after it. Until m_Constructed is set, ScaleControl only recomputes sizes.
            InitializeComponent();

            UpdateClearButtonVisible();
            UpdateBoxMaxLength();
            UpdateDisplayedValue();
            UpdateButtonSizes();

            m_oClearButtonImageResizer.Button = btnClear;

            m_Constructed = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing goes through the same path as typed text, so ValueChanged fires only if the
            // value actually changes.
            UseEnteredValue("");
        }

        private void UseEnteredValue(string TheEnteredValue)
        {
            // Invalid typed text is not repaired: the box is reset to the last accepted value and
            // no event is raised.
            if (!IsValueValid(TheEnteredValue))
            {
                UpdateDisplayedValue();
                return;
            }

            UseNewValue(TheEnteredValue);
            UpdateDisplayedValue();
        }

        private void UseNewValue(string NewValue)
        {
            if ((NewValue ?? "") != (m_sValue ?? ""))
            {
                // The field is updated before ValueChanged is raised, so handlers reading Value
                // already see the new text; an equal value raises nothing.
                m_sValue = NewValue;
                ValueChangedEventHandler ChangedEvent = ValueChanged;
                if (ChangedEvent is not null)
                {
                    ChangedEvent(this, m_sValue);
                }

                UpdateDisplayedValue();
            }
        }

        private void MakeValueValidAndUse(string NewValue)
        {
            UseNewValue(MakeValueValid(NewValue));
        }

        private void MakeCurrentValueValidAndUse()
        {
            MakeValueValidAndUse(m_sValue);
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            BoxEnterEventHandler Event = BoxEnter;
            if (Event is not null)
            {
                Event(this);
            }
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Pass along events, like Control-F to begin searches
            OnKeyDown(e);
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Forwarded like KeyDown and KeyUp, so handlers attached to this control also see keys
            // typed into the box.
            OnKeyPress(e);
        }

        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Pass along events, like Control-F to begin searches
            OnKeyUp(e);
        }

        private void txtValue_SizeChanged(object sender, EventArgs e)
        {
            UpdateButtonSizes();
        }

        private void UpdateButtonSizes()
        {
            int ButtonHeight = txtValue.Height;
            int ButtonWidth;
            if (m_ButtonWidthAutoSize)
            {
                // Auto size makes the button square at the box height, for example 20 by 20 for a
                // box 20 high; otherwise only the width comes from ButtonWidth.
                ButtonWidth = ButtonHeight;
            }
            else
            {
                ButtonWidth = m_iButtonWidth;
            }

            btnClear.Size = new Size(ButtonWidth, ButtonHeight);
            UpdateSize();
        }

        private void UpdateSize()
        {
            txtValue.Location = new Point(0, 0);
            // With the button shown, the control ends at the button's right edge: a 50-wide box
            // and a 20-wide button give 70. With the button hidden it ends at the box, giving 50.
            if (ShowClearButton)
            {
                btnClear.Location = new Point(txtValue.Right, 0);
                m_lControlWidth = btnClear.Right;
            }
            else
            {
                m_lControlWidth = txtValue.Right;
            }

            UpdateControlSize();
        }

        private void UpdateControlSize()
        {
            m_ChangingSize = true;

            // The control is always exactly as tall as the box.
            Size = new Size((int)m_lControlWidth, txtValue.Height);

            m_ChangingSize = false;
        }

        private void txtValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The event is never cancelled, so focus always leaves; bad text is replaced by the
            // last accepted value instead.
            UseEnteredValue(txtValue.Text);
        }

        public void SelectAll()
        {
            txtValue.SelectAll();
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void btnClear_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void btnClear_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void UpdateBoxMaxLength()
        {
            txtValue.MaxLength = m_iMaxLength;
        }

        void ISupportInitialize.BeginInit()
        {
            checked
            {
                m_lInit += 1L;
            }
        }

        void ISupportInitialize.EndInit()
        {
            checked
            {
                m_lInit -= 1L;
                // Only the outermost EndInit, which brings the counter back to zero, applies the
                // deferred updates.
                if (m_lInit == 0L)
                {
                    UpdateDependentProperties();
                }
            }
        }

        private void UpdateDependentProperties()
        {
            UpdateBoxMaxLength();
            // The value is cleaned straight into the field, so a value set during initialization
            // never raises ValueChanged.
            m_sValue = MakeValueValid(m_sValue);
            UpdateDisplayedValue();
            UpdateClearButtonVisible();
        }

        private bool IsInitializing
        {
            get
            {
                return m_lInit > 0L;
            }
        }

        protected override bool ScaleChildren
        {
            get
            {
                return false;
            }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Only the first call after construction scales the box and the button width; for
            // example, a factor of 1.25 turns 20 into 25. The base call scales only the location,
            // because the size is rebuilt below. Every call then recomputes the button and control
            // sizes.
            if (m_Constructed && !m_Scaled)
            {
                txtValue.Scale(factor);
                checked
                {
                    m_iButtonWidth = (int)Math.Round((m_iButtonWidth * factor.Width));
                }

                base.ScaleControl(factor, BoundsSpecified.Location);
                m_Scaled = true;
            }

            UpdateButtonSizes();
        }

        private void NumericStringSelect_SizeChanged(object sender, EventArgs e)
        {
            if (!m_ChangingSize)
            {
                // Outside resizes are undone by reapplying the width worked out in UpdateSize.
                UpdateControlSize();
            }
        }
    }
}
