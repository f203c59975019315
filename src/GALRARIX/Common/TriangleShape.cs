/*
 * Draws an outlined upward triangle whose three points sit half a pen width inside the control's
 * edges, so the whole stroke stays visible. The control repaints on resize and whenever
 * BorderWidth changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// An upward triangle filling the control, outlined BorderWidth thick in ForeColor.
    /// </summary>
    internal class TriangleShape : Control
    {
        private int m_iBorderWidth = 1;

        public TriangleShape()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int BorderWidth
        {
            get { return m_iBorderWidth; }
            set { m_iBorderWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The stroke is centred on the outline, so insetting by half its width keeps it
            // inside; for example, BorderWidth 4 insets each point by 2 pixels.
            float fHalf = m_iBorderWidth / 2f;
            var oPoints = new PointF[] { new PointF(Width / 2f, fHalf), new PointF(Width - fHalf, Height - fHalf), new PointF(fHalf, Height - fHalf) };
            using (var oPen = new Pen(ForeColor, m_iBorderWidth))
                e.Graphics.DrawPolygon(oPen, oPoints);
        }
    }
}
