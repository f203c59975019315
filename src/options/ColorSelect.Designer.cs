using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class ColorSelect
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
            picColor = new System.Windows.Forms.Panel();
            cmdChange = new System.Windows.Forms.Button();
            cdColor = new System.Windows.Forms.ColorDialog();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(0, 0);
            lblName.Name = "lblName";
            lblName.TabIndex = 0;
            // 
            // picColor
            // 
            picColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            picColor.Location = new System.Drawing.Point(0, 16);
            picColor.Name = "picColor";
            picColor.Size = new System.Drawing.Size(23, 23);
            picColor.TabIndex = 1;
            // 
            // cmdChange
            // 
            cmdChange.Location = new System.Drawing.Point(26, 16);
            cmdChange.Name = "cmdChange";
            cmdChange.Size = new System.Drawing.Size(60, 23);
            cmdChange.TabIndex = 2;
            cmdChange.Text = "Change";
            cmdChange.UseVisualStyleBackColor = true;
            cmdChange.Click += new System.EventHandler(cmdChange_Click);
            // 
            // cdColor
            // 
            cdColor.FullOpen = true;
            // 
            // ColorSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(cmdChange);
            Controls.Add(picColor);
            Controls.Add(lblName);
            Name = "ColorSelect";
            Size = new System.Drawing.Size(86, 39);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.Panel picColor;
        internal System.Windows.Forms.Button cmdChange;
        internal System.Windows.Forms.ColorDialog cdColor;
    }
}
