using System;
using GALRARIX.HttpRemote2;

using Microsoft.VisualBasic;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
namespace GALRARIX.HttpRemote2
{
	[DesignerGenerated()]
	[Designer(typeof(HttpRemoteServerSelect.NoVerticalResizeDesigner))]
	internal partial class HttpRemoteServerSelect : UserControl
	{
		
		//UserControl overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblPasswordValue = new System.Windows.Forms.LinkLabel();
			this.lblUsernameValue = new System.Windows.Forms.LinkLabel();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUsername = new System.Windows.Forms.Label();
			this.btnConfigure = new System.Windows.Forms.Button();
			this.lblConnectUrlLabel = new System.Windows.Forms.Label();
			this.chkShowPassword = new System.Windows.Forms.CheckBox();
			this.lblLoginHeader = new System.Windows.Forms.Label();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.lblStatusValue = new System.Windows.Forms.Label();
			this.lblStatusLabel = new System.Windows.Forms.Label();
			this.lblInstructionsConfigure = new System.Windows.Forms.Label();
			this.lblInstructionsStart = new System.Windows.Forms.Label();
			this.tlpConnectUrls = new System.Windows.Forms.TableLayoutPanel();
			this.pnlConnectUrls = new System.Windows.Forms.Panel();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.pnlLogin = new System.Windows.Forms.Panel();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlDivider = new System.Windows.Forms.Panel();
			this.lblTroubleshooting = new System.Windows.Forms.LinkLabel();
			this.pnlTroubleshooting = new System.Windows.Forms.Panel();
			this.pnlConnectUrls.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.pnlLogin.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.pnlTroubleshooting.SuspendLayout();
			this.SuspendLayout();
			//
			//lblPasswordValue
			//
			this.lblPasswordValue.AutoSize = true;
			this.lblPasswordValue.Location = new System.Drawing.Point(86, 33);
			this.lblPasswordValue.Margin = new System.Windows.Forms.Padding(0);
			this.lblPasswordValue.Name = "lblPasswordValue";
			this.lblPasswordValue.Size = new System.Drawing.Size(70, 13);
			this.lblPasswordValue.TabIndex = 4;
			this.lblPasswordValue.TabStop = true;
			this.lblPasswordValue.Text = "PASSWORD";
			this.lblPasswordValue.UseMnemonic = false;
			//
			//lblUsernameValue
			//
			this.lblUsernameValue.AutoSize = true;
			this.lblUsernameValue.Location = new System.Drawing.Point(86, 16);
			this.lblUsernameValue.Margin = new System.Windows.Forms.Padding(0);
			this.lblUsernameValue.Name = "lblUsernameValue";
			this.lblUsernameValue.Size = new System.Drawing.Size(68, 13);
			this.lblUsernameValue.TabIndex = 2;
			this.lblUsernameValue.TabStop = true;
			this.lblUsernameValue.Text = "USERNAME";
			this.lblUsernameValue.UseMnemonic = false;
			//
			//lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(19, 33);
			this.lblPassword.Margin = new System.Windows.Forms.Padding(0);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 13);
			this.lblPassword.TabIndex = 3;
			this.lblPassword.Text = "Password:";
			this.lblPassword.UseMnemonic = false;
			//
			//lblUsername
			//
			this.lblUsername.AutoSize = true;
			this.lblUsername.Location = new System.Drawing.Point(19, 16);
			this.lblUsername.Margin = new System.Windows.Forms.Padding(0);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(61, 13);
			this.lblUsername.TabIndex = 1;
			this.lblUsername.Text = "User name:";
			this.lblUsername.UseMnemonic = false;
			//
			//btnConfigure
			//
			this.btnConfigure.Location = new System.Drawing.Point(276, 31);
			this.btnConfigure.Margin = new System.Windows.Forms.Padding(0);
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new System.Drawing.Size(75, 23);
			this.btnConfigure.TabIndex = 4;
			this.btnConfigure.Text = "Configure";
			this.btnConfigure.UseMnemonic = false;
			this.btnConfigure.UseVisualStyleBackColor = true;
			//
			//lblConnectUrlLabel
			//
			this.lblConnectUrlLabel.AutoSize = true;
			this.lblConnectUrlLabel.Location = new System.Drawing.Point(0, 71);
			this.lblConnectUrlLabel.Margin = new System.Windows.Forms.Padding(0);
			this.lblConnectUrlLabel.Name = "lblConnectUrlLabel";
			this.lblConnectUrlLabel.Size = new System.Drawing.Size(268, 26);
			this.lblConnectUrlLabel.TabIndex = 7;
			this.lblConnectUrlLabel.Text = "Open a web browser and go to one of the below URLs.\r\n(Try each one until you find one that works)";
			//
			//chkShowPassword
			//
			this.chkShowPassword.AutoSize = true;
			this.chkShowPassword.Location = new System.Drawing.Point(89, 49);
			this.chkShowPassword.Margin = new System.Windows.Forms.Padding(0);
			this.chkShowPassword.Name = "chkShowPassword";
			this.chkShowPassword.Size = new System.Drawing.Size(101, 17);
			this.chkShowPassword.TabIndex = 5;
			this.chkShowPassword.Text = "Show password";
			this.chkShowPassword.UseMnemonic = false;
			this.chkShowPassword.UseVisualStyleBackColor = true;
			//
			//lblLoginHeader
			//
			this.lblLoginHeader.AutoSize = true;
			this.lblLoginHeader.Location = new System.Drawing.Point(0, 0);
			this.lblLoginHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblLoginHeader.Name = "lblLoginHeader";
			this.lblLoginHeader.Size = new System.Drawing.Size(202, 13);
			this.lblLoginHeader.TabIndex = 0;
			this.lblLoginHeader.Text = "When prompted to login, enter the below:";
			this.lblLoginHeader.UseMnemonic = false;
			//
			//btnStop
			//
			this.btnStop.Location = new System.Drawing.Point(81, 31);
			this.btnStop.Margin = new System.Windows.Forms.Padding(0);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 3;
			this.btnStop.Text = "Stop";
			this.btnStop.UseMnemonic = false;
			this.btnStop.UseVisualStyleBackColor = true;
			//
			//btnStart
			//
			this.btnStart.Location = new System.Drawing.Point(0, 31);
			this.btnStart.Margin = new System.Windows.Forms.Padding(0);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(75, 23);
			this.btnStart.TabIndex = 2;
			this.btnStart.Text = "Start";
			this.btnStart.UseMnemonic = false;
			this.btnStart.UseVisualStyleBackColor = true;
			//
			//lblStatusValue
			//
			this.lblStatusValue.AutoSize = true;
			this.lblStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblStatusValue.Location = new System.Drawing.Point(47, 0);
			this.lblStatusValue.Margin = new System.Windows.Forms.Padding(0);
			this.lblStatusValue.Name = "lblStatusValue";
			this.lblStatusValue.Size = new System.Drawing.Size(60, 13);
			this.lblStatusValue.TabIndex = 1;
			this.lblStatusValue.Text = "Unknown";
			this.lblStatusValue.UseMnemonic = false;
			//
			//lblStatusLabel
			//
			this.lblStatusLabel.AutoSize = true;
			this.lblStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblStatusLabel.Location = new System.Drawing.Point(0, 0);
			this.lblStatusLabel.Margin = new System.Windows.Forms.Padding(0);
			this.lblStatusLabel.Name = "lblStatusLabel";
			this.lblStatusLabel.Size = new System.Drawing.Size(47, 13);
			this.lblStatusLabel.TabIndex = 0;
			this.lblStatusLabel.Text = "Status:";
			this.lblStatusLabel.UseMnemonic = false;
			//
			//lblInstructionsConfigure
			//
			this.lblInstructionsConfigure.AutoSize = true;
			this.lblInstructionsConfigure.Location = new System.Drawing.Point(0, 71);
			this.lblInstructionsConfigure.Margin = new System.Windows.Forms.Padding(0);
			this.lblInstructionsConfigure.Name = "lblInstructionsConfigure";
			this.lblInstructionsConfigure.Size = new System.Drawing.Size(341, 13);
			this.lblInstructionsConfigure.TabIndex = 5;
			this.lblInstructionsConfigure.Text = "Click Configure to set up a login to restrict access and for other settings";
			this.lblInstructionsConfigure.UseMnemonic = false;
			//
			//lblInstructionsStart
			//
			this.lblInstructionsStart.AutoSize = true;
			this.lblInstructionsStart.Location = new System.Drawing.Point(0, 85);
			this.lblInstructionsStart.Margin = new System.Windows.Forms.Padding(0);
			this.lblInstructionsStart.Name = "lblInstructionsStart";
			this.lblInstructionsStart.Size = new System.Drawing.Size(281, 13);
			this.lblInstructionsStart.TabIndex = 6;
			this.lblInstructionsStart.Text = "Click Start to start the web remote with the current settings";
			this.lblInstructionsStart.UseMnemonic = false;
			//
			//tlpConnectUrls
			//
			this.tlpConnectUrls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpConnectUrls.ColumnCount = 1;
			this.tlpConnectUrls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpConnectUrls.Location = new System.Drawing.Point(3, 3);
			this.tlpConnectUrls.Name = "tlpConnectUrls";
			this.tlpConnectUrls.RowCount = 1;
			this.tlpConnectUrls.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpConnectUrls.Size = new System.Drawing.Size(130, 22);
			this.tlpConnectUrls.TabIndex = 0;
			//
			//pnlConnectUrls
			//
			this.pnlConnectUrls.AutoScroll = true;
			this.pnlConnectUrls.BackColor = System.Drawing.SystemColors.Window;
			this.pnlConnectUrls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConnectUrls.Controls.Add(this.tlpConnectUrls);
			this.pnlConnectUrls.Location = new System.Drawing.Point(19, 103);
			this.pnlConnectUrls.Margin = new System.Windows.Forms.Padding(0);
			this.pnlConnectUrls.Name = "pnlConnectUrls";
			this.pnlConnectUrls.Size = new System.Drawing.Size(330, 47);
			this.pnlConnectUrls.TabIndex = 7;
			//
			//tlpMain
			//
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlpMain.Controls.Add(this.pnlLogin, 0, 2);
			this.tlpMain.Controls.Add(this.pnlTop, 0, 0);
			this.tlpMain.Controls.Add(this.pnlDivider, 0, 1);
			this.tlpMain.Controls.Add(this.pnlTroubleshooting, 0, 3);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 4;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(351, 308);
			this.tlpMain.TabIndex = 0;
			//
			//pnlLogin
			//
			this.pnlLogin.AutoSize = true;
			this.pnlLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlLogin.Controls.Add(this.lblLoginHeader);
			this.pnlLogin.Controls.Add(this.chkShowPassword);
			this.pnlLogin.Controls.Add(this.lblUsername);
			this.pnlLogin.Controls.Add(this.lblPassword);
			this.pnlLogin.Controls.Add(this.lblPasswordValue);
			this.pnlLogin.Controls.Add(this.lblUsernameValue);
			this.pnlLogin.Location = new System.Drawing.Point(0, 175);
			this.pnlLogin.Margin = new System.Windows.Forms.Padding(0, 0, 0, 25);
			this.pnlLogin.Name = "pnlLogin";
			this.pnlLogin.Size = new System.Drawing.Size(202, 66);
			this.pnlLogin.TabIndex = 2;
			//
			//pnlTop
			//
			this.pnlTop.AutoSize = true;
			this.pnlTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlTop.Controls.Add(this.pnlConnectUrls);
			this.pnlTop.Controls.Add(this.lblStatusLabel);
			this.pnlTop.Controls.Add(this.lblInstructionsStart);
			this.pnlTop.Controls.Add(this.lblStatusValue);
			this.pnlTop.Controls.Add(this.btnConfigure);
			this.pnlTop.Controls.Add(this.btnStart);
			this.pnlTop.Controls.Add(this.lblConnectUrlLabel);
			this.pnlTop.Controls.Add(this.btnStop);
			this.pnlTop.Controls.Add(this.lblInstructionsConfigure);
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(351, 150);
			this.pnlTop.TabIndex = 0;
			//
			//pnlDivider
			//
			this.pnlDivider.Location = new System.Drawing.Point(0, 150);
			this.pnlDivider.Margin = new System.Windows.Forms.Padding(0);
			this.pnlDivider.Name = "pnlDivider";
			this.pnlDivider.Size = new System.Drawing.Size(100, 25);
			this.pnlDivider.TabIndex = 1;
			//
			//lblTroubleshooting
			//
			this.lblTroubleshooting.AutoSize = true;
			this.lblTroubleshooting.LinkArea = new System.Windows.Forms.LinkArea(25, 26);
			this.lblTroubleshooting.Location = new System.Drawing.Point(0, 0);
			this.lblTroubleshooting.Name = "lblTroubleshooting";
			this.lblTroubleshooting.Size = new System.Drawing.Size(313, 17);
			this.lblTroubleshooting.TabIndex = 0;
			this.lblTroubleshooting.TabStop = true;
			this.lblTroubleshooting.Text = "Having trouble?  See the Web Remote Troubleshooting page.";
			this.lblTroubleshooting.UseCompatibleTextRendering = true;
			//
			//pnlTroubleshooting
			//
			this.pnlTroubleshooting.AutoSize = true;
			this.pnlTroubleshooting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlTroubleshooting.Controls.Add(this.lblTroubleshooting);
			this.pnlTroubleshooting.Location = new System.Drawing.Point(0, 266);
			this.pnlTroubleshooting.Margin = new System.Windows.Forms.Padding(0, 0, 0, 25);
			this.pnlTroubleshooting.Name = "pnlTroubleshooting";
			this.pnlTroubleshooting.Size = new System.Drawing.Size(316, 17);
			this.pnlTroubleshooting.TabIndex = 3;
			//
			//HttpRemoteServerSelect
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "HttpRemoteServerSelect";
			this.Size = new System.Drawing.Size(351, 331);
			this.pnlConnectUrls.ResumeLayout(false);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.pnlLogin.ResumeLayout(false);
			this.pnlLogin.PerformLayout();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlTroubleshooting.ResumeLayout(false);
			this.pnlTroubleshooting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private LinkLabel _lblPasswordValue;
		
