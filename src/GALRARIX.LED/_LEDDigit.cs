/*
 * Draws one character as a seven-segment display, a 5×9 dot matrix or plain font text. The
 * DigitType setter picks one of several private drawing objects, all derived from DigitBase. On
 * each Paint event, LEDDigit copies its size, DigitSize, colour, text and font into that object
 * and hands it the event's Graphics. The seven-segment and dot-matrix styles share one table,
 * DrawSegmentsForText, that maps a character to segments 1 to 7. Each style gives its own DS to
 * turn a lit segment into pixels. The control's size is always derived from FontSize, at a width
 * of five ninths of the height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.LED {
    partial class LEDDigit : System.Windows.Forms.UserControl {
        #region Properties

        /// <summary>
        /// The single character shown. The Text setter keeps it at no more than one character, and
        /// the constructor starts it at "8", which lights every segment.
        /// </summary>
        private string m_sText;
        /// <summary>
        /// The active drawing object. It must always match m_lLEDType, which is why the constructor
        /// sets both fields together to Segments.
        /// </summary>
        private DigitBase m_oDigitClass;

        /// <summary>
        /// Switching style makes a new drawing object, so per-style state, such as the dot grid in
        /// Dots59, starts fresh after each change.
        /// </summary>
        public LEDTypeEnum DigitType {
            get { return m_lLEDType; }
            set {
                // Assigning the current value again does nothing: no new object is made and the
                // control is not repainted.
                if (value != m_lLEDType) {
                    m_lLEDType = value;
                    switch (m_lLEDType) {
                        case LEDTypeEnum.DotMatrix5x9:
                            m_oDigitClass = new Dots59();
                            break;

                        case LEDTypeEnum.SegmentsThicker:
                            m_oDigitClass = new SegmentsThicker();
                            break;

                        case LEDTypeEnum.Font:
                            m_oDigitClass = new FontDigit();
                            break;

                        // Both LEDTypeEnum.Segments and any value not named above end up with the
                        // thin seven-segment style.
                        default:
                            m_oDigitClass = new Segments();
                            break;
                    }
                    // Refresh forces an immediate repaint, so the new style shows right away and
                    // not at the next invalidation.
                    Refresh();
                }
            }
        }
        /// <summary>
        /// Backing field for DigitType. It is set directly in the constructor, which skips the
        /// setter's object creation; m_oDigitClass is set beside it.
        /// </summary>
        private LEDTypeEnum m_lLEDType;


        private int m_iFontSize;
        /// <summary>
        /// Height of the control in pixels, and the base for segment thickness and dot size. With
        /// the Font style it changes only the control's size, since FontDigit draws with
        /// FontDigitFont.
        /// </summary>
        public int FontSize {
            get { return m_iFontSize; }
            set {
                // Values under 9 are raised to 9. This keeps DigitSize / 9 at 1 or more, so dots
                // and thin segments never get a size of zero.
                if (value < 9) {
                    value = 9;
                }

                // The size is recalculated before the repaint so that the drawing object receives
                // the new Size in the next Paint.
                if (value != m_iFontSize) {
                    m_iFontSize = value;
                    RecalculateSize();
                    Refresh();
                }
            }
        }


        private Font m_oFontDigitFont;
        /// <summary>
        /// Font used only by the Font style. Every assignment repaints, even when the same font is
        /// given again.
        /// </summary>
        public Font FontDigitFont {
            get { return m_oFontDigitFont; }
            set {
                m_oFontDigitFont = value;
                Refresh();
            }
        }

        #endregion

        #region Overloads

        /// <summary>
        /// These attributes show the overridden Text in the property grid and store it in designer
        /// code, which the base Control.Text does not do by default.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text {
            get { return m_sText; }
            set {
                // A value longer than one character is dropped silently: the old text stays and no
                // error is raised. Strings.Len counts a null as zero, so null gets through this
                // check.
                if (Strings.Len(value) > 1) {
                    return;
                }

                // The comparison is binary and case-sensitive, so "a" → "A" still repaints; that
                // matters because the segment table tells apart cases such as "C" and "c".
                if (Operators.CompareString(value, m_sText, false) != 0) {
                    m_sText = value;
                    Refresh();
                }
            }
        }

        #endregion

        #region Methods

        private void RecalculateSize() {
            // Width is the height scaled by 5/9 and rounded, to match the 5-by-9 proportions of
            // the dot matrix. For example, FontSize 100 gives 500 / 9 = 55.56, rounded to a 56 ×
            // 100 control.
            Size = new Size(Convert.ToInt32(Math.Round((m_iFontSize * 5.0) / 9.0)), m_iFontSize);
        }

        /// <summary>
        /// We'll handle the drawing ourselves for some flicker-free 
        /// animation goodness! In the DigitType setter, we choose 
        /// the proper class that handles the drawing. This class 
        /// we use as a frontend.
        /// </summary>
        private void LEDDigit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // All drawing state is pushed into the drawing object on every paint. The object
            // therefore never holds old values, and a change of ForeColor or Size is picked up
            // simply by repainting.
            var digitClass = m_oDigitClass;
            digitClass.Size = Size;
            digitClass.DigitSize = m_iFontSize;
            digitClass.ForeColor = ForeColor;
            digitClass.Text = m_sText;
            digitClass.Font = m_oFontDigitFont;
            // This is the only entry point into the drawing object. It lends the Graphics just for
            // the length of this call.
            digitClass.DrawWithGraphics(e.Graphics);
            digitClass = null;
        }

        /// <summary>
        /// We'll trap the keystrokes from the Left, Right, Up and Down 
        /// arrow keys since they're disabled in winforms. This allows
        /// us to control the current UserControl with the keyboard. 
        /// Specifically, to use the arrow key to change the following control 
        /// if the current one is disabled.
        /// </summary>
        private void LEDDigit_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // The four tests are combined with a non-short-circuit |; all four are always checked,
            // and any one arrow key is enough.
            if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
            {
                // Marking the key as an input key makes the arrow keys reach this control's
                // KeyDown handlers instead of being used for focus navigation.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// The handlers are attached and the fields set before InitializeComponent runs, so a paint
        /// raised during setup finds a valid drawing object and text.
        /// </summary>
        public LEDDigit()
        {

            Paint += LEDDigit_Paint;
            PreviewKeyDown += LEDDigit_PreviewKeyDown;


            m_sText = "8";
            m_lLEDType = LEDTypeEnum.Segments;
            m_iFontSize = 100;
            // Takes the control's Font as it stands at construction time; later changes to Font
            // are not copied into this field.
            m_oFontDigitFont = Font;
            m_oDigitClass = new Segments();

            InitializeComponent();
            // Run after InitializeComponent so that the size derived from the default FontSize of
            // 100 (56 × 100) is the one the control ends up with.
            RecalculateSize();
        }
        #endregion

        #region Digit display class base

        /// <summary>
        /// Base for all drawing styles. Its properties hold one paint's worth of input, filled in
        /// by LEDDigit_Paint just before DrawWithGraphics. Subclasses read them only from inside
        /// Draw.
        /// </summary>
        private abstract class DigitBase {

            #region Properties

            private Size m_oSize;
            public Size Size {
                get { return m_oSize; }
                set { m_oSize = value; }
            }


            private int m_iDigitSize;
            public int DigitSize {
                get { return m_iDigitSize; }
                set { m_iDigitSize = value; }
            }


            private Color m_oForeColor;
            public Color ForeColor {
                get { return m_oForeColor; }
                set { m_oForeColor = value; }
            }


            private string m_sText;
            public string Text {
                get { return m_sText; }
                set { m_sText = value; }
            }


            private Font m_oFont;
            public Font Font {
                get { return m_oFont; }
                set { m_oFont = value; }
            }


            /// <summary>
            /// Read-only to subclasses and not null only while DrawWithGraphics is running. Draw
            /// must not keep or use it outside that call.
            /// </summary>
            private Graphics m_oGraphics;
            public Graphics Graphics {
                get { return m_oGraphics; }
            }

            #endregion

            #region Abstract methods

            /// <summary>
            /// Method that actually does the drawing. 
            /// </summary>
            protected abstract void Draw();

            #endregion

            #region Methods

            /// <summary>
            /// Public method that draws the digit using reference to
            /// a graphics object passed from the control's Paint event.
            /// </summary>
            public void DrawWithGraphics(Graphics MyGraphics)
            {
                // The Graphics from a Paint event is valid only during that event. It is stored
                // just around the Draw call and cleared right after, so no later call can reach
                // it.
                m_oGraphics = MyGraphics;
                Draw();
                m_oGraphics = null;
            }
            #endregion
        }

        #endregion

        #region Seven segment base

        /// <summary>
        /// Adds the character-to-segment table on top of DigitBase. Subclasses give DS, which
        /// decides what lighting a segment means in their own drawing.
        /// </summary>
        private abstract class SevenSegmentDigit : DigitBase {
            #region Abstract methods

            /// <summary>
            /// Called once for each segment number 1 to 7, with whether that segment is lit.
            /// Segment numbers follow the layout of SegmentsBase.DS: 1 top, 2 upper left, 3 upper
            /// right, 4 middle, 5 lower left, 6 lower right, 7 bottom.
            /// </summary>
            protected abstract void DS(int Segment, bool IsOn);

            #endregion

            #region Non-valued-returning methods

            /// <summary>
            /// Calls DS for all seven segments in order, including the unlit ones, so an
            /// implementation can clear as well as set. The matching is case-sensitive. A pair such
            /// as "A" | "a" shares one pattern, while C/c, H/h, I/i and U/u each get their own
            /// shape.
            /// </summary>
            protected void DrawSegmentsForText() {
                string text = Text;

                // For example, "A" lights 1, 2, 3, 4, 5 and 6 and leaves 7 off: the top, both
                // sides and the middle bar, with no bottom bar.
                if (text == "A" | text == "a") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "B" | text == "b") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "C") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, false);
                    DS(5, true);
                    DS(6, false);
                    DS(7, true);
                }
                else if (text == "c") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, false);
                    DS(7, true);
                }
                else if (text == "D" | text == "d") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "E" | text == "e") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, false);
                    DS(7, true);
                }
                else if (text == "F" | text == "f") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, false);
                    DS(7, false);
                }
                else if (text == "G" | text == "g") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "H") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "h") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "I") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, false);
                    DS(4, false);
                    DS(5, true);
                    DS(6, false);
                    DS(7, false);
                }
                else if (text == "i") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, false);
                    DS(5, true);
                    DS(6, false);
                    DS(7, false);
                }
                else if (text == "J" | text == "j") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, true);
                    DS(4, false);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "L" | text == "l") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, false);
                    DS(4, false);
                    DS(5, true);
                    DS(6, false);
                    DS(7, true);
                }
                else if (text == "O" | text == "o") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "P" | text == "p") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, false);
                    DS(7, false);
                }
                else if (text == "S" | text == "s") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "U") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, true);
                    DS(4, false);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "u") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, false);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "Y" | text == "y") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "-") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, true);
                    DS(5, false);
                    DS(6, false);
                    DS(7, false);
                }
                else if (text == "0") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, false);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "1") {
                    DS(1, false);
                    DS(2, false);
                    DS(3, true);
                    DS(4, false);
                    DS(5, false);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "2") {
                    DS(1, true);
                    DS(2, false);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, false);
                    DS(7, true);
                }
                else if (text == "3") {
                    DS(1, true);
                    DS(2, false);
                    DS(3, true);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "4") {
                    DS(1, false);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "5") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "6") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, false);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "7") {
                    DS(1, true);
                    DS(2, false);
                    DS(3, true);
                    DS(4, false);
                    DS(5, false);
                    DS(6, true);
                    DS(7, false);
                }
                else if (text == "8") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, true);
                    DS(6, true);
                    DS(7, true);
                }
                else if (text == "9") {
                    DS(1, true);
                    DS(2, true);
                    DS(3, true);
                    DS(4, true);
                    DS(5, false);
                    DS(6, true);
                    DS(7, true);
                }
                else {
                    DS(1, false);
                    DS(2, false);
                    DS(3, false);
                    DS(4, false);
                    DS(5, false);
                    DS(6, false);
                    DS(7, false);
                }
            }

            #endregion

        }

        #endregion

        #region Seven segment classes

        private abstract partial class SegmentsBase : SevenSegmentDigit {
            // This class is abstract and is inherited by Segments and SegmentsThicker

            #region Values

            private int ThickH;
            /// <summary>
            /// Layout values recomputed at the start of every Draw from DigitSize and Size. DS
            /// reads them, so Draw must set them before DrawSegmentsForText runs.
            /// </summary>
            private int WHSize;
            private int XOffset;
            private int YOffset;
            #endregion

            #region Abstract methods

            /// <summary>
            /// Full segment width in pixels, worked out from DigitSize by each concrete style.
            /// </summary>
            protected abstract int GetThickness();

            #endregion

            #region Non-valued-returning methods

            protected override void Draw()
            {
                // Worked example for DigitSize 100 and a 56 × 100 control with Segments: Thickness
                // 11, ThickH 5, WHSize 43, XOffset 0, YOffset 0.
                int Thickness = GetThickness();
                // Half the thickness, floored. Thickness 11 gives 5.
                ThickH = Convert.ToInt32(Math.Round(Conversion.Int(Thickness / 2.0)));
                // Length of one segment: the height, minus a half-thickness plus one pixel at top
                // and bottom and one gap pixel, split across the two stacked halves and floored.
                // For 100: (100 − 6 − 1 − 6) / 2 = 43.5, floored to 43.
                WHSize = Convert.ToInt32(Math.Round(Conversion.Int((DigitSize - (ThickH + 1) - 1 - (ThickH + 1)) / 2.0)));
                // Horizontal margin that centres the segment frame in the control's width. For 56:
                // (56 − (6 + 43 + 1 + 5)) / 2 = 0.5, and Math.Round rounds half to even, giving 0.
                XOffset = Convert.ToInt32(Math.Round(((Size.Width) - (ThickH + 1 + WHSize + 1 + ThickH)) / 2.0));
                // Vertical margin that centres the two-tall frame in the height. For 100: (100 −
                // 99) / 2 = 0.5, rounded to 0.
                YOffset = Convert.ToInt32(Math.Round(((Size.Height) - (ThickH + 1 + WHSize + 1 + WHSize + 1 + ThickH)) / 2.0));

                // The layout fields are now valid for this paint, so the table can call DS.
                DrawSegmentsForText();
            }

            /// <summary>
            /// Unlit segments draw nothing, so an off segment is just the background left by the
            /// control's paint.
            /// </summary>
            protected override void DS(int Segment, bool IsOn)
            {
                if (!IsOn)
                {
                    return;
                }

                // Each case passes DrawSegment the segment's x and y offsets, worked out from
                // ThickH and WHSize, and its orientation. Columns sit at ThickH and at ThickH +
                // WHSize + 1. Rows sit at ThickH, at ThickH + 1 + WHSize and at ThickH + 2 + 2 ×
                // WHSize.
                switch (Segment)
                {
                    case ((1)):
                        {
                            DrawSegment(ThickH, ThickH, OrientationEnum.Horizontal);
                            break;
                        }

                    case ((2)):
                        {
                            DrawSegment(ThickH, ThickH, OrientationEnum.Vertical);
                            break;
                        }

                    case ((3)):
                        {
                            DrawSegment((ThickH + WHSize) + 1, ThickH, OrientationEnum.Vertical);
                            break;
                        }

                    case ((4)):
                        {
                            DrawSegment(ThickH, ThickH + 1 + WHSize, OrientationEnum.Horizontal);
                            break;
                        }

                    case ((5)):
                        {
                            DrawSegment(ThickH, (ThickH + 1) + WHSize, OrientationEnum.Vertical);
                            break;
                        }

                    case ((6)):
                        {
                            DrawSegment(((ThickH + WHSize) + 1), ((ThickH + 1) + WHSize), OrientationEnum.Vertical);
                            break;
                        }

                    case ((7)):
                        {
                            // Bottom bar, one segment length plus a gap pixel below the middle
                            // bar. With WHSize 43 its y offset is 5 + 1 + 86 + 1 = 93.
                            DrawSegment((ThickH), ((ThickH + 1) + WHSize * 2 + 1), OrientationEnum.Horizontal);
                            break;
                        }
                }
            }

            #endregion

        }

        /// <summary>
        /// Thin segments, at one ninth of DigitSize. This is the default style.
        /// </summary>
        private class Segments : SegmentsBase {
            // This class is the default control

            #region Non-valued-returning methods

            protected override int GetThickness() {
                // Floored ninth of the height: DigitSize 100 gives 11, and the minimum of 9 gives
                // 1.
                return Convert.ToInt32(Math.Round(Conversion.Int(DigitSize / 9.0)));
            }

            #endregion

        }

        /// <summary>
        /// Same layout as Segments, with a thickness of one seventh of DigitSize.
        /// </summary>
        private class SegmentsThicker : SegmentsBase {
            // Very similar to Segments except it creates thicker segments.
            #region Non-valued-returning methods

            protected override int GetThickness() {
                // DigitSize 100 gives 14, so ThickH is 7 and WHSize is floor(83 / 2) = 41. The
                // narrower segments make room for the thicker bars in the same height.
                return Convert.ToInt32(Math.Round(Conversion.Int(DigitSize / 7.0)));
            }

            #endregion

        }

        #endregion

        #region Dots59 class

        /// <summary>
        /// Draws the same seven-segment patterns as a 5-column by 9-row grid of filled circles. DS
        /// marks dots in CircleArray, and Draw then paints every marked dot.
        /// </summary>
        private class Dots59 : SevenSegmentDigit {

            #region Constants

            /// <summary>
            /// These dimensions must match the loop bounds 5 and 9 used in Draw and DS, and the
            /// array size set in the constructor.
            /// </summary>
            private const int DOTS_WIDE = 5;
            private const int DOTS_HIGH = 9;
            #endregion

            #region Values

            /// <summary>
            /// Indexed [column, row] from 1, so it is sized [6, 10] and index 0 is never used. Draw
            /// clears it every paint, so no dot carries over from an earlier character.
            /// </summary>
            private bool[,] CircleArray; // Digit-independent, we store the relevant information under this variable.
            private int XOffset;
            private int YOffset;
            #endregion

            #region Non-valued-returning methods

            protected override void Draw()
            {
                // Dot diameter is the floored ninth of DigitSize, so nine rows fill the height.
                // This local Size hides the inherited property, which is why the control size is
                // read as this.Size.
                int Size = Convert.ToInt32(Math.Round(Conversion.Int(DigitSize / 9.0)));
                // Centres the five columns. DigitSize 100 gives dot size 11, and (56 − 55) / 2 =
                // 0.5, which rounds to 0.
                XOffset = Convert.ToInt32(Math.Round((((this.Size.Width) - (DOTS_WIDE * Size)) / 2.0)));
                YOffset = Convert.ToInt32(Math.Round((((this.Size.Height) - (DOTS_HIGH * Size)) / 2.0)));

                // Clears all 5 × 9 dots before the table runs, because DS only ever sets dots and
                // never clears them.
                int i = 1;
                do
                {
                    int j = 1;
                    do
                    {
                        CircleArray[i, j] = false;
                        j = checked(j + 1);
                    } while (j <= 9);
                    i = checked(i + 1);
                } while (i <= 5);

                // Fills CircleArray through the DS calls; nothing is drawn yet.
                DrawSegmentsForText();

                i = 1;
                Brush oBrush;
                Rectangle oRect = default(Rectangle);
                do
                {
                    int j = 1;
                    do
                    {
                        // Every marked dot is painted as a circle in its grid cell; unmarked cells
                        // stay background.
                        if (CircleArray[i, j])
                        {
                            oBrush = new SolidBrush(ForeColor);
                            // Cell position is zero-based, so column 1 starts at XOffset and
                            // column 5 at XOffset + 4 × dot size.
                            oRect.X = XOffset + (i - 1) * Size;
                            oRect.Y = YOffset + (j - 1) * Size;
                            oRect.Width = Size;
                            oRect.Height = Size;
                            Graphics.FillEllipse(oBrush, oRect);
                        }
                        j = checked(j + 1);
                    } while (j <= 9);
                    i = checked(i + 1);
                } while (i <= 5);
            }

            /// <summary>
            /// Maps a lit segment onto the grid. Columns 1 and 5 carry the vertical segments, and
            /// rows 1, 5 and 9 carry the horizontal ones. Neighbouring segments share their corner
            /// dots.
            /// </summary>
            protected override void DS(int Segment, bool IsOn)
            {
                if (IsOn)
                {
                    // Row 5, the middle row of nine, where the middle bar sits and where the upper
                    // and lower verticals meet.
                    int middleRow = DOTS_HIGH - 4;

                    // First pass: vertical segments each mark five dots down column 1 or 5.
                    // Horizontal segment numbers fall through without effect here.
                    for (int i = 1; i <= middleRow; i = checked(i + 1))
                    {
                        switch (Segment)
                        {
                            case ((2)):
                                {
                                    CircleArray[1, i] = true;
                                    break;
                                }

                            case ((3)):
                                {
                                    CircleArray[5, i] = true;
                                    break;
                                }

                            case ((4)):
                                {
                                    break;
                                }

                            // For i 1 to 5 this gives rows 5 to 9, the lower half, overlapping the
                            // upper half at row 5.
                            case ((5)):
                                {
                                    CircleArray[1, middleRow - 1 + i] = true;
                                    break;
                                }

                            case ((6)):
                                {
                                    CircleArray[5, middleRow - 1 + i] = true;
                                    break;
                                }

                            case ((7)):
                                {
                                    break;
                                }
                        }
                    }

                    // Second pass: horizontal segments each mark all five columns of one row.
                    // Vertical segment numbers do nothing here.
                    int j = 1;
                    do
                    {
                        switch (Segment)
                        {
                            case ((1)):
                                {
                                    CircleArray[j, 1] = true;
                                    break;
                                }

                            case ((2)):
                                {
                                    break;
                                }

                            case ((3)):
                                {
                                    break;
                                }

                            case ((4)):
                                {
                                    // The middle bar uses row middleRow, which is 5.
                                    CircleArray[j, middleRow] = true;
                                    break;
                                }

                            case ((5)):
                                {
                                    break;
                                }

                            case ((6)):
                                {
                                    break;
                                }

                            case ((7)):
                                {
                                    // The bottom bar uses the last row, DOTS_HIGH, which is 9.
                                    CircleArray[j, DOTS_HIGH] = true;
                                    break;
                                }
                        }
                        j = checked(j + 1);
                    } while (j <= 5);
                }
            }

            #endregion

            public Dots59() {
                // Size 6 by 10 so that 1-based indices up to 5 and 9 fit directly.
                CircleArray = new bool[6, 10];
            }

        }

        #endregion

        #region Single font class

        /// <summary>
        /// Draws the character as text in FontDigitFont, centred in the control. DigitSize is not
        /// used here, so the glyph size depends only on the font.
        /// </summary>
        private class FontDigit : DigitBase {

            /// <summary>
            /// The text is measured and drawn with the same GenericTypographic format so that the
            /// measured box matches the drawn one. Half of the leftover width and height is used as
            /// the offset. For example, a 30-pixel-wide glyph in a 56-pixel control starts at x =
            /// 13.
            /// </summary>
            private void DrawDigit()
            {
                Brush oBrush = new SolidBrush(ForeColor);
                SizeF oTextSize;


                // This sets anti-aliasing on the Graphics borrowed from the Paint event, so it
                // affects only this paint.
                Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;


                // get width and height of text
                oTextSize = Graphics.MeasureString(Text, Font, Point.Empty, StringFormat.GenericTypographic);


                // draw with middle-centering                
                Graphics.DrawString(Text, Font, oBrush, (Size.Width - oTextSize.Width) / 2.0f, (Size.Height - oTextSize.Height) / 2.0f, StringFormat.GenericTypographic);
            }


            protected override void Draw()
            {
                DrawDigit();
            }

        }

        #endregion

        #region OrientationEnum

        /// <summary>
        /// Orientation passed to DrawSegment to tell a horizontal bar from a vertical one.
        /// </summary>
        private enum OrientationEnum {
            Horizontal,
            Vertical
        }

        #endregion

    }
}
