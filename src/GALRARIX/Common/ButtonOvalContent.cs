/*
 * Draws an outlined ellipse centred in a standard button, on top of what the base button paints.
 * Changing the oval size or the pen width repaints the button at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A button showing an oval of OvalSize in its middle, outlined BorderWidth thick in ForeColor.
    /// </summary>
    internal class ButtonOvalContent : Button
    {
        private Size m_oOvalSize = new Size(16, 16);
        private int m_iBorderWidth = 1;

        public Size OvalSize
        {
            get { return m_oOvalSize; }
            set { m_oOvalSize = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return m_iBorderWidth; }
            set { m_iBorderWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer division centres the oval: a 40x30 button with the default 16x16 oval gets a
            // rectangle at (12,7).
            var rct = new Rectangle((Width - m_oOvalSize.Width) / 2, (Height - m_oOvalSize.Height) / 2, m_oOvalSize.Width, m_oOvalSize.Height);
            using (var oPen = new Pen(ForeColor, m_iBorderWidth))
                e.Graphics.DrawEllipse(oPen, rct);
        }
    }
}
