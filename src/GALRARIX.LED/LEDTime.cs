/*
 * Lays out and paints a row of LEDDigit child controls grouped into parts, and draws the
 * separators between the parts itself. Parts holds each part's maximum; BuildDigits recreates the
 * child digits from it and then runs the font, layout and text stages in that order. LayoutDigits
 * places the digits, records one rectangle per separator and sizes the control to fit. ShowText
 * splits Text into one string per part plus the separator characters, which OnPaint draws into
 * those rectangles. Each property setter reruns only the stages it affects, and a click on any
 * digit focuses the whole control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.LED
{
    /// <summary>
    /// A row of LEDDigits in parts (such as minutes and seconds), with a separator between the parts.
    /// Each part has as many digits as its maximum value; a leading digit that can only be 1 is narrow.
    /// The control sizes itself to its digits, paddings and separators, and takes the focus and keys.
    /// </summary>
    internal class LEDTime : UserControl
    {
        #region Types

        public enum TextModeEnum
        {
            /// <summary>One character per position: digits and separators ("2 4", "4.9").</summary>
            Raw,
            /// <summary>Parts split on separators, each right-aligned in its digits ("1:56").</summary>
            Interpreted
        }

        /// <summary>
        /// Characters that end a part in Interpreted mode; OnPaint draws two dots for ':', one for
        /// '.', and nothing for ' '.
        /// </summary>
        private const string SEPARATOR_CHARS = ":. ";

        #endregion

        #region Member Data

        private LEDTypeEnum m_lDigitType;
        private int m_iFontSize;
        private Font m_oFontDigitFont;
        private int m_iPaddingHoriz;
        private int m_iPaddingVertical;
        private int m_iPaddingSeparator;
        private int m_iSpacing;
        /// <summary>
        /// The maximum of each part: the array length is the number of parts, and each value's
        /// digit count is the width of its part.
        /// </summary>
        private long[] m_lParts;
        private bool m_ShowSeparators;
        private Color m_oSeparatorColor;
        private string m_sText;
        private TextModeEnum m_lTextMode;
        /// <summary>
        /// The digits by part, left to right; BuildDigits rebuilds the whole structure.
        /// </summary>
        private List<List<LEDDigit>> m_oDigits = new List<List<LEDDigit>>();
        /// <summary>
        /// One rectangle per drawn separator, filled by LayoutDigits; it stays empty while
        /// ShowSeparators is off, so OnPaint then draws nothing.
        /// </summary>
        private List<Rectangle> m_oSeparatorBounds = new List<Rectangle>();
        /// <summary>
        /// The separator characters from the last ShowText, one per gap between parts.
        /// </summary>
        private char[] m_cSeparators = new char[0];

        #endregion

        public LEDTime()
        {
            // UserPaint with double buffering lets OnPaint draw the separators without flicker;
            // Selectable lets the row take the focus, which its digits decline.
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_lDigitType = LEDTypeEnum.Segments;
            m_iFontSize = 100;
            // Only the family and style of this font are used; the size always comes from
            // FontSize.
            m_oFontDigitFont = Font;
            m_lParts = new long[] { 9, 9 };
            m_ShowSeparators = true;
            m_oSeparatorColor = Color.White;
            m_sText = "";
            BackColor = Color.Black;
            ForeColor = Color.FromArgb(255, 128, 0);
            // Two parts with maximum 9 give one digit each, so the control has children and a size
            // from the start.
            BuildDigits();
        }

        #region Properties

        public LEDTypeEnum DigitType
        {
            get { return m_lDigitType; }
            set
            {
                m_lDigitType = value;
                ForEachDigit(dgt => dgt.DigitType = value);
                Invalidate();
            }
        }

        public int FontSize
        {
            get { return m_iFontSize; }
            set
            {
                // Floored at 9 so that no width derived from FontSize / 9 is zero: at 9 a digit is
                // 5 wide, a narrow digit 2 and a separator 1.
                m_iFontSize = Math.Max(value, 9);
                // The font is rebuilt before the layout, so the font's pixel height and the digit
                // height both follow the new FontSize.
                ApplyDigitFont();
                LayoutDigits();
            }
        }

        public Font FontDigitFont
        {
            get { return m_oFontDigitFont; }
            set
            {
                m_oFontDigitFont = value;
                // Only the font changes here; no size depends on it, so there is no relayout.
                ApplyDigitFont();
            }
        }

        public int PaddingHoriz
        {
            get { return m_iPaddingHoriz; }
            set { m_iPaddingHoriz = value; LayoutDigits(); }
        }

        public int PaddingVertical
        {
            get { return m_iPaddingVertical; }
            set { m_iPaddingVertical = value; LayoutDigits(); }
        }

        public int PaddingSeparator
        {
            get { return m_iPaddingSeparator; }
            set { m_iPaddingSeparator = value; LayoutDigits(); }
        }

        /// <summary>The space between two digits of one part.</summary>
        public int Spacing
        {
            get { return m_iSpacing; }
            set { m_iSpacing = value; LayoutDigits(); }
        }

        /// <summary>The maximum value of each part, which gives its number of digits.</summary>
        public long[] Parts
        {
            get { return m_lParts; }
            // A null value becomes one single-digit part. Only assigning an array rebuilds the
            // digits; changing an element of the array returned by the getter does not.
            set { m_lParts = value ?? new long[] { 9 }; BuildDigits(); }
        }

        public bool ShowSeparators
        {
            get { return m_ShowSeparators; }
            set { m_ShowSeparators = value; LayoutDigits(); }
        }

        public Color SeparatorColor
        {
            get { return m_oSeparatorColor; }
            set { m_oSeparatorColor = value; Invalidate(); }
        }

        public TextModeEnum TextMode
        {
            get { return m_lTextMode; }
            // The stored Text is split again under the new mode.
            set { m_lTextMode = value; ShowText(); }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_sText; }
            set
            {
                // Null is stored as an empty string, so ShowText can always measure and pad the
                // text.
                m_sText = value ?? "";
                ShowText();
            }
        }

        #endregion

        #region Layout

        private void ForEachDigit(Action<LEDDigit> TheAction)
        {
            foreach (List<LEDDigit> lstPart in m_oDigits)
                lstPart.ForEach(TheAction);
        }

        /// <summary>
        /// The Font digit type draws in the family and style of FontDigitFont, at the height of the digits.
        /// </summary>
        private void ApplyDigitFont()
        {
            // GraphicsUnit.Pixel makes the em size equal FontSize in pixels, the height each digit
            // gets in LayoutDigits; one Font instance is shared by all digits.
            var oFont = new Font(m_oFontDigitFont.FontFamily, m_iFontSize, m_oFontDigitFont.Style, GraphicsUnit.Pixel);
            ForEachDigit(dgt => dgt.FontDigitFont = oFont);
        }

        private void BuildDigits()
        {
            SuspendLayout();
            // The old digits are disposed, which also takes them out of Controls, before the list
            // is cleared.
            ForEachDigit(dgt => dgt.Dispose());
            m_oDigits.Clear();
            foreach (long lMax in m_lParts)
            {
                var lstPart = new List<LEDDigit>();
                // The digit count is the length of the maximum's decimal text, with negatives
                // counted as 0: 59 gives 2, 9 gives 1 and -5 gives 1.
                for (int i = 0; i < Math.Max(lMax, 0).ToString().Length; i++)
                {
                    var dgt = new LEDDigit();
                    // The digits do not take the focus, so the row keeps it and receives the keys.
                    dgt.Selectable = false;
                    dgt.DigitType = m_lDigitType;
                    dgt.BackColor = BackColor;
                    dgt.ForeColor = ForeColor;
                    // Without this handler a click would go to the child digit and never focus the
                    // row.
                    dgt.MouseDown += Digit_MouseDown;
                    lstPart.Add(dgt);
                    Controls.Add(dgt);
                }
                m_oDigits.Add(lstPart);
            }
            // ResumeLayout(false) skips a layout pass, because LayoutDigits sets every bound
            // explicitly right afterwards.
            ResumeLayout(false);
            ApplyDigitFont();
            LayoutDigits();
            // ShowText runs last, so the new digits show the current text.
            ShowText();
        }

        private void LayoutDigits()
        {
            // The widths scale with FontSize: at 90 a digit is 50 wide, a narrow digit 11 and a
            // separator 10.
            int iDigitWidth = Convert.ToInt32(Math.Round((m_iFontSize * 5.0) / 9.0));
            int iNarrowWidth = m_iFontSize / 9 + 1;
            int iSeparatorWidth = Convert.ToInt32(Math.Round(m_iFontSize / 9.0));
            int x = m_iPaddingHoriz;
            m_oSeparatorBounds.Clear();
            for (int iPart = 0; iPart < m_oDigits.Count; iPart++)
            {
                List<LEDDigit> lstPart = m_oDigits[iPart];
                for (int i = 0; i < lstPart.Count; i++)
                {
                    // A part's first digit is narrow when the part has more than one digit and its
                    // maximum starts with 1, as in 12 or 199, where that place can only show 0 or
                    // 1.
                    bool bNarrow = i == 0 && lstPart.Count > 1 && m_lParts[iPart].ToString()[0] == '1';
                    int iWidth = bNarrow ? iNarrowWidth : iDigitWidth;
                    if (i > 0)
                        x += m_iSpacing;
                    lstPart[i].FontSize = m_iFontSize;
                    // a narrow digit keeps its full width, lying under the padding so that its right side shows
                    lstPart[i].Bounds = new Rectangle(x + iWidth - iDigitWidth, m_iPaddingVertical, iDigitWidth, m_iFontSize);
                    // The cursor advances by the visible width, so a narrow digit takes up only
                    // that much room in the row.
                    x += iWidth;
                }
                // Example at FontSize 90 with no paddings or spacing and Parts {12, 59}: the
                // narrow 1 is placed at -39 and ends at 11, the 2 spans 11 to 61, the separator
                // spans 61 to 71, and the second part spans 71 to 171.
                if (iPart < m_oDigits.Count - 1 && m_ShowSeparators)
                {
                    m_oSeparatorBounds.Add(new Rectangle(x + m_iPaddingSeparator, m_iPaddingVertical, iSeparatorWidth, m_iFontSize));
                    // A separator takes its own width plus PaddingSeparator on both sides.
                    x += 2 * m_iPaddingSeparator + iSeparatorWidth;
                }
            }
            // The control fits its content exactly; the example above gives 171 by 90.
            Size = new Size(x + m_iPaddingHoriz, m_iFontSize + 2 * m_iPaddingVertical);
            Invalidate();
        }

        #endregion

        #region Text

        private void ShowText()
        {
            var sParts = new List<string>();
            var cSeparators = new List<char>();
            if (m_lTextMode == TextModeEnum.Raw)
            {
                // Positions count every digit plus one separator slot between parts: the count
                // starts at -1 and each part adds its digits plus 1, so two parts of two digits
                // give 5, as in "12:34".
                int iPositions = -1;
                m_oDigits.ForEach(lstPart => iPositions += lstPart.Count + 1);
                // Longer text keeps its last characters, and shorter text is padded with spaces on
                // the left: with 5 positions, "123456" becomes "23456" and "7" becomes "    7".
                string sText = m_sText.Length > iPositions ? m_sText.Substring(m_sText.Length - iPositions) : m_sText.PadLeft(iPositions);
                int iPos = 0;
                foreach (List<LEDDigit> lstPart in m_oDigits)
                {
                    if (iPos > 0)
                        cSeparators.Add(sText[iPos++]);
                    sParts.Add(sText.Substring(iPos, lstPart.Count));
                    iPos += lstPart.Count;
                }
            }
            else
            {
                string sPart = "";
                // Each separator closes a part: "1:56" gives the parts "1" and "56" with ':', and
                // a trailing separator leaves an empty last part.
                foreach (char c in m_sText)
                {
                    if (SEPARATOR_CHARS.IndexOf(c) >= 0)
                    {
                        sParts.Add(sPart);
                        cSeparators.Add(c);
                        sPart = "";
                    }
                    else
                        sPart += c;
                }
                sParts.Add(sPart);
                // the last parts of the text go in the last parts of the display
                while (sParts.Count < m_oDigits.Count)
                {
                    sParts.Insert(0, "");
                    // Padding parts get a space as separator, so no dots are drawn in front of
                    // them.
                    cSeparators.Insert(0, ' ');
                }
                // Text with more parts than the display loses its first parts: "1:02:03" on two
                // parts shows "02" and "03", separated by ':'.
                sParts.RemoveRange(0, sParts.Count - m_oDigits.Count);
                // After padding there is always one separator fewer than parts, so this leaves
                // exactly one per gap; Max keeps the count at 0 when there are no parts.
                cSeparators.RemoveRange(0, cSeparators.Count - Math.Max(m_oDigits.Count - 1, 0));
            }
            for (int iPart = 0; iPart < m_oDigits.Count; iPart++)
            {
                List<LEDDigit> lstPart = m_oDigits[iPart];
                // Each part is right-aligned in its digits: a short part is padded with spaces and
                // a long one keeps its last characters, so in two digits "5" shows " 5" and "123"
                // shows "23".
                string sPart = sParts[iPart].PadLeft(lstPart.Count);
                sPart = sPart.Substring(sPart.Length - lstPart.Count);
                for (int i = 0; i < lstPart.Count; i++)
                    lstPart[i].Text = sPart[i].ToString();
            }
            // Stored for OnPaint, which pairs them by index with the separator rectangles.
            m_cSeparators = cSeparators.ToArray();
            Invalidate();
        }

        #endregion

        #region Painting and input

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The digits copy the colours, so digits and gaps share one background and foreground.
            ForEachDigit(dgt => dgt.BackColor = BackColor);
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            ForEachDigit(dgt => dgt.ForeColor = ForeColor);
            base.OnForeColorChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush oBrush = new SolidBrush(m_oSeparatorColor))
            {
                // Both lists bound the loop, since layout and text fill them at different times
                // and may differ in length.
                for (int i = 0; i < m_oSeparatorBounds.Count && i < m_cSeparators.Length; i++)
                {
                    Rectangle rct = m_oSeparatorBounds[i];
                    var oDots = new List<int>();
                    // A colon gives two square dots as wide as the separator, centred on the
                    // thirds of the height: with top 0, height 90 and width 10, their tops are at
                    // 25 and 55.
                    if (m_cSeparators[i] == ':')
                        oDots.AddRange(new int[] { rct.Top + rct.Height / 3 - rct.Width / 2, rct.Top + (rct.Height * 2) / 3 - rct.Width / 2 });
                    else if (m_cSeparators[i] == '.')
                        oDots.Add(rct.Bottom - rct.Width - 1);
                    foreach (int y in oDots)
                    {
                        // Round dots go only with the DotMatrix5x9 type; every other type gets
                        // square ones.
                        if (m_lDigitType == LEDTypeEnum.DotMatrix5x9)
                            e.Graphics.FillEllipse(oBrush, rct.Left, y, rct.Width, rct.Width);
                        else
                            e.Graphics.FillRectangle(oBrush, rct.Left, y, rct.Width, rct.Width);
                    }
                }
            }
        }

        private void Digit_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on any digit focuses the row itself, which the digit cannot take.
            Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The arrow keys reach KeyDown, as on LEDDigit.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Masking with KeyCode drops the modifier bits, so Shift or Ctrl with an arrow is
            // accepted too.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Without this, Windows Forms treats the arrows as navigation keys that move
                    // the focus to another control.
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        #endregion
    }
}
