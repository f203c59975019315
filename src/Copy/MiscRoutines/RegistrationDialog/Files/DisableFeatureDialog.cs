/*
 * Lists features with a title, one or two link messages and a custom OK text. Clicking a link
 * opens its data through the shell.
 */
namespace GALRARIX.Registration
{
	internal partial class DisableFeatureDialog : System.Windows.Forms.Form
	{
		public DisableFeatureDialog(System.Drawing.Icon Icon, string Title, GALRARIX.Common.LinkLabelBuilder Message1, GALRARIX.Common.LinkLabelBuilder Message2, string OkButtonText, System.Collections.Generic.List<FeatureWithDisable> Features)
		{
			InitializeComponent();
			
			if (Icon != null) {
				this.Icon = Icon;
			}
			this.Text = Title;
			Message1.ApplyToLinkLabel(lblMessage1);
			Message2.ApplyToLinkLabel(lblMessage2);
			// The second message hides itself when its builder leaves the label empty.
			lblMessage2.Visible = lblMessage2.Text != "";
			btnOk.Text = OkButtonText;
			
			System.Collections.Generic.List<string> oNames = new System.Collections.Generic.List<string>();
			if (Features != null) {
				// Each feature name gets a bullet and its own line. A null or empty list hides the
				// label.
				foreach (FeatureWithDisable oFeature in Features) {
					oNames.Add("• " + oFeature.FeatureName);
				}
			}
			lblFeatures.Text = string.Join("\r\n", oNames);
			lblFeatures.Visible = oNames.Count > 0;
		}
		
		private void lblMessage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Only string link data is opened. Links carrying other data do nothing.
			if (e.Link.LinkData is string) {
				System.Diagnostics.Process.Start((string)e.Link.LinkData);
			}
		}
	}
}
