/*
 * Paints four filled diamonds at the top, right, bottom and left middles of a square control. The
 * control's side is set from the base size and spacing, and changing either one resizes and
 * repaints it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A baseball diamond: four square bases of BaseSize, BaseSpacing apart, turned 45 degrees; the control fits them.
    /// </summary>
    internal class DiamondField : Control
    {
        private long m_lBaseSize = 10;
        private long m_lBaseSpacing = 20;

        public DiamondField()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            UpdateSize();
        }

        public long BaseSize
        {
            get { return m_lBaseSize; }
            set { m_lBaseSize = value; UpdateSize(); }
        }

        public long BaseSpacing
        {
            get { return m_lBaseSpacing; }
            set { m_lBaseSpacing = value; UpdateSize(); }
        }

        private void UpdateSize()
        {
            // With the defaults, spacing 20 and base 10, the side is 2*20+10 = 50.
            int iSide = (int)(2 * m_lBaseSpacing + m_lBaseSize);
            Size = new Size(iSide, iSide);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int iHalf = (int)(m_lBaseSize / 2);
            int iMid = Width / 2;
            // Each centre sits half a base in from its edge, so every diamond touches the border.
            // For side 50 and half 5 the centres are (25,5), (45,25), (25,45) and (5,25). Width
            // serves for both axes because UpdateSize sets the control square.
            var oCentres = new Point[] { new Point(iMid, iHalf), new Point(Width - iHalf, iMid), new Point(iMid, Width - iHalf), new Point(iHalf, iMid) };
            using (Brush oBrush = new SolidBrush(ForeColor))
            {
                foreach (Point pt in oCentres)
                    e.Graphics.FillPolygon(oBrush, new Point[] { new Point(pt.X, pt.Y - iHalf), new Point(pt.X + iHalf, pt.Y), new Point(pt.X, pt.Y + iHalf), new Point(pt.X - iHalf, pt.Y) });
            }
        }
    }
}
