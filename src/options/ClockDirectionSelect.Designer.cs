using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class ClockDirectionSelect
    {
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

        private System.ComponentModel.IContainer components;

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
            lblName.Location = new System.Drawing.Point(0, 3);
            lblName.Name = "lblName";
            lblName.TabIndex = 0;
            lblName.Text = "Clock direction:";
            // 
            // cboSetting
            // 
            cboSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSetting.FormattingEnabled = true;
            cboSetting.Items.AddRange(new object[] { "Count Down", "Count Up" });
            cboSetting.Location = new System.Drawing.Point(120, 0);
            cboSetting.Name = "cboSetting";
            cboSetting.Size = new System.Drawing.Size(100, 21);
            cboSetting.TabIndex = 1;
            cboSetting.SelectedIndexChanged += new System.EventHandler(cboSetting_SelectedIndexChanged);
            // 
            // ClockDirectionSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cboSetting);
            Controls.Add(lblName);
            Name = "ClockDirectionSelect";
            Size = new System.Drawing.Size(220, 21);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.ComboBox cboSetting;
    }
}