		internal virtual LinkLabel lblPasswordValue
		{
			get
			{
				return _lblPasswordValue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value_LinkClicked = this.lblLogin_LinkClicked;
				if (_lblPasswordValue != null)
				{
					_lblPasswordValue.LinkClicked -= value_LinkClicked;
				}
				
				_lblPasswordValue = value;
				if (_lblPasswordValue != null)
				{
					_lblPasswordValue.LinkClicked += value_LinkClicked;
				}
			}
		}
		
		private LinkLabel _lblUsernameValue;
		
		internal virtual LinkLabel lblUsernameValue
		{
			get
			{
				return _lblUsernameValue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value_LinkClicked = this.lblLogin_LinkClicked;
				if (_lblUsernameValue != null)
				{
					_lblUsernameValue.LinkClicked -= value_LinkClicked;
				}
				
				_lblUsernameValue = value;
				if (_lblUsernameValue != null)
				{
					_lblUsernameValue.LinkClicked += value_LinkClicked;
				}
			}
		}
		
		private Label _lblPassword;
		
		internal virtual Label lblPassword
		{
			get
			{
				return _lblPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPassword = value;
			}
		}
		
		private Label _lblUsername;
		
		internal virtual Label lblUsername
		{
			get
			{
				return _lblUsername;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblUsername = value;
			}
		}
		private Button _btnConfigure;
		
