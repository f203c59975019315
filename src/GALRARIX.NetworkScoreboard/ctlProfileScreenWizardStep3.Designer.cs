using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System;

namespace GALRARIX.NetworkScoreboard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class ctlProfileScreenWizardStep3 : GALRARIX.NetworkScoreboard.ctlProfileScreenWizardStep
	{
		
		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.tlpDestinationInfo = new System.Windows.Forms.TableLayoutPanel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblForceLocalDestination = new System.Windows.Forms.LinkLabel();
			this.lblDestinationInfo = new System.Windows.Forms.LinkLabel();
			this.lblDestination = new System.Windows.Forms.Label();
			this.btnDestinationEdit = new System.Windows.Forms.Button();
			this.btnDestinationAdd = new System.Windows.Forms.Button();
			this.cboDestination = new System.Windows.Forms.ComboBox();
			this.bsDestinations = new System.Windows.Forms.BindingSource(this.components);
			this.lblHeading = new System.Windows.Forms.Label();
			this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
			this.pnlScroll.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.tlpDestinationInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsDestinations)).BeginInit();
			this.SuspendLayout();
			//
			//pnlScroll
			//
			this.pnlScroll.AutoScroll = true;
			this.pnlScroll.BackColor = System.Drawing.SystemColors.Window;
			this.pnlScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScroll.Controls.Add(this.pnlContent);
			this.pnlScroll.Location = new System.Drawing.Point(0, 16);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(643, 214);
			this.pnlScroll.TabIndex = 1;
			//
			//pnlContent
			//
			this.pnlContent.AutoSize = true;
			this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlContent.Controls.Add(this.tlpDestinationInfo);
			this.pnlContent.Controls.Add(this.lblDestinationInfo);
			this.pnlContent.Controls.Add(this.lblDestination);
			this.pnlContent.Controls.Add(this.btnDestinationEdit);
			this.pnlContent.Controls.Add(this.btnDestinationAdd);
			this.pnlContent.Controls.Add(this.cboDestination);
			this.pnlContent.Location = new System.Drawing.Point(43, 32);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(366, 90);
			this.pnlContent.TabIndex = 0;
			//
			//tlpDestinationInfo
			//
			this.tlpDestinationInfo.AutoSize = true;
			this.tlpDestinationInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpDestinationInfo.ColumnCount = 1;
			this.tlpDestinationInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpDestinationInfo.Controls.Add(this.lblStatus, 0, 1);
			this.tlpDestinationInfo.Controls.Add(this.lblForceLocalDestination, 0, 0);
			this.tlpDestinationInfo.Location = new System.Drawing.Point(106, 27);
			this.tlpDestinationInfo.Name = "tlpDestinationInfo";
			this.tlpDestinationInfo.RowCount = 2;
			this.tlpDestinationInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpDestinationInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpDestinationInfo.Size = new System.Drawing.Size(125, 32);
			this.tlpDestinationInfo.TabIndex = 4;
			//
			//lblStatus
			//
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(0, 16);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(37, 13);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Status";
			//
			//lblForceLocalDestination
			//
			this.lblForceLocalDestination.AutoSize = true;
			this.lblForceLocalDestination.Location = new System.Drawing.Point(0, 0);
			this.lblForceLocalDestination.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblForceLocalDestination.Name = "lblForceLocalDestination";
			this.lblForceLocalDestination.Size = new System.Drawing.Size(125, 13);
			this.lblForceLocalDestination.TabIndex = 0;
			this.lblForceLocalDestination.TabStop = true;
			this.lblForceLocalDestination.Text = "Why can't I change this?";
			//
			//lblDestinationInfo
			//
			this.lblDestinationInfo.AutoSize = true;
			this.lblDestinationInfo.LinkArea = new System.Windows.Forms.LinkArea(32, 19);
			this.lblDestinationInfo.Location = new System.Drawing.Point(44, 73);
			this.lblDestinationInfo.Name = "lblDestinationInfo";
			this.lblDestinationInfo.Size = new System.Drawing.Size(278, 17);
			this.lblDestinationInfo.TabIndex = 5;
			this.lblDestinationInfo.TabStop = true;
			this.lblDestinationInfo.Text = "(destinations can be removed in Manage Destinations)";
			this.lblDestinationInfo.UseCompatibleTextRendering = true;
			//
			//lblDestination
			//
			this.lblDestination.AutoSize = true;
			this.lblDestination.BackColor = System.Drawing.Color.Transparent;
			this.lblDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDestination.Location = new System.Drawing.Point(3, 6);
			this.lblDestination.Margin = new System.Windows.Forms.Padding(5);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(95, 13);
			this.lblDestination.TabIndex = 0;
			this.lblDestination.Text = "Destination PC:";
			this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//btnDestinationEdit
			//
			this.btnDestinationEdit.Image = (System.Drawing.Image)My.Resources.Resources.Edit;
			this.btnDestinationEdit.Location = new System.Drawing.Point(340, 1);
			this.btnDestinationEdit.Name = "btnDestinationEdit";
			this.btnDestinationEdit.Size = new System.Drawing.Size(23, 23);
			this.btnDestinationEdit.TabIndex = 3;
			this.ttInfo.SetToolTip(this.btnDestinationEdit, "Edit selected destination");
			this.btnDestinationEdit.UseVisualStyleBackColor = true;
			//
			//btnDestinationAdd
			//
			this.btnDestinationAdd.Image = (System.Drawing.Image)My.Resources.Resources.Add;
			this.btnDestinationAdd.Location = new System.Drawing.Point(311, 1);
			this.btnDestinationAdd.Name = "btnDestinationAdd";
			this.btnDestinationAdd.Size = new System.Drawing.Size(23, 23);
			this.btnDestinationAdd.TabIndex = 2;
			this.ttInfo.SetToolTip(this.btnDestinationAdd, "Add new destination");
			this.btnDestinationAdd.UseVisualStyleBackColor = true;
			//
			//cboDestination
			//
			this.cboDestination.DataSource = bsDestinations;
			this.cboDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestination.FormattingEnabled = true;
			this.cboDestination.Location = new System.Drawing.Point(106, 3);
			this.cboDestination.Name = "cboDestination";
			this.cboDestination.Size = new System.Drawing.Size(199, 21);
			this.cboDestination.TabIndex = 1;
			//
			//lblHeading
			//
			this.lblHeading.AutoSize = true;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(304, 13);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "Choose the computer that the screen will appear on:";
			//
			//ctlProfileScreenWizardStep3
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.Controls.Add(this.pnlScroll);
			this.Controls.Add(this.lblHeading);
			this.Name = "ctlProfileScreenWizardStep3";
			this.pnlScroll.ResumeLayout(false);
			this.pnlScroll.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.tlpDestinationInfo.ResumeLayout(false);
			this.tlpDestinationInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsDestinations)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		
		private Panel _pnlScroll;
		
		internal virtual Panel pnlScroll {
			get {
				return _pnlScroll;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_pnlScroll = value;
			}
		}
		private Label _lblHeading;
		
		internal virtual Label lblHeading {
			get {
				return _lblHeading;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblHeading = value;
			}
		}
		private Panel _pnlContent;
		
		internal virtual Panel pnlContent {
			get {
				return _pnlContent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_pnlContent = value;
			}
		}
		private Label _lblDestination;
		
		internal virtual Label lblDestination {
			get {
				return _lblDestination;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblDestination = value;
			}
		}
		private Button _btnDestinationEdit;
		
		internal virtual Button btnDestinationEdit {
			get {
				return _btnDestinationEdit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler dogenEventHandler = btnDestinationEdit_Click;
				if (_btnDestinationEdit != null) {
					_btnDestinationEdit.Click -= dogenEventHandler;
				}
				_btnDestinationEdit = value;
				if (_btnDestinationEdit != null) {
					_btnDestinationEdit.Click += dogenEventHandler;
				}
			}
		}
		private Button _btnDestinationAdd;
		
		internal virtual Button btnDestinationAdd {
			get {
				return _btnDestinationAdd;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler dogenEventHandler = btnDestinationAdd_Click;
				if (_btnDestinationAdd != null) {
					_btnDestinationAdd.Click -= dogenEventHandler;
				}
				_btnDestinationAdd = value;
				if (_btnDestinationAdd != null) {
					_btnDestinationAdd.Click += dogenEventHandler;
				}
			}
		}
		private ComboBox _cboDestination;
		
		internal virtual ComboBox cboDestination {
			get {
				return _cboDestination;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler dogenEventHandler = cboDestination_SelectedIndexChanged;
				if (_cboDestination != null) {
					_cboDestination.SelectedIndexChanged -= dogenEventHandler;
				}
				_cboDestination = value;
				if (_cboDestination != null) {
					_cboDestination.SelectedIndexChanged += dogenEventHandler;
				}
			}
		}
		private BindingSource _bsDestinations;
		
		internal virtual BindingSource bsDestinations {
			get {
				return _bsDestinations;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_bsDestinations = value;
			}
		}
		private Label _lblStatus;
		
		internal virtual Label lblStatus {
			get {
				return _lblStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblStatus = value;
			}
		}
		private LinkLabel _lblDestinationInfo;
		
		internal virtual LinkLabel lblDestinationInfo {
			get {
				return _lblDestinationInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler dogenEventHandler = lblDestinationInfo_LinkClicked;
				if (_lblDestinationInfo != null) {
					_lblDestinationInfo.LinkClicked -= dogenEventHandler;
				}
				_lblDestinationInfo = value;
				if (_lblDestinationInfo != null) {
					_lblDestinationInfo.LinkClicked += dogenEventHandler;
				}
			}
		}
		private ToolTip _ttInfo;
		
		internal virtual ToolTip ttInfo {
			get {
				return _ttInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ttInfo = value;
			}
		}
		private TableLayoutPanel _tlpDestinationInfo;
		
		internal virtual TableLayoutPanel tlpDestinationInfo {
			get {
				return _tlpDestinationInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_tlpDestinationInfo = value;
			}
		}
		private LinkLabel _lblForceLocalDestination;
		
		internal virtual LinkLabel lblForceLocalDestination {
			get {
				return _lblForceLocalDestination;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler dogenEventHandler = lblForceLocalDestination_LinkClicked;
				if (_lblForceLocalDestination != null) {
					_lblForceLocalDestination.LinkClicked -= dogenEventHandler;
				}
				_lblForceLocalDestination = value;
				if (_lblForceLocalDestination != null) {
					_lblForceLocalDestination.LinkClicked += dogenEventHandler;
				}
			}
		}
	}
	
}
