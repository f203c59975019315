/*
 * Collects previous-version option items and lets the user pick one to upgrade from, through a
 * modal form. The caller sets PreviousVersionItems, ProgramName and Icon, can call
 * CanUpgradeFromPreviousVersion to find out whether any item qualifies, and then calls
 * PromptToUpgrade. That call filters the items again, shows only those that can still upgrade, and
 * returns the chosen item only when the form closes with OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A new instance of this class can be initalized for each moment (or many)
    /// where you want this upgrade behavior to be present in your program.
    /// The instances do not need to know about each other, and don't need
    /// to be related. For example, you might create a single instance of this
    /// class (and account for it in a list of many instances), where it will
    /// watch the process of importing options. But you might also have an
    /// instance about this upgrade prompt inside the options screen.
    /// Once you are told to do an upgrade (either at startup, or while viewing options),
    /// you can gather info for all many classes implementing IOptionsUpgradeItem
    /// and create a new instance of this class.
    /// </summary>
    internal class OptionsUpgradePrompt
    {
        /// <summary>
        /// Constructor does not do anything that matters
        /// </summary>
        public OptionsUpgradePrompt()
        {
        }

        /// <summary>
        /// One instance of this class can show a list of many possible items that you can upgrade from
        /// </summary>
        private IOptionsUpgradeItem[] m_oPreviousVersionItems;

        /// <summary>
        /// List of many items to upgrade from. You should create an instance for each possible upgrade situation
        /// and set into this property
        /// </summary>
        public IOptionsUpgradeItem[] PreviousVersionItems
        {
            // May be null; CanUpgradeFromPreviousVersion then reports false.
            get
            {
                return m_oPreviousVersionItems;
            }
            set
            {
                m_oPreviousVersionItems = value;
            }
        }

        /// <summary>
        /// Internal name of the current program being upgraded to
        /// </summary>
        private string m_sProgramName;

        /// <summary>
        /// Sets the title for the screen that is shown, the program name is for the current running version of the program
        /// </summary>
        public string ProgramName
        {
            // Passed to the form when the prompt is shown.
            get
            {
                return m_sProgramName;
            }
            set
            {
                m_sProgramName = value;
            }
        }

        /// <summary>
        /// Internal icon of the program upgrading
        /// </summary>
        private System.Drawing.Icon m_oIcon;

        /// <summary>
        /// Sets the icon for the prompt window, should be an image for the current running version of your program
        /// </summary>
        public System.Drawing.Icon Icon
        {
            // Passed to the form as its window icon.
            get
            {
                return m_oIcon;
            }
            set
            {
                m_oIcon = value;
            }
        }

        /// <summary>
        /// Call to find out if this instance is in a state where the user can upgrade to
        /// the current (running) version of the program. You should call this function before
        /// troubling the user with upgrading if for some reason the prompt has no items to show
        /// for upgrading. For example, state might have changed between running two different instances
        /// of the program
        /// </summary>
        public bool CanUpgradeFromPreviousVersion()
        {
            // A null or empty array, or one where no item qualifies, gives false.
            if (m_oPreviousVersionItems == null) return false;
            foreach (IOptionsUpgradeItem oRunningItem in m_oPreviousVersionItems)
            {
                // Stops at the first item that can upgrade; the rest are not asked.
                if (oRunningItem.CanUpgradeFromPreviousVersion()) return true;
            }
            return false;
        }

        /// <summary>
        /// Describes what state how to behave 
        /// </summary>
        public enum UpgradeModeEnum : int
        {
            /// <summary>
            /// The user has not chosen to upgrade yet, this is either the first time asking the user to upgrade
            /// or the first time the user has seen all instances of this screen. In this situation the user can choose
            /// to not upgrade and continue with the current defaults
            /// </summary>
            AskingToUpgrade = 0,

            /// <summary>
            /// ONLY ONE of the IOptionsUpgradeItems called with this instance of the prompt can have the SelectedVersion
            /// This situation can occur AFTER you call PromptToUpgrade and the user has chosen to upgrade.
            /// This state is important for those times when you want to account for that user decides to keep their choices.
            /// You normally shouldn't use this value if you are already prompting for the first time
            /// </summary>
            UserChoseToUpgrade = 1
        }

        /// <summary>
        /// Shows prompt to let the user upgrade to this version, it is recommended that you only even show this prompt when IOptionsUpgradeItem.CanUpgradeFromPreviousVersion
        /// returns true.
        /// If user does not choose to upgrade at moment, return null and this prompt will show again next time.
        /// If user does choose to upgrade, return the item that was selected.
        /// </summary>
        public IOptionsUpgradeItem PromptToUpgrade(UpgradeModeEnum UpgradeMode, IWin32Window owner)
        {
            // Items are checked again at prompt time, so only those that still qualify are shown.
            List<IOptionsUpgradeItem> oShowItems = new List<IOptionsUpgradeItem>();
            foreach (IOptionsUpgradeItem oRunningItem in m_oPreviousVersionItems)
            {
                if (oRunningItem.CanUpgradeFromPreviousVersion())
                {
                    oShowItems.Add(oRunningItem);
                }
            }
            // No form is shown when nothing qualifies; the caller gets null, exactly as if the
            // user had declined.
            if (oShowItems.Count == 0) return null;

            frmOptionsUpgradePrompt oForm = new frmOptionsUpgradePrompt();
            oForm.PreviousVersionItems = oShowItems;
            oForm.ProgramName = m_sProgramName;
            oForm.UpgradeMode = UpgradeMode;
            oForm.Icon = m_oIcon;
            DialogResult oResult;
            // Without an owner the form is shown with ShowDialog's default owner handling.
            if (owner == null)
            {
                oResult = oForm.ShowDialog();
            }
            else
            {
                oResult = oForm.ShowDialog(owner);
            }
            // The selection is read before Dispose, because the form is not used after that.
            IOptionsUpgradeItem oUpgradedItem = oForm.SelectedPreviousVersionItem;
            oForm.Dispose();
            oForm = null;
            // Any result other than OK returns null, even when an item was selected in the form.
            if (oResult == DialogResult.OK)
            {
                return oUpgradedItem;
            }
            else
            {
                return null;
            }
        }
    }
}
