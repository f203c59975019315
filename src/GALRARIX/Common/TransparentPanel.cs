using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A panel that paints nothing of its own, laid over another control to take its mouse and keys.
    /// </summary>
    internal class TransparentPanel : Panel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
