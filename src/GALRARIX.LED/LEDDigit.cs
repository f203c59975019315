/*
 * Gives LEDDigit a Selectable switch that ties its focus style to TabStop, and gives SegmentsBase
 * the drawing of one pointed segment, built around the origin, turned for vertical bars and then
 * moved onto the joint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.LED
{
    partial class LEDDigit
    {
        /// <summary>
        /// Whether the digit takes the focus itself; the digits of an LEDTime or LEDNumber leave it to them.
        /// </summary>
        internal bool Selectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set
            {
                SetStyle(ControlStyles.Selectable, value);
                // TabStop follows the style, so the two never disagree.
                TabStop = value;
            }
        }

        private abstract partial class SegmentsBase
        {
            /// <summary>
            /// Draws one segment: a bar WHSize long and two ThickH thick, pointed at both ends, starting one pixel
            /// past the joint at (X, Y) and running right (Horizontal) or down (Vertical).
            /// </summary>
            private void DrawSegment(int X, int Y, OrientationEnum Orientation)
            {
                int iStart = 1;
                int iEnd = WHSize;
                // The shoulder is capped at half the bar's length, so the two points never cross:
                // with WHSize 4 it is (4 - 1) / 2 = 1, even when ThickH is 3.
                int iShoulder = System.Math.Min(ThickH, (iEnd - iStart) / 2);
                Point[] oPoints = new Point[] {
                    new Point(iStart, 0),
                    new Point(iStart + iShoulder, -ThickH),
                    new Point(iEnd - iShoulder, -ThickH),
                    new Point(iEnd, 0),
                    new Point(iEnd - iShoulder, ThickH),
                    new Point(iStart + iShoulder, ThickH)
                };
                for (int i = 0; i < oPoints.Length; i++)
                {
                    // Swapping X and Y mirrors the bar across the diagonal, which turns a bar
                    // running right into one running down with the same shape.
                    if (Orientation == OrientationEnum.Vertical)
                        oPoints[i] = new Point(oPoints[i].Y, oPoints[i].X);
                    // The offset comes after the swap, so X and Y are the joint on the control in
                    // either orientation; Offset changes the array element itself, because an
                    // element of a struct array is a variable.
                    oPoints[i].Offset(X + XOffset, Y + YOffset);
                }
                using (Brush oBrush = new SolidBrush(ForeColor))
                {
                    Graphics.FillPolygon(oBrush, oPoints);
                }
            }
        }
    }
}
