/*
 * Draws an outlined upward triangle centred in a standard button, after the base button paints.
 * Setting the triangle size or the pen width repaints the button at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A button showing an upward triangle of TriangleSize in its middle, outlined BorderWidth thick in ForeColor.
    /// </summary>
    internal class ButtonTriangleContent : Button
    {
        private Size m_oTriangleSize = new Size(16, 16);
        private int m_iBorderWidth = 1;

        public Size TriangleSize
        {
            get { return m_oTriangleSize; }
            set { m_oTriangleSize = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return m_iBorderWidth; }
            set { m_iBorderWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rct = new Rectangle((Width - m_oTriangleSize.Width) / 2, (Height - m_oTriangleSize.Height) / 2, m_oTriangleSize.Width, m_oTriangleSize.Height);
            // The apex sits at the top middle and the base runs along the bottom edge. For the
            // default 16x16 size in a 40x30 button the rectangle starts at (12,7), giving the
            // points (20,7), (28,23) and (12,23).
            var oPoints = new Point[] { new Point(rct.Left + rct.Width / 2, rct.Top), new Point(rct.Right, rct.Bottom), new Point(rct.Left, rct.Bottom) };
            using (var oPen = new Pen(ForeColor, m_iBorderWidth))
                e.Graphics.DrawPolygon(oPen, oPoints);
        }
    }
}
