using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NetworkScoreboard
{
	[DesignerGenerated()]
	internal class frmSyncContextCreator : Form
	{
		private System.ComponentModel.IContainer components;
		public frmSyncContextCreator()
		{
			InitializeComponent();
		}
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(100, 100);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Name = "frmSyncContextCreator";
			ShowInTaskbar = false;
			Text = "frmSyncContextCreator";
			ResumeLayout(false);
		}
	}
}
