using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.Registration
{
	[DesignerGenerated()]
	internal partial class DuringRun : System.Windows.Forms.Form
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
					this.components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		private System.ComponentModel.IContainer components;
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrContinue = new System.Windows.Forms.Timer(this.components);
			this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage1 = new System.Windows.Forms.LinkLabel();
			this.lblDongleInfo = new System.Windows.Forms.Label();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdRegInfo = new System.Windows.Forms.Button();
			this.lblAdditionalMessage = new System.Windows.Forms.Label();
			this.lblMessage2 = new System.Windows.Forms.LinkLabel();
			this.tmrDongleCheck = new System.Windows.Forms.Timer(this.components);
			this.ctlFeaturesNotPurchased = new GALRARIX.Registration.FeatureListDisable();
			this.tlpLayout.SuspendLayout();
			this.SuspendLayout();
			//
			//tmrContinue
			//
			this.tmrContinue.Interval = 1000;
			//
			//tlpLayout
			//
			this.tlpLayout.AutoSize = true;
			this.tlpLayout.ColumnCount = 3;
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.Controls.Add(this.lblMessage1, 0, 0);
			this.tlpLayout.Controls.Add(this.lblDongleInfo, 0, 4);
			this.tlpLayout.Controls.Add(this.cmdClose, 2, 7);
			this.tlpLayout.Controls.Add(this.cmdRegInfo, 0, 7);
			this.tlpLayout.Controls.Add(this.lblAdditionalMessage, 0, 5);
			this.tlpLayout.Controls.Add(this.lblMessage2, 0, 3);
			this.tlpLayout.Controls.Add(this.ctlFeaturesNotPurchased, 0, 1);
			this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpLayout.Location = new System.Drawing.Point(0, 0);
			this.tlpLayout.Name = "tlpLayout";
			this.tlpLayout.Padding = new System.Windows.Forms.Padding(15);
			this.tlpLayout.RowCount = 8;
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpLayout.Size = new System.Drawing.Size(564, 301);
			this.tlpLayout.TabIndex = 0;
			//
			//lblMessage1
			//
			this.lblMessage1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblMessage1.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblMessage1, 3);
			this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblMessage1.Location = new System.Drawing.Point(18, 21);
			this.lblMessage1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lblMessage1.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(528, 16);
			this.lblMessage1.TabIndex = 3;
			this.lblMessage1.TabStop = true;
			this.lblMessage1.Text = "Message 1";
			this.lblMessage1.UseMnemonic = false;
			//
			//lblDongleInfo
			//
			this.lblDongleInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblDongleInfo.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblDongleInfo, 3);
			this.lblDongleInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblDongleInfo.Location = new System.Drawing.Point(18, 118);
			this.lblDongleInfo.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.lblDongleInfo.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblDongleInfo.Name = "lblDongleInfo";
			this.lblDongleInfo.Size = new System.Drawing.Size(528, 16);
			this.lblDongleInfo.TabIndex = 6;
			this.lblDongleInfo.Text = "If you have a USB license key, you must keep it inserted to avoid this warning.";
			this.lblDongleInfo.UseMnemonic = false;
			//
			//cmdClose
			//
			this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cmdClose.Enabled = false;
			this.cmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdClose.Location = new System.Drawing.Point(440, 227);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(106, 42);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "&Continue";
			this.cmdClose.UseVisualStyleBackColor = true;
			//
			//cmdRegInfo
			//
			this.cmdRegInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdRegInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdRegInfo.Location = new System.Drawing.Point(18, 227);
			this.cmdRegInfo.Name = "cmdRegInfo";
			this.cmdRegInfo.Size = new System.Drawing.Size(168, 42);
			this.cmdRegInfo.TabIndex = 0;
			this.cmdRegInfo.Text = "&Purchase / License";
			this.cmdRegInfo.UseVisualStyleBackColor = true;
			//
			//lblAdditionalMessage
			//
			this.lblAdditionalMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblAdditionalMessage.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblAdditionalMessage, 3);
			this.lblAdditionalMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblAdditionalMessage.Location = new System.Drawing.Point(18, 154);
			this.lblAdditionalMessage.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.lblAdditionalMessage.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblAdditionalMessage.Name = "lblAdditionalMessage";
			this.lblAdditionalMessage.Size = new System.Drawing.Size(528, 16);
			this.lblAdditionalMessage.TabIndex = 7;
			this.lblAdditionalMessage.Text = "Additional Message";
			this.lblAdditionalMessage.UseMnemonic = false;
			this.lblAdditionalMessage.Visible = false;
			//
			//lblMessage2
			//
			this.lblMessage2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblMessage2.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblMessage2, 3);
			this.lblMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblMessage2.Location = new System.Drawing.Point(18, 82);
			this.lblMessage2.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(528, 16);
			this.lblMessage2.TabIndex = 5;
			this.lblMessage2.TabStop = true;
			this.lblMessage2.Text = "Message 2";
			this.lblMessage2.UseMnemonic = false;
			//
			//tmrDongleCheck
			//
			this.tmrDongleCheck.Interval = 1000;
			//
			//ctlFeaturesNotPurchased
			//
			this.ctlFeaturesNotPurchased.AutoSize = true;
			this.ctlFeaturesNotPurchased.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpLayout.SetColumnSpan(this.ctlFeaturesNotPurchased, 3);
			this.ctlFeaturesNotPurchased.Icon = null;
			this.ctlFeaturesNotPurchased.Location = new System.Drawing.Point(45, 40);
			this.ctlFeaturesNotPurchased.Margin = new System.Windows.Forms.Padding(30, 3, 0, 0);
			this.ctlFeaturesNotPurchased.Name = "ctlFeaturesNotPurchased";
			this.ctlFeaturesNotPurchased.Size = new System.Drawing.Size(141, 22);
			this.ctlFeaturesNotPurchased.TabIndex = 4;
			this.ctlFeaturesNotPurchased.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			//
			//DuringRun
			//
			this.AcceptButton = this.cmdClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(564, 301);
			this.ControlBox = false;
			this.Controls.Add(this.tlpLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DuringRun";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DuringRun";
			this.tlpLayout.ResumeLayout(false);
			this.tlpLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		
		private System.Windows.Forms.Timer _tmrContinue;
		internal virtual System.Windows.Forms.Timer tmrContinue
		{
			get
			{
				return _tmrContinue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_tmrContinue != null)
				{
					_tmrContinue.Tick -= tmrContinue_Tick;
				}
				_tmrContinue = value;
				if (_tmrContinue != null)
				{
					_tmrContinue.Tick += tmrContinue_Tick;
				}
			}
		}
		private System.Windows.Forms.TableLayoutPanel _tlpLayout;
		internal virtual System.Windows.Forms.TableLayoutPanel tlpLayout
		{
			get
			{
				return _tlpLayout;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpLayout = value;
			}
		}
		
		private System.Windows.Forms.Label _lblDongleInfo;
		internal virtual System.Windows.Forms.Label lblDongleInfo
		{
			get
			{
				return _lblDongleInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDongleInfo = value;
			}
		}
		
		private System.Windows.Forms.Button _cmdClose;
		internal virtual System.Windows.Forms.Button cmdClose
		{
			get
			{
				return _cmdClose;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdClose != null)
				{
					_cmdClose.Click -= cmdClose_Click;
				}
				_cmdClose = value;
				if (_cmdClose != null)
				{
					_cmdClose.Click += cmdClose_Click;
				}
			}
		}
		
		private System.Windows.Forms.Button _cmdRegInfo;
		internal virtual System.Windows.Forms.Button cmdRegInfo
		{
			get
			{
				return _cmdRegInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdRegInfo != null)
				{
					_cmdRegInfo.Click -= cmdRegInfo_Click;
				}
				_cmdRegInfo = value;
				if (_cmdRegInfo != null)
				{
					_cmdRegInfo.Click += cmdRegInfo_Click;
				}
			}
		}
		
		private System.Windows.Forms.Timer _tmrDongleCheck;
		internal virtual System.Windows.Forms.Timer tmrDongleCheck
		{
			get
			{
				return _tmrDongleCheck;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_tmrDongleCheck != null)
				{
					_tmrDongleCheck.Tick -= tmrDongleCheck_Tick;
				}
				_tmrDongleCheck = value;
				if (_tmrDongleCheck != null)
				{
					_tmrDongleCheck.Tick += tmrDongleCheck_Tick;
				}
			}
		}
		
		private System.Windows.Forms.Label _lblAdditionalMessage;
		internal virtual System.Windows.Forms.Label lblAdditionalMessage
		{
			get
			{
				return _lblAdditionalMessage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAdditionalMessage = value;
			}
		}
		
		private System.Windows.Forms.LinkLabel _lblMessage2;
		internal virtual System.Windows.Forms.LinkLabel lblMessage2
		{
			get
			{
				return _lblMessage2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value_lblMessage_LinkClicked = lblMessage_LinkClicked;
				if (_lblMessage2 != null)
				{
					_lblMessage2.LinkClicked -= value_lblMessage_LinkClicked;
				}
				_lblMessage2 = value;
				if (_lblMessage2 != null)
				{
					_lblMessage2.LinkClicked += value_lblMessage_LinkClicked;
				}
			}
		}
		
		private System.Windows.Forms.LinkLabel _lblMessage1;
		internal virtual System.Windows.Forms.LinkLabel lblMessage1
		{
			get
			{
				return _lblMessage1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblMessage1 = value;
			}
		}
		
		private GALRARIX.Registration.FeatureListDisable _ctlFeaturesNotPurchased;
		internal virtual GALRARIX.Registration.FeatureListDisable ctlFeaturesNotPurchased
		{
			get
			{
				return _ctlFeaturesNotPurchased;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ctlFeaturesNotPurchased = value;
			}
		}
	}
}