		internal virtual Button btnConfigure
		{
			get
			{
				return _btnConfigure;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = this.btnConfigure_Click;
				if (_btnConfigure != null)
				{
					_btnConfigure.Click -= value_Click;
				}
				
				_btnConfigure = value;
				if (_btnConfigure != null)
				{
					_btnConfigure.Click += value_Click;
				}
			}
		}
		
		private Label _lblConnectUrlLabel;
		
		internal virtual Label lblConnectUrlLabel
		{
			get
			{
				return _lblConnectUrlLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblConnectUrlLabel = value;
			}
		}
		private CheckBox _chkShowPassword;
		
		internal virtual CheckBox chkShowPassword
		{
			get
			{
				return _chkShowPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_CheckedChanged = this.chkShowPassword_CheckedChanged;
				if (_chkShowPassword != null)
				{
					_chkShowPassword.CheckedChanged -= value_CheckedChanged;
				}
				
				_chkShowPassword = value;
				if (_chkShowPassword != null)
				{
					_chkShowPassword.CheckedChanged += value_CheckedChanged;
				}
			}
		}
		
		private Label _lblLoginHeader;
		
		internal virtual Label lblLoginHeader
		{
			get
			{
				return _lblLoginHeader;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblLoginHeader = value;
			}
		}
		private Button _btnStop;
		
