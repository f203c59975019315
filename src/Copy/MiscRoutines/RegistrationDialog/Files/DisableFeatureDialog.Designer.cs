namespace GALRARIX.Registration
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class DisableFeatureDialog
	{
		//Form overrides dispose to clean up the component list.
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
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage1 = new System.Windows.Forms.LinkLabel();
			this.lblFeatures = new System.Windows.Forms.Label();
			this.lblMessage2 = new System.Windows.Forms.LinkLabel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tlpLayout.SuspendLayout();
			this.SuspendLayout();
			//
			//tlpLayout
			//
			this.tlpLayout.AutoSize = true;
			this.tlpLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpLayout.ColumnCount = 2;
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.Controls.Add(this.lblMessage1, 0, 0);
			this.tlpLayout.Controls.Add(this.lblFeatures, 0, 1);
			this.tlpLayout.Controls.Add(this.lblMessage2, 0, 2);
			this.tlpLayout.Controls.Add(this.btnOk, 0, 3);
			this.tlpLayout.Controls.Add(this.btnCancel, 1, 3);
			this.tlpLayout.SetColumnSpan(this.lblMessage1, 2);
			this.tlpLayout.SetColumnSpan(this.lblFeatures, 2);
			this.tlpLayout.SetColumnSpan(this.lblMessage2, 2);
			this.tlpLayout.Location = new System.Drawing.Point(0, 0);
			this.tlpLayout.Name = "tlpLayout";
			this.tlpLayout.Padding = new System.Windows.Forms.Padding(12);
			this.tlpLayout.RowCount = 4;
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.TabIndex = 0;
			//
			//lblMessage1
			//
			this.lblMessage1.AutoSize = true;
			this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblMessage1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.lblMessage1.MaximumSize = new System.Drawing.Size(400, 1000);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.TabIndex = 0;
			this.lblMessage1.UseMnemonic = false;
			this.lblMessage1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMessage_LinkClicked);
			//
			//lblFeatures
			//
			this.lblFeatures.AutoSize = true;
			this.lblFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFeatures.Margin = new System.Windows.Forms.Padding(15, 3, 3, 6);
			this.lblFeatures.Name = "lblFeatures";
			this.lblFeatures.TabIndex = 1;
			this.lblFeatures.UseMnemonic = false;
			//
			//lblMessage2
			//
			this.lblMessage2.AutoSize = true;
			this.lblMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblMessage2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.lblMessage2.MaximumSize = new System.Drawing.Size(400, 1000);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.TabIndex = 2;
			this.lblMessage2.UseMnemonic = false;
			this.lblMessage2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMessage_LinkClicked);
			//
			//btnOk
			//
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.AutoSize = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.btnOk.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 25);
			this.btnOk.TabIndex = 3;
			this.btnOk.UseVisualStyleBackColor = true;
			//
			//btnCancel
			//
			this.btnCancel.AutoSize = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//DisableFeatureDialog
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.tlpLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisableFeatureDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.tlpLayout.ResumeLayout(false);
			this.tlpLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal System.Windows.Forms.TableLayoutPanel tlpLayout;
		internal System.Windows.Forms.LinkLabel lblMessage1;
		internal System.Windows.Forms.Label lblFeatures;
		internal System.Windows.Forms.LinkLabel lblMessage2;
		internal System.Windows.Forms.Button btnOk;
		internal System.Windows.Forms.Button btnCancel;
	}
}
