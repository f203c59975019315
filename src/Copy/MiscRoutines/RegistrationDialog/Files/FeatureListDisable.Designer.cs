namespace GALRARIX.Registration
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class FeatureListDisable : System.Windows.Forms.UserControl
	{
		
		public FeatureListDisable()
		{
			this.Load += FeatureListDisable_Load;
			m_oFeatureInfos = new System.Collections.Generic.Dictionary<FeatureWithDisable, FeatureInfo>();
			m_oScaleFactor = new System.Drawing.SizeF(1f, 1f);
			InitializeComponent();
		}
		
		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		[System.Runtime.CompilerServices.AccessedThroughProperty("tlpFeatures")]
		private System.Windows.Forms.TableLayoutPanel _tlpFeatures;
		
		private FeatureWithDisable[] m_oFeatures;
		private System.Drawing.Font m_oTextFont;
		private System.Drawing.Icon m_oIcon;
		private System.Collections.Generic.Dictionary<FeatureWithDisable, FeatureInfo> m_oFeatureInfos;
		private System.Windows.Forms.LinkLabel m_oDisableAllLabel;
		private System.Drawing.SizeF m_oScaleFactor;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.tlpFeatures = new System.Windows.Forms.TableLayoutPanel();
			this.SuspendLayout();
			//
			//tlpFeatures
			//
			this.tlpFeatures.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpFeatures.ColumnCount = 2;
			this.tlpFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFeatures.Location = new System.Drawing.Point(0, 0);
			this.tlpFeatures.Margin = new System.Windows.Forms.Padding(0);
			this.tlpFeatures.Name = "tlpFeatures";
			this.tlpFeatures.RowCount = 1;
			this.tlpFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFeatures.Size = new System.Drawing.Size(169, 79);
			this.tlpFeatures.TabIndex = 5;
			//
			//FeatureListDisable
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tlpFeatures);
			this.Name = "FeatureListDisable";
			this.Size = new System.Drawing.Size(169, 79);
			this.ResumeLayout(false);
		}
		
		internal virtual System.Windows.Forms.TableLayoutPanel tlpFeatures {
			get { return _tlpFeatures; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._tlpFeatures = value;
			}
		}
		
		public FeatureWithDisable[] Features {
			get { return m_oFeatures; }
			set {
				m_oFeatures = value;
				LoadFeatures();
			}
		}
		
		public System.Drawing.Font TextFont {
			get { return m_oTextFont; }
			set {
				m_oTextFont = value;
				LoadFeatures();
			}
		}
		
		public System.Drawing.Icon Icon {
			get { return m_oIcon; }
			set { m_oIcon = value; }
		}
		
		private void LoadFeatures()
		{
			int iRow = -1;
			
			tlpFeatures.SuspendLayout();
			
			foreach (FeatureInfo oInfo in m_oFeatureInfos.Values) {
				if (oInfo.DisableLabel != null) {
					oInfo.DisableLabel.LinkClicked -= DisableSingle_LinkClicked;
				}
			}
			m_oFeatureInfos.Clear();
			
			if (m_oDisableAllLabel != null) {
				m_oDisableAllLabel.LinkClicked -= DisableAll_LinkClicked;
				m_oDisableAllLabel = null;
			}
			
			tlpFeatures.Controls.Clear();
			
			System.Windows.Forms.LinkLabel oLinkLabel;
			
			if (m_oFeatures != null) {
				foreach (FeatureWithDisable oFeature in m_oFeatures) {
					iRow++;
					
					System.Windows.Forms.Label oNameLabel = new System.Windows.Forms.Label();
					oNameLabel.Text = "• " + oFeature.FeatureName;
					oNameLabel.Font = m_oTextFont;
					oNameLabel.Margin = General.MultiplyPaddingByFactor(new System.Windows.Forms.Padding(3, 3, 3, 3), m_oScaleFactor);
					oNameLabel.AutoSize = true;
					oNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
					tlpFeatures.Controls.Add(oNameLabel, 0, iRow);
					
					oLinkLabel = new System.Windows.Forms.LinkLabel();
					oLinkLabel.Font = m_oTextFont;
					oLinkLabel.Margin = General.MultiplyPaddingByFactor(new System.Windows.Forms.Padding(3, 3, 3, 3), m_oScaleFactor);
					oLinkLabel.AutoSize = true;
					oLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
					oLinkLabel.LinkClicked += DisableSingle_LinkClicked;
					tlpFeatures.Controls.Add(oLinkLabel, 1, iRow);
					
					if (tlpFeatures.RowStyles.Count <= iRow) {
						tlpFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle());
					}
					tlpFeatures.RowStyles[iRow].SizeType = System.Windows.Forms.SizeType.AutoSize;
					
					m_oFeatureInfos.Add(oFeature, new FeatureInfo(oNameLabel, oLinkLabel));
				}
			}
			
			if (iRow > 0) {
				iRow++;
				
				oLinkLabel = new System.Windows.Forms.LinkLabel();
				oLinkLabel.Font = m_oTextFont;
				oLinkLabel.Margin = General.MultiplyPaddingByFactor(new System.Windows.Forms.Padding(3, 3, 3, 3), m_oScaleFactor);
				oLinkLabel.AutoSize = true;
				oLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
				oLinkLabel.LinkClicked += DisableAll_LinkClicked;
				tlpFeatures.Controls.Add(oLinkLabel, 1, iRow);
				
				if (tlpFeatures.RowStyles.Count <= iRow) {
					tlpFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle());
				}
				tlpFeatures.RowStyles[iRow].SizeType = System.Windows.Forms.SizeType.AutoSize;
				
				m_oDisableAllLabel = oLinkLabel;
			}
			
			tlpFeatures.RowCount = System.Math.Max(iRow + 1, 1);
			tlpFeatures.ResumeLayout();
			
			UpdateDisableLinks();
		}
		
		private void DisableSingle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string sDetail = "";
			
			FeatureWithDisable oFeature = e.Link.LinkData as FeatureWithDisable;
			if (oFeature == null) {
				return;
			}
			
			string sMessage = "Are you sure you want to disable the " + oFeature.FeatureName + " feature?";
			if (!string.IsNullOrEmpty(oFeature.DisableDetail)) {
				sDetail = oFeature.DisableDetail;
			}
			
			if (ShowDisableFeatureDialog("Disable " + oFeature.FeatureName + " Feature", sMessage, sDetail, "Disable Feature", null) != System.Windows.Forms.DialogResult.OK) {
				return;
			}
			
			oFeature.Disabled = true;
			UpdateDisableLinks();
		}
		
		private void DisableAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Collections.Generic.List<FeatureWithDisable> oEnabledFeatures = new System.Collections.Generic.List<FeatureWithDisable>();
			
			foreach (FeatureWithDisable oFeature in m_oFeatureInfos.Keys) {
				if (!oFeature.Disabled) {
					oEnabledFeatures.Add(oFeature);
				}
			}
			
			string sMessage = "Are you sure you want to disable the following features?";
			if (ShowDisableFeatureDialog("Disable All Features", sMessage, "", "Disable All Features", oEnabledFeatures) != System.Windows.Forms.DialogResult.OK) {
				return;
			}
			
			foreach (FeatureWithDisable oFeature in oEnabledFeatures) {
				oFeature.Disabled = true;
			}
			
			UpdateDisableLinks();
		}
		
		private System.Windows.Forms.DialogResult ShowDisableFeatureDialog(string Title, string Message1, string Message2, string OkButtonText, System.Collections.Generic.List<FeatureWithDisable> Features)
		{
			GALRARIX.Common.LinkLabelBuilder oBuilder1 = new GALRARIX.Common.LinkLabelBuilder();
			GALRARIX.Common.LinkLabelBuilder oBuilder2 = new GALRARIX.Common.LinkLabelBuilder();
			
			oBuilder1.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(Message1));
			oBuilder2.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(Message2));
			
			DisableFeatureDialog oDialog = new DisableFeatureDialog(Icon, Title, oBuilder1, oBuilder2, OkButtonText, Features);
			return oDialog.ShowDialog(this);
		}
		
		private void UpdateDisableLinks()
		{
			FeatureInfo oInfo = null;
			int iEnabledCount = 0;
			
			tlpFeatures.SuspendLayout();
			
			foreach (FeatureWithDisable oFeature in m_oFeatureInfos.Keys) {
				if (!m_oFeatureInfos.TryGetValue(oFeature, out oInfo)) {
					continue;
				}
				if (oInfo.DisableLabel == null) {
					continue;
				}
				
				System.Windows.Forms.LinkLabel oLink = oInfo.DisableLabel;
				if (oFeature.Disabled) {
					oLink.Text = "Disabled";
					oLink.Enabled = false;
				}
				else {
					oLink.Text = "Disable";
					oLink.Enabled = true;
					iEnabledCount++;
				}
				oLink.Links.Clear();
				oLink.Links.Add(0, oLink.Text.Length, oFeature);
			}
			
			if (m_oDisableAllLabel != null) {
				System.Windows.Forms.LinkLabel oLink = m_oDisableAllLabel;
				if (iEnabledCount == 0) {
					oLink.Text = "All disabled";
					oLink.Enabled = false;
				}
				else {
					oLink.Text = "Disable all";
					oLink.Enabled = true;
				}
				oLink.Links.Clear();
				oLink.Links.Add(0, oLink.Text.Length);
			}
			
			tlpFeatures.ResumeLayout();
		}
		
		private void FeatureListDisable_Load(object sender, System.EventArgs e)
		{
			if (this.DesignMode) {
				this.Features = new FeatureWithDisable[] { new FeatureWithDisable("Feature 1") };
			}
		}
		
		protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
			m_oScaleFactor.Width = m_oScaleFactor.Width * this.AutoScaleFactor.Width;
			m_oScaleFactor.Height = m_oScaleFactor.Height * this.AutoScaleFactor.Height;
		}
		
		private class FeatureInfo
		{
			private System.Windows.Forms.Label m_oNameLabel;
			private System.Windows.Forms.LinkLabel m_oDisableLabel;
			
			public FeatureInfo(System.Windows.Forms.Label NameLabel, System.Windows.Forms.LinkLabel DisableLabel)
			{
				m_oNameLabel = NameLabel;
				m_oDisableLabel = DisableLabel;
			}
			
			public object NameLabel {
				get { return m_oNameLabel; }
			}
			
			public System.Windows.Forms.LinkLabel DisableLabel {
				get { return m_oDisableLabel; }
			}
		}
	}
}
