/*
 * Shows exactly one panel from a set by hiding the rest and raising the chosen one. Assigning
 * either Panels or CurrentPanel reruns the same visibility pass, so the two can be set in either
 * order.
 */
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A panel holding a stack of PanelStackPanels of which only the current one shows.
    /// </summary>
    internal class PanelStack : Panel
    {
        private PanelStackPanel[] m_oPanels = new PanelStackPanel[0];
        private PanelStackPanel m_oCurrentPanel;

        public PanelStackPanel[] Panels
        {
            get
            {
                return m_oPanels;
            }
            set
            {
                // A null array becomes an empty one, so the visibility loop never needs a null
                // check on the array itself.
                m_oPanels = value ?? new PanelStackPanel[0];
                ShowCurrentPanel();
            }
        }

        public PanelStackPanel CurrentPanel
        {
            get
            {
                return m_oCurrentPanel;
            }
            set
            {
                m_oCurrentPanel = value;
                ShowCurrentPanel();
            }
        }

        /// <summary>
        /// Null entries are skipped. A current panel outside the array is still shown and raised,
        /// though nothing hides it later. Layout is suspended so the changes are applied in one
        /// pass.
        /// </summary>
        private void ShowCurrentPanel()
        {
            SuspendLayout();
            foreach (PanelStackPanel pnl in m_oPanels)
            {
                if (pnl != null)
                    pnl.Visible = ReferenceEquals(pnl, m_oCurrentPanel);
            }
            if (m_oCurrentPanel != null)
            {
                m_oCurrentPanel.Visible = true;
                m_oCurrentPanel.BringToFront();
            }
            ResumeLayout();
        }
    }
}