		internal virtual Button btnStop
		{
			get
			{
				return _btnStop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = this.btnStop_Click;
				if (_btnStop != null)
				{
					_btnStop.Click -= value_Click;
				}
				
				_btnStop = value;
				if (_btnStop != null)
				{
					_btnStop.Click += value_Click;
				}
			}
		}
		private Button _btnStart;
		
		internal virtual Button btnStart
		{
			get
			{
				return _btnStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = this.btnStart_Click;
				if (_btnStart != null)
				{
					_btnStart.Click -= value_Click;
				}
				
				_btnStart = value;
				if (_btnStart != null)
				{
					_btnStart.Click += value_Click;
				}
			}
		}
		
		private Label _lblStatusValue;
		
		internal virtual Label lblStatusValue
		{
			get
			{
				return _lblStatusValue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblStatusValue = value;
			}
		}
		
		private Label _lblStatusLabel;
		
		internal virtual Label lblStatusLabel
		{
			get
			{
				return _lblStatusLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblStatusLabel = value;
			}
		}
		
		private Label _lblInstructionsConfigure;
		
		internal virtual Label lblInstructionsConfigure
		{
			get
			{
				return _lblInstructionsConfigure;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblInstructionsConfigure = value;
			}
		}
		
		private Label _lblInstructionsStart;
		
