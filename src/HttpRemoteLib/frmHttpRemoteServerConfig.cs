/*
 * Adds behaviour to the designer-built options dialog. Port, PortAuto, Username and Password read
 * and write the controls directly, so a caller sets them before showing the form and reads them
 * back afterwards. UpdatePortFields keeps the port box disabled while the automatic option is
 * ticked. UpdatePasswordDisplay masks the password unless "Show password" is ticked. The
 * constructor calls both after InitializeComponent so the first display matches the designer
 * defaults.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace GALRARIX.HttpRemote2
{
    internal partial class frmHttpRemoteServerConfig
    {
        #region Properties

        /// <summary>
        /// Port for web remote access
        /// </summary>
        public int Port {
            get
            {
                // The designer limits the value to whole numbers from 1 to 65535, so the
                // conversion always fits in an int.
                return Convert.ToInt32(nsPort.Value);
            }
            set
            {
                nsPort.Value = value;
                // Keeps the port box's enabled state in line with the auto checkbox after the
                // value is set from code.
                UpdatePortFields();
            }
        }

        /// <summary>
        /// Whether the port for web remote access is chosen automatically
        /// </summary>
        public bool PortAuto {
            get
            {
                return chkPortAuto.Checked;
            }
            set
            {
                chkPortAuto.Checked = value;
                // Called directly as well, so the port box state is right even when the assigned
                // value equals the current one and no CheckedChanged event fires.
                UpdatePortFields();
            }
        }

        public string Username {
            get
            {
                return txtUsername.Text;
            }
            set
            {
                txtUsername.Text = value;
            }
        }

        public string Password {
            get
            {
                return txtPassword.Text;
            }
            set
            {
                txtPassword.Text = value;
            }
        }

        #endregion


        /// <summary>
        /// Display/hide password checkbox checkstate change
        /// </summary>
        private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePasswordDisplay();
        }

        /// <summary>
        /// Update the display of the password box
        /// </summary>
        private void UpdatePasswordDisplay()
        {
            // The characters are masked while the checkbox is unticked and shown in plain text
            // once it is ticked.
            txtPassword.UseSystemPasswordChar = !chkShowPassword.Checked;
        }


        public frmHttpRemoteServerConfig()
        {
            InitializeComponent();

            // The designer leaves masking off, so this call is what hides the password when the
            // form first opens.
            UpdatePasswordDisplay();
            // chkPortAuto starts ticked in the designer, so the port box opens disabled.
            UpdatePortFields();
        }


        /// <summary>
        /// Click on the OK button
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The caller can test this result to tell OK from Cancel before reading the
            // properties.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Click on the Cancel button
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// Update the port fields state
        /// </summary>
        private void UpdatePortFields()
        {
            nsPort.Enabled = !chkPortAuto.Checked;
        }

        private void chkPortAuto_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePortFields();
        }
    }
}
