using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Holds back the layout of a container while a screen re-lays it out, and redraws it once at the end.
    /// Cover and Uncover nest.
    /// </summary>
    internal class RedrawCover
    {
        private Control m_oContainer;
        private int m_iCoverCount;

        public RedrawCover(ref Control Container)
        {
            m_oContainer = Container;
        }

        public void Cover()
        {
            m_iCoverCount += 1;
            if (m_iCoverCount == 1)
                m_oContainer.SuspendLayout();
        }

        public void Uncover()
        {
            if (m_iCoverCount == 0)
                return;
            m_iCoverCount -= 1;
            if (m_iCoverCount == 0)
            {
                m_oContainer.ResumeLayout(true);
                m_oContainer.Invalidate(true);
            }
        }
    }
}
