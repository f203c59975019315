using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    partial class MediaSelect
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
            components = new System.ComponentModel.Container();
            lblName = new System.Windows.Forms.Label();
            lblFileName = new System.Windows.Forms.Label();
            flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            cmdChange = new System.Windows.Forms.Button();
            cmdClear = new System.Windows.Forms.Button();
            cmdDefault = new System.Windows.Forms.Button();
            ofdMedia = new System.Windows.Forms.OpenFileDialog();
            ttToolTip = new System.Windows.Forms.ToolTip(components);
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(0, 0);
            lblName.Name = "lblName";
            lblName.TabIndex = 0;
            // 
            // lblFileName
            // 
            lblFileName.AutoEllipsis = true;
            lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFileName.Location = new System.Drawing.Point(0, 19);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new System.Drawing.Size(100, 23);
            lblFileName.TabIndex = 1;
            lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpButtons
            // 
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(cmdChange);
            flpButtons.Controls.Add(cmdClear);
            flpButtons.Controls.Add(cmdDefault);
            flpButtons.Location = new System.Drawing.Point(103, 16);
            flpButtons.Name = "flpButtons";
            flpButtons.TabIndex = 2;
            flpButtons.WrapContents = false;
            // 
            // cmdChange
            // 
            cmdChange.AutoSize = true;
            cmdChange.Name = "cmdChange";
            cmdChange.TabIndex = 0;
            cmdChange.Text = "Change";
            cmdChange.UseVisualStyleBackColor = true;
            cmdChange.Click += new System.EventHandler(cmdChange_Click);
            // 
            // cmdClear
            // 
            cmdClear.AutoSize = true;
            cmdClear.Name = "cmdClear";
            cmdClear.TabIndex = 1;
            cmdClear.Text = "Clear";
            cmdClear.UseVisualStyleBackColor = true;
            cmdClear.Click += new System.EventHandler(cmdClear_Click);
            // 
            // cmdDefault
            // 
            cmdDefault.AutoSize = true;
            cmdDefault.Name = "cmdDefault";
            cmdDefault.TabIndex = 2;
            cmdDefault.Text = "Default";
            cmdDefault.UseVisualStyleBackColor = true;
            cmdDefault.Click += new System.EventHandler(cmdDefault_Click);
            // 
            // ofdMedia
            // 
            ofdMedia.Filter = "Media Files (*.avi;*.mpg;*.mpeg;*.wmv;*.mp4;*.mov;*.mp3;*.wav;*.wma)|*.avi;*.mpg;*.mpeg;*.wmv;*.mp4;*.mov;*.mp3;*.wav;*.wma|All files (*.*)|*.*";
            ofdMedia.Title = "Select Media";
            // 
            // MediaSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(flpButtons);
            Controls.Add(lblFileName);
            Controls.Add(lblName);
            Name = "MediaSelect";
            Size = new System.Drawing.Size(360, 48);
            flpButtons.ResumeLayout(false);
            flpButtons.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.Label lblFileName;
        internal System.Windows.Forms.FlowLayoutPanel flpButtons;
        internal System.Windows.Forms.Button cmdChange;
        internal System.Windows.Forms.Button cmdClear;
        internal System.Windows.Forms.Button cmdDefault;
        internal System.Windows.Forms.OpenFileDialog ofdMedia;
        internal System.Windows.Forms.ToolTip ttToolTip;
    }
}
