using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace GALRARIX.Options
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    [System.ComponentModel.Designer(typeof(General.NonResizeableDesigner))]
    partial class NumLockSelect
    {
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblName = new System.Windows.Forms.Label();
            cboSetting = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(0, 0);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(45, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Label1";
            // 
            // cboSetting
            // 
            cboSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSetting.FormattingEnabled = true;
            cboSetting.Items.AddRange(new object[] { "Normal", "Keep On", "Keep Off" });
            cboSetting.Location = new System.Drawing.Point(73, 0);
            cboSetting.Name = "cboSetting";
            cboSetting.Size = new System.Drawing.Size(121, 21);
            cboSetting.TabIndex = 1;
            // 
            // NumLockSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(cboSetting);
            Controls.Add(lblName);
            Name = "NumLockSelect";
            Size = new System.Drawing.Size(213, 25);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label _lblName;

        internal virtual System.Windows.Forms.Label lblName
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblName;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblName = value;
            }
        }

        private System.Windows.Forms.ComboBox _cboSetting;

        internal virtual System.Windows.Forms.ComboBox cboSetting
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboSetting;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler SelectedIndexChanged = cboSetting_SelectedIndexChanged;
                if (_cboSetting is not null)
                {
                    _cboSetting.SelectedIndexChanged -= SelectedIndexChanged;
                }

                _cboSetting = value;
                if (_cboSetting is not null)
                {
                    _cboSetting.SelectedIndexChanged += SelectedIndexChanged;
                }
            }
        }
    }
}
