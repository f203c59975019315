using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.HttpRemote2
{
    [DesignerGenerated()]
    internal partial class frmHttpRemoteServerConfig : Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnSave = new Button();
            chkShowPassword = new CheckBox();
            txtPassword = new TextBox();
            lblPassword = new Label();
            txtUsername = new TextBox();
            lblUsername = new Label();
            lblLoginHeader = new Label();
            chkPortAuto = new CheckBox();
            lblPortLabel = new Label();
            nsPort = new Options.NumberSelect();
            ((System.ComponentModel.ISupportInitialize)nsPort).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(221, 127);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(140, 127);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 9;
            btnSave.Text = "&OK";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // chkShowPassword
            // 
            chkShowPassword.AutoSize = true;
            chkShowPassword.Location = new System.Drawing.Point(202, 53);
            chkShowPassword.Name = "chkShowPassword";
            chkShowPassword.Size = new System.Drawing.Size(101, 17);
            chkShowPassword.TabIndex = 5;
            chkShowPassword.Text = "Show password";
            chkShowPassword.UseMnemonic = false;
            chkShowPassword.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            txtPassword.Location = new System.Drawing.Point(96, 51);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(100, 20);
            txtPassword.TabIndex = 4;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(29, 54);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(56, 13);
            lblPassword.TabIndex = 3;
            lblPassword.Text = "Password:";
            lblPassword.UseMnemonic = false;
            // 
            // txtUsername
            // 
            txtUsername.Location = new System.Drawing.Point(96, 25);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(100, 20);
            txtUsername.TabIndex = 2;
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Location = new System.Drawing.Point(29, 28);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(61, 13);
            lblUsername.TabIndex = 1;
            lblUsername.Text = "User name:";
            lblUsername.UseMnemonic = false;
            // 
            // lblLoginHeader
            // 
            lblLoginHeader.AutoSize = true;
            lblLoginHeader.Location = new System.Drawing.Point(12, 9);
            lblLoginHeader.Name = "lblLoginHeader";
            lblLoginHeader.Size = new System.Drawing.Size(251, 13);
            lblLoginHeader.TabIndex = 0;
            lblLoginHeader.Text = "Set up a user name and password to restrict access";
            lblLoginHeader.UseMnemonic = false;
            // 
            // chkPortAuto
            // 
            chkPortAuto.AutoSize = true;
            chkPortAuto.Checked = true;
            chkPortAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            chkPortAuto.Location = new System.Drawing.Point(47, 91);
            chkPortAuto.Name = "chkPortAuto";
            chkPortAuto.Size = new System.Drawing.Size(48, 17);
            chkPortAuto.TabIndex = 7;
            chkPortAuto.Text = "Auto";
            chkPortAuto.UseMnemonic = false;
            chkPortAuto.UseVisualStyleBackColor = true;
            // 
            // lblPortLabel
            // 
            lblPortLabel.AutoSize = true;
            lblPortLabel.Location = new System.Drawing.Point(12, 92);
            lblPortLabel.Name = "lblPortLabel";
            lblPortLabel.Size = new System.Drawing.Size(29, 13);
            lblPortLabel.TabIndex = 6;
            lblPortLabel.Text = "Port:";
            lblPortLabel.UseMnemonic = false;
            // 
            // nsPort
            // 
            nsPort.AutoSize = true;
            nsPort.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nsPort.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nsPort.BoxWidth = 40;
            nsPort.CanClear = false;
            nsPort.DecimalPlaces = 0;
            nsPort.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            nsPort.InterceptArrowKeys = true;
            nsPort.IsEmpty = false;
            nsPort.Location = new System.Drawing.Point(101, 90);
            nsPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nsPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nsPort.Name = "nsPort";
            nsPort.ShowClearButton = false;
            nsPort.Size = new System.Drawing.Size(80, 20);
            nsPort.TabIndex = 8;
            nsPort.TextAlign = HorizontalAlignment.Left;
            nsPort.Value = new decimal(new int[] { 80, 0, 0, 0 });
            nsPort.ValueString = "80";
            // 
            // frmHttpRemoteServerConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(308, 162);
            Controls.Add(nsPort);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(chkShowPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtUsername);
            Controls.Add(lblUsername);
            Controls.Add(lblLoginHeader);
            Controls.Add(chkPortAuto);
            Controls.Add(lblPortLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHttpRemoteServerConfig";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Web Remote Options";
            ((System.ComponentModel.ISupportInitialize)nsPort).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Cancel button
        /// </summary>
        internal virtual Button btnCancel
        {
            get
            {
                return _btnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler cancelEvent = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= cancelEvent;
                }
                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += cancelEvent;
                }
            }
        }

        private Button _btnCancel;

        /// <summary>
        /// Save button
        /// </summary>
        internal virtual Button btnSave
        {
            get
            {
                return _btnSave;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler saveEvent = btnSave_Click;
                if (_btnSave != null)
                {
                    _btnSave.Click -= saveEvent;
                }
                _btnSave = value;
                if (_btnSave != null)
                {
                    _btnSave.Click += saveEvent;
                }
            }
        }

        private Button _btnSave;

        /// <summary>
        /// Show password checkbox
        /// </summary>
        internal virtual CheckBox chkShowPassword
        {
            get
            {
                return _chkShowPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler checkedchangedEvent = chkShowPassword_CheckedChanged;
                if (_chkShowPassword != null)
                {
                    _chkShowPassword.CheckedChanged -= checkedchangedEvent;
                }
                _chkShowPassword = value;
                if (_chkShowPassword != null)
                {
                    _chkShowPassword.CheckedChanged += checkedchangedEvent;
                }
            }
        }

        private CheckBox _chkShowPassword;

        /// <summary>
        /// Password text box
        /// </summary>
        internal virtual TextBox txtPassword
        {
            get
            {
                return _txtPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPassword = value;
            }
        }

        private TextBox _txtPassword;

        /// <summary>
        /// Password control label
        /// </summary>
        internal virtual Label lblPassword
        {
            get
            {
                return _lblPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPassword = value;
            }
        }

        private Label _lblPassword;

        /// <summary>
        /// User name text box
        /// </summary>
        internal virtual TextBox txtUsername
        {
            get
            {
                return _txtUsername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtUsername = value;
            }
        }

        private TextBox _txtUsername;

        /// <summary>
        /// User name control label
        /// </summary>
        internal virtual Label lblUsername
        {
            get
            {
                return _lblUsername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblUsername = value;
            }
        }

        private Label _lblUsername;

        /// <summary>
        /// Login heading
        /// </summary>
        internal virtual Label lblLoginHeader
        {
            get
            {
                return _lblLoginHeader;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLoginHeader = value;
            }
        }

        private Label _lblLoginHeader;

        /// <summary>
        /// Automatic port checkbox
        /// </summary>
        internal virtual CheckBox chkPortAuto
        {
            get
            {
                return _chkPortAuto;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler checkedchangedEvent = chkPortAuto_CheckedChanged;
                if (_chkPortAuto != null)
                {
                    _chkPortAuto.CheckedChanged -= checkedchangedEvent;
                }
                _chkPortAuto = value;
                if (_chkPortAuto != null)
                {
                    _chkPortAuto.CheckedChanged += checkedchangedEvent;
                }
            }
        }

        private CheckBox _chkPortAuto;

        /// <summary>
        /// Port control label
        /// </summary>
        internal virtual Label lblPortLabel
        {
            get
            {
                return _lblPortLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPortLabel = value;
            }
        }

        private Label _lblPortLabel;

        /// <summary>
        /// Port to access Web Remote through
        /// </summary>
        internal virtual Options.NumberSelect nsPort
        {
            get
            {
                return _nsPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _nsPort = value;
            }
        }
        private Options.NumberSelect _nsPort;
    }
}
