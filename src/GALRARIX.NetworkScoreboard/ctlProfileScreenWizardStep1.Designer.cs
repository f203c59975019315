namespace GALRARIX.NetworkScoreboard
{
	internal partial class ctlProfileScreenWizardStep1
	{
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.Panel pnlScroll;
		private System.Windows.Forms.TableLayoutPanel tlpScreenTypeGroups;

		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.tlpScreenTypeGroups = new System.Windows.Forms.TableLayoutPanel();
			this.pnlScroll.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHeading
			// 
			this.lblHeading.AutoSize = true;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Text = "Choose the type of screen you would like to add:";
			// 
			// pnlScroll
			// 
			this.pnlScroll.AutoScroll = true;
			this.pnlScroll.BackColor = System.Drawing.SystemColors.Window;
			this.pnlScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScroll.Controls.Add(this.tlpScreenTypeGroups);
			this.pnlScroll.Location = new System.Drawing.Point(0, 16);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(643, 214);
			// 
			// tlpScreenTypeGroups
			// 
			this.tlpScreenTypeGroups.AutoSize = true;
			this.tlpScreenTypeGroups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpScreenTypeGroups.ColumnCount = 2;
			this.tlpScreenTypeGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpScreenTypeGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpScreenTypeGroups.Location = new System.Drawing.Point(20, 15);
			this.tlpScreenTypeGroups.Name = "tlpScreenTypeGroups";
			this.tlpScreenTypeGroups.RowCount = 0;
			// 
			// ctlProfileScreenWizardStep1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlScroll);
			this.Controls.Add(this.lblHeading);
			this.Name = "ctlProfileScreenWizardStep1";
			this.pnlScroll.ResumeLayout(false);
			this.pnlScroll.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
