using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
namespace GALRARIX.UdpMessaging
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	[System.ComponentModel.Designer(typeof(UdpMulticastClientServerOptions.NonResizeableDesigner))]
	partial class UdpMulticastClientServerOptions : System.Windows.Forms.UserControl
	{
		
		//UserControl overrides dispose to clean up the component list.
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
			this._lblMulticastIP = new System.Windows.Forms.Label();
			this._txtMulticastIP = new System.Windows.Forms.TextBox();
			this._txtMulticastIP.TextChanged += new System.EventHandler(this.txtMulticastIP_TextChanged);
			this._lblMulticastPort = new System.Windows.Forms.Label();
			this._btnStart = new System.Windows.Forms.Button();
			this._btnStart.Click += new System.EventHandler(this.btnStart_Click);
			this._btnStop = new System.Windows.Forms.Button();
			this._btnStop.Click += new System.EventHandler(this.btnStop_Click);
			this._lblStatus = new System.Windows.Forms.Label();
			this._nsMulticastPort = new GALRARIX.Options.NumberSelect();
			this._nsMulticastPort.ValueChanged += new GALRARIX.Options.NumberSelect.ValueChangedEventHandler(this.nsMulticastPort_ValueChanged);
			((System.ComponentModel.ISupportInitialize) this._nsMulticastPort).BeginInit();
			this.SuspendLayout();
			// 
			// lblMulticastIP
			// 
			this._lblMulticastIP.AutoSize = true;
			this._lblMulticastIP.Location = new System.Drawing.Point(0, 3);
			this._lblMulticastIP.Name = "lblMulticastIP";
			this._lblMulticastIP.Size = new System.Drawing.Size(105, 13);
			this._lblMulticastIP.TabIndex = 0;
			this._lblMulticastIP.Text = "Multicast IP address:";
			// 
			// txtMulticastIP
			// 
			this._txtMulticastIP.Location = new System.Drawing.Point(111, 0);
			this._txtMulticastIP.Name = "txtMulticastIP";
			this._txtMulticastIP.Size = new System.Drawing.Size(104, 20);
			this._txtMulticastIP.TabIndex = 1;
			// 
			// lblMulticastPort
			// 
			this._lblMulticastPort.AutoSize = true;
			this._lblMulticastPort.Location = new System.Drawing.Point(0, 29);
			this._lblMulticastPort.Name = "lblMulticastPort";
			this._lblMulticastPort.Size = new System.Drawing.Size(73, 13);
			this._lblMulticastPort.TabIndex = 2;
			this._lblMulticastPort.Text = "Multicast port:";
			// 
			// btnStart
			// 
			this._btnStart.Location = new System.Drawing.Point(0, 52);
			this._btnStart.Name = "btnStart";
			this._btnStart.Size = new System.Drawing.Size(75, 23);
			this._btnStart.TabIndex = 4;
			this._btnStart.Text = "Start";
			this._btnStart.UseVisualStyleBackColor = true;
			// 
			// btnStop
			// 
			this._btnStop.Location = new System.Drawing.Point(81, 52);
			this._btnStop.Name = "btnStop";
			this._btnStop.Size = new System.Drawing.Size(75, 23);
			this._btnStop.TabIndex = 5;
			this._btnStop.Text = "Stop";
			this._btnStop.UseVisualStyleBackColor = true;
			// 
			// lblStatus
			// 
			this._lblStatus.AutoSize = true;
			this._lblStatus.Location = new System.Drawing.Point(162, 57);
			this._lblStatus.Name = "lblStatus";
			this._lblStatus.Size = new System.Drawing.Size(53, 13);
			this._lblStatus.TabIndex = 6;
			this._lblStatus.Text = "Unknown";
			// 
			// nsMulticastPort
			// 
			this._nsMulticastPort.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._nsMulticastPort.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this._nsMulticastPort.BoxWidth = 40;
			this._nsMulticastPort.CanClear = false;
			this._nsMulticastPort.DecimalPlaces = 0;
			this._nsMulticastPort.Increment = new decimal(new int[] {1, 0, 0, 0});
			this._nsMulticastPort.InterceptArrowKeys = true;
			this._nsMulticastPort.IsEmpty = false;
			this._nsMulticastPort.Location = new System.Drawing.Point(111, 26);
			this._nsMulticastPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this._nsMulticastPort.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this._nsMulticastPort.Name = "nsMulticastPort";
			this._nsMulticastPort.ReadOnly = false;
			this._nsMulticastPort.ShowClearButton = false;
			this._nsMulticastPort.Size = new System.Drawing.Size(80, 20);
			this._nsMulticastPort.TabIndex = 3;
			this._nsMulticastPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this._nsMulticastPort.Value = new decimal(new int[] {65535, 0, 0, 0});
			this._nsMulticastPort.ValueString = "65535";
			// 
			// UdpMulticastClientServerOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._nsMulticastPort);
			this.Controls.Add(this._lblStatus);
			this.Controls.Add(this._btnStop);
			this.Controls.Add(this._btnStart);
			this.Controls.Add(this._lblMulticastPort);
			this.Controls.Add(this._txtMulticastIP);
			this.Controls.Add(this._lblMulticastIP);
			this.Name = "UdpMulticastClientServerOptions";
			this.Size = new System.Drawing.Size(215, 75);
			((System.ComponentModel.ISupportInitialize) this._nsMulticastPort).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label _lblMulticastIP;
		
		internal virtual System.Windows.Forms.Label lblMulticastIP
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._lblMulticastIP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this._lblMulticastIP = value;
			}
		}
		private System.Windows.Forms.TextBox _txtMulticastIP;
		
		internal virtual System.Windows.Forms.TextBox txtMulticastIP
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._txtMulticastIP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				System.EventHandler eventHandler = this.txtMulticastIP_TextChanged;
				if (this._txtMulticastIP != null)
				{
					this._txtMulticastIP.TextChanged -= eventHandler;
				}
				this._txtMulticastIP = value;
				if (this._txtMulticastIP != null)
				{
					this._txtMulticastIP.TextChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblMulticastPort;
		
		internal virtual System.Windows.Forms.Label lblMulticastPort
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._lblMulticastPort;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this._lblMulticastPort = value;
			}
		}
		private System.Windows.Forms.Button _btnStart;
		
		internal virtual System.Windows.Forms.Button btnStart
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._btnStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				System.EventHandler eventHandler = this.btnStart_Click;
				if (this._btnStart != null)
				{
					this._btnStart.Click -= eventHandler;
				}
				this._btnStart = value;
				if (this._btnStart != null)
				{
					this._btnStart.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnStop;
		
		internal virtual System.Windows.Forms.Button btnStop
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._btnStop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				System.EventHandler eventHandler = this.btnStop_Click;
				if (this._btnStop != null)
				{
					this._btnStop.Click -= eventHandler;
				}
				this._btnStop = value;
				if (this._btnStop != null)
				{
					this._btnStop.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblStatus;
		
		internal virtual System.Windows.Forms.Label lblStatus
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._lblStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this._lblStatus = value;
			}
		}
		private GALRARIX.Options.NumberSelect _nsMulticastPort;
		
		internal virtual GALRARIX.Options.NumberSelect nsMulticastPort
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._nsMulticastPort;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				GALRARIX.Options.NumberSelect.ValueChangedEventHandler eventHandler = this.nsMulticastPort_ValueChanged;
				if (this._nsMulticastPort != null)
				{
					this._nsMulticastPort.ValueChanged -= eventHandler;
				}
				this._nsMulticastPort = value;
				if (this._nsMulticastPort != null)
				{
					this._nsMulticastPort.ValueChanged += eventHandler;
				}
			}
		}
	}
}
