using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace GALRARIX.Common
{
    [DesignerGenerated()]
    partial class frmScreenChooser : Form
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

        private Label _lblHeading;
        private TableLayoutPanel _tlpMain;
        private Button _btnClose;
        private TableLayoutPanel _tlpOptions;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblHeading = new Label();
            tlpMain = new TableLayoutPanel();
            tlpOptions = new TableLayoutPanel();
            btnClose = new Button();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // lblHeading
            // 
            lblHeading.Anchor = AnchorStyles.Top;
            lblHeading.AutoSize = true;
            lblHeading.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeading.Location = new Point(97, 6);
            lblHeading.Margin = new Padding(6, 6, 6, 16);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new Size(335, 16);
            lblHeading.TabIndex = 1;
            lblHeading.Text = "Select the display screen you would like to use.";
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(lblHeading, 0, 0);
            tlpMain.Controls.Add(tlpOptions, 0, 1);
            tlpMain.Controls.Add(btnClose, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(529, 109);
            tlpMain.TabIndex = 0;
            // 
            // tlpOptions
            // 
            tlpOptions.AutoSize = true;
            tlpOptions.ColumnCount = 2;
            tlpOptions.ColumnStyles.Add(new ColumnStyle());
            tlpOptions.ColumnStyles.Add(new ColumnStyle());
            tlpOptions.Dock = DockStyle.Fill;
            tlpOptions.Location = new Point(10, 38);
            tlpOptions.Margin = new Padding(10, 0, 10, 0);
            tlpOptions.Name = "tlpOptions";
            tlpOptions.RowCount = 1;
            tlpOptions.RowStyles.Add(new RowStyle());
            tlpOptions.Size = new Size(509, 1);
            tlpOptions.TabIndex = 8;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.AutoSize = true;
            btnClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(390, 65);
            btnClose.Margin = new Padding(6, 16, 6, 6);
            btnClose.Name = "btnClose";
            btnClose.Padding = new Padding(40, 0, 40, 0);
            btnClose.Size = new Size(133, 26);
            btnClose.TabIndex = 0;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // frmScreenChooser
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = btnClose;
            ClientSize = new Size(529, 109);
            Controls.Add(tlpMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmScreenChooser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Football Scoreboard Pro - Choose Display Screen";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label lblHeading
        {
            get
            {
                return _lblHeading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHeading = value;
            }
        }

        internal virtual TableLayoutPanel tlpMain
        {
            get
            {
                return _tlpMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpMain = value;
            }
        }

        internal virtual Button btnClose
        {
            get
            {
                return _btnClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = this.btnClose_Click;
                if (_btnClose != null)
                {
                    _btnClose.Click -= val;
                }

                _btnClose = value;
                if (_btnClose != null)
                {
                    _btnClose.Click += val;
                }
            }
        }

        internal virtual TableLayoutPanel tlpOptions
        {
            get
            {
                return _tlpOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpOptions = value;
            }
        }
    }
}
