using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    partial class frmHelpForm : Form
    {

        // Form overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        internal TextBox txtHelp;
        internal Panel pnlBottom;
        internal LinkLabel lnkPurchaseInformation;
        internal Button btnClose;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            txtHelp = new TextBox();
            pnlBottom = new Panel();
            lnkPurchaseInformation = new LinkLabel();
            btnClose = new Button();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // txtHelp
            // 
            txtHelp.BackColor = SystemColors.Window;
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtHelp.Multiline = true;
            txtHelp.Name = "txtHelp";
            txtHelp.ReadOnly = true;
            txtHelp.ScrollBars = ScrollBars.Vertical;
            txtHelp.TabIndex = 0;
            txtHelp.WordWrap = true;
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(lnkPurchaseInformation);
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(640, 40);
            pnlBottom.TabIndex = 1;
            // 
            // lnkPurchaseInformation
            // 
            lnkPurchaseInformation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lnkPurchaseInformation.AutoSize = true;
            lnkPurchaseInformation.Location = new Point(12, 14);
            lnkPurchaseInformation.Name = "lnkPurchaseInformation";
            lnkPurchaseInformation.TabIndex = 1;
            lnkPurchaseInformation.TabStop = true;
            lnkPurchaseInformation.Text = "Purchase information";
            lnkPurchaseInformation.LinkClicked += lnkPurchaseInformation_LinkClicked;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(553, 8);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 25);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // frmHelpForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = btnClose;
            ClientSize = new Size(640, 520);
            Controls.Add(txtHelp);
            Controls.Add(pnlBottom);
            MinimizeBox = true;
            Name = "frmHelpForm";
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.Manual;
            Text = "Help";
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
