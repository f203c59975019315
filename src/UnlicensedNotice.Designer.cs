namespace GALRARIX.Registration
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class UnlicensedNotice : System.Windows.Forms.UserControl
	{
		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			//
			//tlpMain
			//
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.0f));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
			this.tlpMain.Controls.Add(this.lblMessage, 1, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.0f));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
			this.tlpMain.Size = new System.Drawing.Size(300, 300);
			this.tlpMain.TabIndex = 0;
			//
			//lblMessage
			//
			this.lblMessage.AutoSize = true;
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Location = new System.Drawing.Point(102, 99);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(96, 102);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Unlicensed";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//UnlicensedNotice
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "UnlicensedNotice";
			this.Size = new System.Drawing.Size(300, 300);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components;
		internal virtual System.Windows.Forms.TableLayoutPanel tlpMain {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return this._tlpMain; }
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._tlpMain = value;
			}
		}
		private System.Windows.Forms.TableLayoutPanel _tlpMain;
		internal virtual System.Windows.Forms.Label lblMessage {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return this._lblMessage; }
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._lblMessage = value;
			}
		}
		private System.Windows.Forms.Label _lblMessage;
	}
}
