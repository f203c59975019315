using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NetworkScoreboard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class ctlProfileScreenWizardStep2 : GALRARIX.NetworkScoreboard.ctlProfileScreenWizardStep
	{

		//Form overrides dispose to clean up the component list.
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
		private System.Windows.Forms.Panel _pnlScroll;
		internal virtual System.Windows.Forms.Panel pnlScroll
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _pnlScroll;
			}
			[MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				LayoutEventHandler value_Layout = pnlScroll_Layout;
				if (_pnlScroll != null)
				{
					_pnlScroll.Layout -= value_Layout;
				}
				_pnlScroll = value;
				if (_pnlScroll != null)
				{
					_pnlScroll.Layout += value_Layout;
				}
			}
		}
		private System.Windows.Forms.TableLayoutPanel _tlpScreenDesigns;
		internal virtual System.Windows.Forms.TableLayoutPanel tlpScreenDesigns
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _tlpScreenDesigns;
			}
			[MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				_tlpScreenDesigns = value;
			}
		}
		private System.Windows.Forms.Label _lblHeading;
		internal virtual System.Windows.Forms.Label lblHeading
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblHeading;
			}
			[MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				_lblHeading = value;
			}
		}
		private System.Windows.Forms.Button _btnRight;
		internal virtual System.Windows.Forms.Button btnRight
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnRight;
			}
			[MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				EventHandler value_Click = btnRight_Click;
				if (_btnRight != null)
				{
					_btnRight.Click -= value_Click;
				}
				_btnRight = value;
				if (_btnRight != null)
				{
					_btnRight.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnLeft;
		internal virtual System.Windows.Forms.Button btnLeft
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnLeft;
			}
			[MethodImpl(MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				EventHandler value_Click = btnLeft_Click;
				if (_btnLeft != null)
				{
					_btnLeft.Click -= value_Click;
				}
				_btnLeft = value;
				if (_btnLeft != null)
				{
					_btnLeft.Click += value_Click;
				}
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.tlpScreenDesigns = new System.Windows.Forms.TableLayoutPanel();
			this.lblHeading = new System.Windows.Forms.Label();
			this.btnRight = new System.Windows.Forms.Button();
			this.btnLeft = new System.Windows.Forms.Button();
			this.pnlScroll.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlScroll
			// 
			this.pnlScroll.AutoScroll = true;
			this.pnlScroll.BackColor = System.Drawing.SystemColors.Window;
			this.pnlScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScroll.Controls.Add(this.tlpScreenDesigns);
			this.pnlScroll.Location = new System.Drawing.Point(40, 16);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(563, 214);
			this.pnlScroll.TabIndex = 3;
			// 
			// tlpScreenDesigns
			// 
			this.tlpScreenDesigns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpScreenDesigns.ColumnCount = 1;
			this.tlpScreenDesigns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230.0f));
			this.tlpScreenDesigns.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
			this.tlpScreenDesigns.Location = new System.Drawing.Point(281, 56);
			this.tlpScreenDesigns.Name = "tlpScreenDesigns";
			this.tlpScreenDesigns.RowCount = 2;
			this.tlpScreenDesigns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpScreenDesigns.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpScreenDesigns.Size = new System.Drawing.Size(144, 104);
			this.tlpScreenDesigns.TabIndex = 0;
			// 
			// lblHeading
			// 
			this.lblHeading.AutoSize = true;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblHeading.Location = new System.Drawing.Point(43, 0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(320, 13);
			this.lblHeading.TabIndex = 2;
			this.lblHeading.Text = "Choose the design of the screen you would like to add:";
			// 
			// btnRight
			// 
			this.btnRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnRight.Image = (System.Drawing.Image)GALRARIX.NetworkScoreboard.My.Resources.Resources.Arrow_Next;
			this.btnRight.Location = new System.Drawing.Point(603, 85);
			this.btnRight.Margin = new System.Windows.Forms.Padding(0);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(40, 61);
			this.btnRight.TabIndex = 38;
			this.btnRight.UseVisualStyleBackColor = true;
			// 
			// btnLeft
			// 
			this.btnLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 30.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnLeft.Image = (System.Drawing.Image)GALRARIX.NetworkScoreboard.My.Resources.Resources.Arrow_Previous;
			this.btnLeft.Location = new System.Drawing.Point(0, 85);
			this.btnLeft.Margin = new System.Windows.Forms.Padding(0);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(40, 61);
			this.btnLeft.TabIndex = 37;
			this.btnLeft.UseVisualStyleBackColor = true;
			// 
			// ctlProfileScreenWizardStep2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.pnlScroll);
			this.Controls.Add(this.lblHeading);
			this.Name = "ctlProfileScreenWizardStep2";
			this.pnlScroll.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
