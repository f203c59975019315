using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace GALRARIX.PenaltyComponents
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class frmAddEditPenalty : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblPenaltyTimeMin = new System.Windows.Forms.Label();
			this.lblPenaltyTimeSec = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblPenaltyTime = new System.Windows.Forms.Label();
			this.lblPlayerNumber = new System.Windows.Forms.Label();
			this.tsPenaltyTime = new GALRARIX.Options.TimeSelect2();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.tlpPenaltyTime = new System.Windows.Forms.TableLayoutPanel();
			this.pnlPenaltyTimeLabels = new System.Windows.Forms.Panel();
			this.pnlCommonPenaltyTimeLengths = new System.Windows.Forms.Panel();
			this.tlpCommonPenaltyTimeLengths = new System.Windows.Forms.TableLayoutPanel();
			this.tlpPlayerNumber = new System.Windows.Forms.TableLayoutPanel();
			this.nssPlayerNumber = new GALRARIX.Options.NumericStringSelect();
			this.pnlButtons = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)this.tsPenaltyTime).BeginInit();
			this.tlpMain.SuspendLayout();
			this.tlpPenaltyTime.SuspendLayout();
			this.pnlPenaltyTimeLabels.SuspendLayout();
			this.pnlCommonPenaltyTimeLengths.SuspendLayout();
			this.tlpPlayerNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nssPlayerNumber).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPenaltyTimeMin
			// 
			this.lblPenaltyTimeMin.AutoSize = true;
			this.lblPenaltyTimeMin.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold);
			this.lblPenaltyTimeMin.Location = new System.Drawing.Point(22, 0);
			this.lblPenaltyTimeMin.Margin = new System.Windows.Forms.Padding(0);
			this.lblPenaltyTimeMin.Name = "lblPenaltyTimeMin";
			this.lblPenaltyTimeMin.Size = new System.Drawing.Size(28, 15);
			this.lblPenaltyTimeMin.TabIndex = 0;
			this.lblPenaltyTimeMin.Text = "min";
			this.lblPenaltyTimeMin.UseMnemonic = false;
			// 
			// lblPenaltyTimeSec
			// 
			this.lblPenaltyTimeSec.AutoSize = true;
			this.lblPenaltyTimeSec.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold);
			this.lblPenaltyTimeSec.Location = new System.Drawing.Point(112, 1);
			this.lblPenaltyTimeSec.Margin = new System.Windows.Forms.Padding(0);
			this.lblPenaltyTimeSec.Name = "lblPenaltyTimeSec";
			this.lblPenaltyTimeSec.Size = new System.Drawing.Size(28, 15);
			this.lblPenaltyTimeSec.TabIndex = 1;
			this.lblPenaltyTimeSec.Text = "sec";
			this.lblPenaltyTimeSec.UseMnemonic = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.btnCancel.Location = new System.Drawing.Point(110, 0);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.btnOK.Location = new System.Drawing.Point(0, 0);
			this.btnOK.Margin = new System.Windows.Forms.Padding(0);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 32);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// lblPenaltyTime
			// 
			this.lblPenaltyTime.AutoEllipsis = true;
			this.tlpPenaltyTime.SetColumnSpan(this.lblPenaltyTime, 2);
			this.lblPenaltyTime.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblPenaltyTime.Location = new System.Drawing.Point(0, 0);
			this.lblPenaltyTime.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblPenaltyTime.Name = "lblPenaltyTime";
			this.lblPenaltyTime.Size = new System.Drawing.Size(173, 18);
			this.lblPenaltyTime.TabIndex = 0;
			this.lblPenaltyTime.Text = "PENALTY";
			this.lblPenaltyTime.UseMnemonic = false;
			// 
			// lblPlayerNumber
			// 
			this.lblPlayerNumber.AutoEllipsis = true;
			this.lblPlayerNumber.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblPlayerNumber.Location = new System.Drawing.Point(0, 0);
			this.lblPlayerNumber.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblPlayerNumber.Name = "lblPlayerNumber";
			this.lblPlayerNumber.Size = new System.Drawing.Size(97, 18);
			this.lblPlayerNumber.TabIndex = 0;
			this.lblPlayerNumber.Text = "PLAYER";
			this.lblPlayerNumber.UseMnemonic = false;
			// 
			// tsPenaltyTime
			// 
			this.tsPenaltyTime.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsPenaltyTime.BackColor = System.Drawing.Color.Transparent;
			this.tsPenaltyTime.BoxWidthHours = 30L;
			this.tsPenaltyTime.BoxWidthMinutes = 30L;
			this.tsPenaltyTime.BoxWidthSeconds = 30L;
			this.tsPenaltyTime.ButtonWidth = 25;
			this.tsPenaltyTime.ButtonWidthAutoSize = true;
			this.tsPenaltyTime.CanClear = true;
			this.tsPenaltyTime.IsEmpty = true;
			this.tsPenaltyTime.LabelFont = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tsPenaltyTime.LabelWidth = 0L;
			this.tsPenaltyTime.Location = new System.Drawing.Point(49, 21);
			this.tsPenaltyTime.Margin = new System.Windows.Forms.Padding(0);
			this.tsPenaltyTime.MaxHours = 0L;
			this.tsPenaltyTime.MaxMinutes = 19L;
			this.tsPenaltyTime.MaxSeconds = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			this.tsPenaltyTime.MinHours = 0L;
			this.tsPenaltyTime.MinMinutes = 0L;
			this.tsPenaltyTime.MinSeconds = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.tsPenaltyTime.Name = "tsPenaltyTime";
			this.tsPenaltyTime.SecondsDecimals = 0;
			this.tsPenaltyTime.ShowClearButton = true;
			this.tsPenaltyTime.Size = new System.Drawing.Size(209, 25);
			this.tsPenaltyTime.TabIndex = 2;
			this.tsPenaltyTime.Time = System.TimeSpan.Parse("00:00:00");
			this.tsPenaltyTime.TimeFont = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tsPenaltyTime.TimeLabel = "";
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 2;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.Controls.Add(this.tlpPenaltyTime, 1, 0);
			this.tlpMain.Controls.Add(this.tlpPlayerNumber, 0, 0);
			this.tlpMain.Controls.Add(this.pnlButtons, 0, 1);
			this.tlpMain.Location = new System.Drawing.Point(24, 24);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(24);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(385, 133);
			this.tlpMain.TabIndex = 0;
			// 
			// tlpPenaltyTime
			// 
			this.tlpPenaltyTime.AutoSize = true;
			this.tlpPenaltyTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpPenaltyTime.ColumnCount = 2;
			this.tlpPenaltyTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpPenaltyTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpPenaltyTime.Controls.Add(this.lblPenaltyTime, 0, 0);
			this.tlpPenaltyTime.Controls.Add(this.tsPenaltyTime, 1, 1);
			this.tlpPenaltyTime.Controls.Add(this.pnlPenaltyTimeLabels, 1, 2);
			this.tlpPenaltyTime.Controls.Add(this.pnlCommonPenaltyTimeLengths, 0, 1);
			this.tlpPenaltyTime.Location = new System.Drawing.Point(127, 0);
			this.tlpPenaltyTime.Margin = new System.Windows.Forms.Padding(0);
			this.tlpPenaltyTime.Name = "tlpPenaltyTime";
			this.tlpPenaltyTime.RowCount = 3;
			this.tlpPenaltyTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPenaltyTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPenaltyTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPenaltyTime.Size = new System.Drawing.Size(258, 65);
			this.tlpPenaltyTime.TabIndex = 1;
			// 
			// pnlPenaltyTimeLabels
			// 
			this.pnlPenaltyTimeLabels.AutoSize = true;
			this.pnlPenaltyTimeLabels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlPenaltyTimeLabels.Controls.Add(this.lblPenaltyTimeMin);
			this.pnlPenaltyTimeLabels.Controls.Add(this.lblPenaltyTimeSec);
			this.pnlPenaltyTimeLabels.Location = new System.Drawing.Point(49, 49);
			this.pnlPenaltyTimeLabels.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.pnlPenaltyTimeLabels.Name = "pnlPenaltyTimeLabels";
			this.pnlPenaltyTimeLabels.Size = new System.Drawing.Size(140, 16);
			this.pnlPenaltyTimeLabels.TabIndex = 3;
			// 
			// pnlCommonPenaltyTimeLengths
			// 
			this.pnlCommonPenaltyTimeLengths.AutoScroll = true;
			this.pnlCommonPenaltyTimeLengths.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCommonPenaltyTimeLengths.Controls.Add(this.tlpCommonPenaltyTimeLengths);
			this.pnlCommonPenaltyTimeLengths.Location = new System.Drawing.Point(0, 21);
			this.pnlCommonPenaltyTimeLengths.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.pnlCommonPenaltyTimeLengths.Name = "pnlDefaultPenaltyTimeLengths";
			this.tlpPenaltyTime.SetRowSpan(this.pnlCommonPenaltyTimeLengths, 2);
			this.pnlCommonPenaltyTimeLengths.Size = new System.Drawing.Size(43, 44);
			this.pnlCommonPenaltyTimeLengths.TabIndex = 1;
			// 
			// tlpCommonPenaltyTimeLengths
			// 
			this.tlpCommonPenaltyTimeLengths.AutoSize = true;
			this.tlpCommonPenaltyTimeLengths.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpCommonPenaltyTimeLengths.ColumnCount = 1;
			this.tlpCommonPenaltyTimeLengths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCommonPenaltyTimeLengths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			this.tlpCommonPenaltyTimeLengths.Location = new System.Drawing.Point(0, 0);
			this.tlpCommonPenaltyTimeLengths.Margin = new System.Windows.Forms.Padding(0);
			this.tlpCommonPenaltyTimeLengths.Name = "tlpDefaultPenaltyTimeLengths";
			this.tlpCommonPenaltyTimeLengths.RowCount = 1;
			this.tlpCommonPenaltyTimeLengths.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonPenaltyTimeLengths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24.0f));
			this.tlpCommonPenaltyTimeLengths.Size = new System.Drawing.Size(28, 24);
			this.tlpCommonPenaltyTimeLengths.TabIndex = 0;
			// 
			// tlpPlayerNumber
			// 
			this.tlpPlayerNumber.AutoSize = true;
			this.tlpPlayerNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpPlayerNumber.ColumnCount = 1;
			this.tlpPlayerNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpPlayerNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			this.tlpPlayerNumber.Controls.Add(this.nssPlayerNumber, 0, 1);
			this.tlpPlayerNumber.Controls.Add(this.lblPlayerNumber, 0, 0);
			this.tlpPlayerNumber.Location = new System.Drawing.Point(0, 0);
			this.tlpPlayerNumber.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
			this.tlpPlayerNumber.Name = "tlpPlayerNumber";
			this.tlpPlayerNumber.RowCount = 2;
			this.tlpPlayerNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPlayerNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpPlayerNumber.Size = new System.Drawing.Size(97, 46);
			this.tlpPlayerNumber.TabIndex = 0;
			// 
			// nssPlayerNumber
			// 
			this.nssPlayerNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nssPlayerNumber.BoxFont = new System.Drawing.Font("Arial", 11.25f);
			this.nssPlayerNumber.BoxWidth = 30;
			this.nssPlayerNumber.ButtonWidth = 25;
			this.nssPlayerNumber.ButtonWidthAutoSize = true;
			this.nssPlayerNumber.Location = new System.Drawing.Point(0, 21);
			this.nssPlayerNumber.Margin = new System.Windows.Forms.Padding(0);
			this.nssPlayerNumber.MaxLength = 2;
			this.nssPlayerNumber.Name = "nssPlayerNumber";
			this.nssPlayerNumber.ReadOnly = false;
			this.nssPlayerNumber.ShowClearButton = true;
			this.nssPlayerNumber.Size = new System.Drawing.Size(55, 25);
			this.nssPlayerNumber.TabIndex = 1;
			this.nssPlayerNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nssPlayerNumber.Value = "";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pnlButtons.AutoSize = true;
			this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.SetColumnSpan(this.pnlButtons, 2);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Location = new System.Drawing.Point(170, 101);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(0, 36, 0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(215, 32);
			this.pnlButtons.TabIndex = 2;
			// 
			// frmAddEditPenalty
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(513, 230);
			this.Controls.Add(this.tlpMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddEditPenalty";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add / Edit Penalty";
			((System.ComponentModel.ISupportInitialize)this.tsPenaltyTime).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.tlpPenaltyTime.ResumeLayout(false);
			this.tlpPenaltyTime.PerformLayout();
			this.pnlPenaltyTimeLabels.ResumeLayout(false);
			this.pnlPenaltyTimeLabels.PerformLayout();
			this.pnlCommonPenaltyTimeLengths.ResumeLayout(false);
			this.tlpPlayerNumber.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.nssPlayerNumber).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components;
		private Label _lblPenaltyTimeMin;
		internal virtual Label lblPenaltyTimeMin
		{
			get
			{
				return _lblPenaltyTimeMin;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPenaltyTimeMin = value;
			}
		}
		private Label _lblPenaltyTimeSec;
		internal virtual Label lblPenaltyTimeSec
		{
			get
			{
				return _lblPenaltyTimeSec;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPenaltyTimeSec = value;
			}
		}
		private Button _btnCancel;
		internal virtual Button btnCancel
		{
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(btnCancel_Click);
				if (_btnCancel != null) {
					_btnCancel.Click -= eventHandler;
				}
				_btnCancel = value;
				if (_btnCancel != null) {
					_btnCancel.Click += eventHandler;
				}
			}
		}
		private Button _btnOK;
		internal virtual Button btnOK
		{
			get
			{
				return _btnOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(btnOK_Click);
				if (_btnOK != null) {
					_btnOK.Click -= eventHandler;
				}
				_btnOK = value;
				if (_btnOK != null) {
					_btnOK.Click += eventHandler;
				}
			}
		}
		private Label _lblPenaltyTime;
		internal virtual Label lblPenaltyTime
		{
			get
			{
				return _lblPenaltyTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPenaltyTime = value;
			}
		}
		private Label _lblPlayerNumber;
		internal virtual Label lblPlayerNumber
		{
			get
			{
				return _lblPlayerNumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPlayerNumber = value;
			}
		}
		private GALRARIX.Options.TimeSelect2 _tsPenaltyTime;
		internal virtual GALRARIX.Options.TimeSelect2 tsPenaltyTime
		{
			get
			{
				return _tsPenaltyTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsPenaltyTime = value;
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
		private TableLayoutPanel _tlpPlayerNumber;
		internal virtual TableLayoutPanel tlpPlayerNumber
		{
			get
			{
				return _tlpPlayerNumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpPlayerNumber = value;
			}
		}
		private TableLayoutPanel _tlpPenaltyTime;
		internal virtual TableLayoutPanel tlpPenaltyTime
		{
			get
			{
				return _tlpPenaltyTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpPenaltyTime = value;
			}
		}
		private Panel _pnlButtons;
		internal virtual Panel pnlButtons
		{
			get
			{
				return _pnlButtons;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlButtons = value;
			}
		}
		private Panel _pnlPenaltyTimeLabels;
		internal virtual Panel pnlPenaltyTimeLabels
		{
			get
			{
				return _pnlPenaltyTimeLabels;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlPenaltyTimeLabels = value;
			}
		}
		private GALRARIX.Options.NumericStringSelect _nssPlayerNumber;
		internal virtual GALRARIX.Options.NumericStringSelect nssPlayerNumber
		{
			get
			{
				return _nssPlayerNumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_nssPlayerNumber = value;
			}
		}
		private Panel _pnlCommonPenaltyTimeLengths;
		internal virtual Panel pnlCommonPenaltyTimeLengths
		{
			get
			{
				return _pnlCommonPenaltyTimeLengths;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlCommonPenaltyTimeLengths = value;
			}
		}
		private TableLayoutPanel _tlpCommonPenaltyTimeLengths;
		internal virtual TableLayoutPanel tlpCommonPenaltyTimeLengths
		{
			get
			{
				return _tlpCommonPenaltyTimeLengths;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpCommonPenaltyTimeLengths = value;
			}
		}
	}
}