		internal virtual Label lblInstructionsStart
		{
			get
			{
				return _lblInstructionsStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblInstructionsStart = value;
			}
		}
		
		private TableLayoutPanel _tlpConnectUrls;
		
		internal virtual TableLayoutPanel tlpConnectUrls
		{
			get
			{
				return _tlpConnectUrls;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpConnectUrls = value;
			}
		}
		
		private Panel _pnlConnectUrls;
		
		internal virtual Panel pnlConnectUrls
		{
			get
			{
				return _pnlConnectUrls;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlConnectUrls = value;
			}
		}
		
		private TableLayoutPanel _tlpMain;
		
		internal virtual TableLayoutPanel tlpMain
		{
			get
			{
				return _tlpMain;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpMain = value;
			}
		}
		
		private Panel _pnlTop;
		
		internal virtual Panel pnlTop
		{
			get
			{
				return _pnlTop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlTop = value;
			}
		}
		
		private Panel _pnlLogin;
		
		internal virtual Panel pnlLogin
		{
			get
			{
				return _pnlLogin;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlLogin = value;
			}
		}
		
		private Panel _pnlDivider;
		
		internal virtual Panel pnlDivider
		{
			get
			{
				return _pnlDivider;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlDivider = value;
			}
		}
		
		private LinkLabel _lblTroubleshooting;
		
		internal virtual LinkLabel lblTroubleshooting
		{
			get
			{
				return _lblTroubleshooting;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value_LinkClicked = this.lblTroubleshooting_LinkClicked;
				if (_lblTroubleshooting != null)
				{
					_lblTroubleshooting.LinkClicked -= value_LinkClicked;
				}
				
				_lblTroubleshooting = value;
				if (_lblTroubleshooting != null)
				{
					_lblTroubleshooting.LinkClicked += value_LinkClicked;
				}
			}
		}
		
		private Panel _pnlTroubleshooting;
		
		internal virtual Panel pnlTroubleshooting
		{
			get
			{
				return _pnlTroubleshooting;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlTroubleshooting = value;
			}
		}
	}
}
