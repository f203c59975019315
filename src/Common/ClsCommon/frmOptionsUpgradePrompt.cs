/*
 * Lets the user pick which previous version's settings to import. PreviousVersionItems fills the
 * list box in the same order as the item list, so the selected index picks the item directly.
 * ProgramName and UpgradeMode both rewrite the title, message and cancel-button text through
 * UpdateTexts, and either can be set first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Lists the previous versions whose settings can be imported; OK returns the chosen one in SelectedPreviousVersionItem
    /// </summary>
    internal partial class frmOptionsUpgradePrompt : Form
    {
        private List<IOptionsUpgradeItem> m_oPreviousVersionItems;
        private string m_sProgramName;
        private OptionsUpgradePrompt.UpgradeModeEnum m_lUpgradeMode;

        public frmOptionsUpgradePrompt()
        {
            m_oPreviousVersionItems = new List<IOptionsUpgradeItem>();
            m_sProgramName = "";
            m_lUpgradeMode = OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade;
            InitializeComponent();
        }

        public List<IOptionsUpgradeItem> PreviousVersionItems
        {
            get
            {
                return m_oPreviousVersionItems;
            }
            set
            {
                // The list box is rebuilt only here, so items added later to the returned list do
                // not appear. A null list becomes empty. The first entry is preselected when one
                // exists, which also enables OK.
                m_oPreviousVersionItems = value ?? new List<IOptionsUpgradeItem>();
                lstPreviousVersions.Items.Clear();
                foreach (IOptionsUpgradeItem TheItem in m_oPreviousVersionItems)
                {
                    lstPreviousVersions.Items.Add(TheItem.PreviousVersionProgramName);
                }
                if (lstPreviousVersions.Items.Count > 0)
                {
                    lstPreviousVersions.SelectedIndex = 0;
                }
            }
        }

        public string ProgramName
        {
            get
            {
                return m_sProgramName;
            }
            set
            {
                m_sProgramName = value ?? "";
                UpdateTexts();
            }
        }

        public OptionsUpgradePrompt.UpgradeModeEnum UpgradeMode
        {
            get
            {
                return m_lUpgradeMode;
            }
            set
            {
                m_lUpgradeMode = value;
                UpdateTexts();
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it relies on list-box positions
        /// matching the list set in PreviousVersionItems.
        /// </summary>
        public IOptionsUpgradeItem SelectedPreviousVersionItem
        {
            get
            {
                if (lstPreviousVersions.SelectedIndex < 0)
                {
                    return null;
                }
                return m_oPreviousVersionItems[lstPreviousVersions.SelectedIndex];
            }
        }

        /// <summary>
        /// The title is always the program name. AskingToUpgrade offers the found settings with a
        /// "Not Now" button, and any other mode asks which version to import with a "Cancel"
        /// button.
        /// </summary>
        private void UpdateTexts()
        {
            Text = m_sProgramName;
            if (m_lUpgradeMode == OptionsUpgradePrompt.UpgradeModeEnum.AskingToUpgrade)
            {
                lblMessage.Text = "Settings from a previous version were found. Do you want to use them in " + m_sProgramName + "?";
                btnCancel.Text = "Not Now";
            }
            else
            {
                lblMessage.Text = "Choose the previous version whose settings " + m_sProgramName + " should import.";
                btnCancel.Text = "Cancel";
            }
        }

        /// <summary>
        /// Keeps OK disabled while no version is selected, so accepting always yields an item.
        /// </summary>
        private void lstPreviousVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = (lstPreviousVersions.SelectedIndex >= 0);
        }
    }
}
