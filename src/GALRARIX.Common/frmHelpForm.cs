/*
 * Help window that loads a plain-text file into a read-only text box and titles itself after the
 * program. It hands purchase-link clicks to subscribers instead of acting on them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Shows the program's help document (a plain text file) and, when asked, a purchase-information link.
    /// </summary>
    partial class frmHelpForm
    {
        public delegate void PurchaseInformationClickedEventHandler(frmHelpForm sender);
        public event PurchaseInformationClickedEventHandler PurchaseInformationClicked;

        public frmHelpForm(string HelpFileFullPath, string ProgramName, Icon IconPicture, bool ShowPurchaseInformation) : base()
        {
            // This call is required by the designer.
            InitializeComponent();

            Text = ProgramName + " Help";
            if (IconPicture != null)
            {
                Icon = IconPicture;
            }
            // The link is only hidden, not removed, so the event stays wired.
            lnkPurchaseInformation.Visible = ShowPurchaseInformation;

            if (File.Exists(HelpFileFullPath))
            {
                // CRLF is first collapsed to LF so the second replace cannot produce CR CR LF. For
                // example, "a\nb\r\nc" becomes "a\r\nb\r\nc", which the multiline TextBox shows as
                // three lines.
                txtHelp.Text = File.ReadAllText(HelpFileFullPath).Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
            else
            {
                txtHelp.Text = "The help file was not found: " + HelpFileFullPath;
            }
            // Puts the caret at the start with nothing selected, so the text does not open fully
            // highlighted.
            txtHelp.SelectionStart = 0;
            txtHelp.SelectionLength = 0;
        }

        private void lnkPurchaseInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PurchaseInformationClicked?.Invoke(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
