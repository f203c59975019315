namespace GALRARIX.NetworkScoreboard
{
	internal partial class ctlProfileScreenWizardStep
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ctlProfileScreenWizardStep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ctlProfileScreenWizardStep";
			this.Size = new System.Drawing.Size(643, 230);
			this.ResumeLayout(false);
		}
	}
}
