using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Common
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class MediaPlayer : System.Windows.Forms.UserControl
	{

		//MediaPlayer overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblNotInstalled = new System.Windows.Forms.Label();
			this.ofdMedia = new System.Windows.Forms.OpenFileDialog();
			this.pnlTransparent = new TransparentPanel();
			this.SuspendLayout();
			//
			//lblNotInstalled
			//
			this.lblNotInstalled.BackColor = System.Drawing.Color.Transparent;
			this.lblNotInstalled.Location = new System.Drawing.Point(58, 0);
			this.lblNotInstalled.Name = "lblNotInstalled";
			this.lblNotInstalled.Size = new System.Drawing.Size(84, 63);
			this.lblNotInstalled.TabIndex = 1;
			this.lblNotInstalled.Text = "Windows Media Player Is Not Installed";
			this.lblNotInstalled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//ofdMedia
			//
			this.ofdMedia.Filter = "Any File (*.*)|*.*";
			//
			//pnlTransparent
			//
			this.pnlTransparent.Location = new System.Drawing.Point(0, 0);
			this.pnlTransparent.Name = "pnlTransparent";
			this.pnlTransparent.Size = new System.Drawing.Size(52, 54);
			this.pnlTransparent.TabIndex = 0;
			//
			//MediaPlayer
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblNotInstalled);
			this.Controls.Add(this.pnlTransparent);
			this.Name = "MediaPlayer";
			this.ResumeLayout(false);
		}
		internal virtual TransparentPanel pnlTransparent
		{
			get
			{
				return _pnlTransparent;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlTransparent = value;
			}
		}
		private TransparentPanel _pnlTransparent;
		internal virtual System.Windows.Forms.Label lblNotInstalled
		{
			get
			{
				return _lblNotInstalled;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNotInstalled = value;
			}
		}
		private System.Windows.Forms.Label _lblNotInstalled;
        internal virtual System.Windows.Forms.OpenFileDialog ofdMedia
        {
            get
            {
                return _ofdMedia;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ofdMedia = value;
            }
        }

        private System.Windows.Forms.OpenFileDialog _ofdMedia;
    }
}
