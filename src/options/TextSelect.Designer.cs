using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    [System.ComponentModel.Designer(typeof(General.NonResizeableDesigner))]
    partial class TextSelect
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
            txtText = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(0, 3);
            lblName.Name = "lblName";
            lblName.TabIndex = 0;
            // 
            // txtText
            // 
            txtText.Location = new System.Drawing.Point(100, 0);
            txtText.Name = "txtText";
            txtText.Size = new System.Drawing.Size(100, 20);
            txtText.TabIndex = 1;
            txtText.TextChanged += new System.EventHandler(txtText_TextChanged);
            // 
            // TextSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(txtText);
            Controls.Add(lblName);
            Name = "TextSelect";
            Size = new System.Drawing.Size(200, 20);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtText;
    }
}
