using System;
using System.Windows.Forms;

namespace GALRARIX.ScoreBanner {
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class DisplaySettings : System.Windows.Forms.UserControl {
		
		//UserControl overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.btnTeamDown = new System.Windows.Forms.Button();
			this.btnTeamUp = new System.Windows.Forms.Button();
			this.btnMainDown = new System.Windows.Forms.Button();
			this.btnMainUp = new System.Windows.Forms.Button();
			this.cmbTeamFields = new System.Windows.Forms.ComboBox();
			this.cmbMainFields = new System.Windows.Forms.ComboBox();
			this.btnTeamAdd = new System.Windows.Forms.Button();
			this.btnMainAdd = new System.Windows.Forms.Button();
			this.btnTeamRemove = new System.Windows.Forms.Button();
			this.btnMainRemove = new System.Windows.Forms.Button();
			this.lstTeam = new System.Windows.Forms.ListBox();
			this.lstMain = new System.Windows.Forms.ListBox();
			this.lblTeam = new System.Windows.Forms.Label();
			this.lblMain = new System.Windows.Forms.Label();
			this.lblShownFields = new System.Windows.Forms.Label();
			this.chkShownFields = new System.Windows.Forms.CheckedListBox();
			this.chkMirrorTeamDisplayOrder = new System.Windows.Forms.CheckBox();
			this.chkAlwaysOnTop = new System.Windows.Forms.CheckBox();
			this.tsTextSetsWon = new GALRARIX.Options.TextSelect();
			this.SuspendLayout();
			this.btnTeamDown.Location = new System.Drawing.Point(582, 93);
			this.btnTeamDown.Name = "btnTeamDown";
			this.btnTeamDown.Size = new System.Drawing.Size(45, 55);
			this.btnTeamDown.TabIndex = 14;
			this.btnTeamDown.Text = "Move field down";
			this.btnTeamDown.UseVisualStyleBackColor = true;
			this.btnTeamUp.Location = new System.Drawing.Point(582, 27);
			this.btnTeamUp.Name = "btnTeamUp";
			this.btnTeamUp.Size = new System.Drawing.Size(45, 55);
			this.btnTeamUp.TabIndex = 13;
			this.btnTeamUp.Text = "Move field up";
			this.btnTeamUp.UseVisualStyleBackColor = true;
			this.btnMainDown.Enabled = false;
			this.btnMainDown.Location = new System.Drawing.Point(352, 93);
			this.btnMainDown.Name = "btnMainDown";
			this.btnMainDown.Size = new System.Drawing.Size(45, 55);
			this.btnMainDown.TabIndex = 7;
			this.btnMainDown.Text = "Move field down";
			this.btnMainDown.UseVisualStyleBackColor = true;
			this.btnMainUp.Enabled = false;
			this.btnMainUp.Location = new System.Drawing.Point(352, 27);
			this.btnMainUp.Name = "btnMainUp";
			this.btnMainUp.Size = new System.Drawing.Size(45, 55);
			this.btnMainUp.TabIndex = 6;
			this.btnMainUp.Text = "Move field up";
			this.btnMainUp.UseVisualStyleBackColor = true;
			this.cmbTeamFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTeamFields.Enabled = false;
			this.cmbTeamFields.FormattingEnabled = true;
			this.cmbTeamFields.Location = new System.Drawing.Point(453, 205);
			this.cmbTeamFields.Name = "cmbTeamFields";
			this.cmbTeamFields.Size = new System.Drawing.Size(126, 21);
			this.cmbTeamFields.TabIndex = 16;
			this.cmbMainFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMainFields.Enabled = false;
			this.cmbMainFields.FormattingEnabled = true;
			this.cmbMainFields.Location = new System.Drawing.Point(200, 205);
			this.cmbMainFields.Name = "cmbMainFields";
			this.cmbMainFields.Size = new System.Drawing.Size(146, 21);
			this.cmbMainFields.TabIndex = 9;
			this.btnTeamAdd.Enabled = false;
			this.btnTeamAdd.Location = new System.Drawing.Point(582, 204);
			this.btnTeamAdd.Name = "btnTeamAdd";
			this.btnTeamAdd.Size = new System.Drawing.Size(40, 23);
			this.btnTeamAdd.TabIndex = 17;
			this.btnTeamAdd.Text = "Add";
			this.btnTeamAdd.UseVisualStyleBackColor = true;
			this.btnMainAdd.Enabled = false;
			this.btnMainAdd.Location = new System.Drawing.Point(352, 204);
			this.btnMainAdd.Name = "btnMainAdd";
			this.btnMainAdd.Size = new System.Drawing.Size(40, 23);
			this.btnMainAdd.TabIndex = 10;
			this.btnMainAdd.Text = "Add";
			this.btnMainAdd.UseVisualStyleBackColor = true;
			this.btnTeamRemove.Location = new System.Drawing.Point(453, 154);
			this.btnTeamRemove.Name = "btnTeamRemove";
			this.btnTeamRemove.Size = new System.Drawing.Size(169, 23);
			this.btnTeamRemove.TabIndex = 15;
			this.btnTeamRemove.Text = "Remove Selected";
			this.btnTeamRemove.UseVisualStyleBackColor = true;
			this.btnMainRemove.Enabled = false;
			this.btnMainRemove.Location = new System.Drawing.Point(200, 154);
			this.btnMainRemove.Name = "btnMainRemove";
			this.btnMainRemove.Size = new System.Drawing.Size(192, 23);
			this.btnMainRemove.TabIndex = 8;
			this.btnMainRemove.Text = "Remove Selected";
			this.btnMainRemove.UseVisualStyleBackColor = true;
			this.lstTeam.FormattingEnabled = true;
			this.lstTeam.Location = new System.Drawing.Point(453, 27);
			this.lstTeam.Name = "lstTeam";
			this.lstTeam.Size = new System.Drawing.Size(123, 121);
			this.lstTeam.TabIndex = 12;
			this.lstMain.FormattingEnabled = true;
			this.lstMain.Location = new System.Drawing.Point(200, 27);
			this.lstMain.Name = "lstMain";
			this.lstMain.Size = new System.Drawing.Size(146, 121);
			this.lstMain.TabIndex = 5;
			this.lblTeam.AutoSize = true;
			this.lblTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblTeam.Location = new System.Drawing.Point(439, 11);
			this.lblTeam.Name = "lblTeam";
			this.lblTeam.Size = new System.Drawing.Size(122, 13);
			this.lblTeam.TabIndex = 11;
			this.lblTeam.Text = "Order of team fields:";
			this.lblMain.AutoSize = true;
			this.lblMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblMain.Location = new System.Drawing.Point(185, 11);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(151, 13);
			this.lblMain.TabIndex = 4;
			this.lblMain.Text = "Order of fields on screen:";
			this.lblShownFields.AutoSize = true;
			this.lblShownFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblShownFields.Location = new System.Drawing.Point(0, 11);
			this.lblShownFields.Name = "lblShownFields";
			this.lblShownFields.Size = new System.Drawing.Size(129, 13);
			this.lblShownFields.TabIndex = 0;
			this.lblShownFields.Text = "Show checked fields:";
			this.chkShownFields.FormattingEnabled = true;
			this.chkShownFields.Location = new System.Drawing.Point(14, 27);
			this.chkShownFields.Name = "chkShownFields";
			this.chkShownFields.Size = new System.Drawing.Size(120, 124);
			this.chkShownFields.TabIndex = 1;
			this.chkMirrorTeamDisplayOrder.AutoSize = true;
			this.chkMirrorTeamDisplayOrder.Location = new System.Drawing.Point(3, 204);
			this.chkMirrorTeamDisplayOrder.Name = "chkMirrorTeamDisplayOrder";
			this.chkMirrorTeamDisplayOrder.Size = new System.Drawing.Size(140, 17);
			this.chkMirrorTeamDisplayOrder.TabIndex = 3;
			this.chkMirrorTeamDisplayOrder.Text = "Mirror team display order";
			this.chkMirrorTeamDisplayOrder.UseVisualStyleBackColor = true;
			this.chkAlwaysOnTop.AutoSize = true;
			this.chkAlwaysOnTop.Location = new System.Drawing.Point(3, 181);
			this.chkAlwaysOnTop.Name = "chkAlwaysOnTop";
			this.chkAlwaysOnTop.Size = new System.Drawing.Size(187, 17);
			this.chkAlwaysOnTop.TabIndex = 2;
			this.chkAlwaysOnTop.Text = "Keep Score Banner always on top";
			this.chkAlwaysOnTop.UseVisualStyleBackColor = true;
			this.tsTextSetsWon.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTextSetsWon.BackColor = System.Drawing.Color.Transparent;
			this.tsTextSetsWon.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tsTextSetsWon.BoxWidth = 120L;
			this.tsTextSetsWon.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tsTextSetsWon.LabelWidth = 100L;
			this.tsTextSetsWon.Location = new System.Drawing.Point(3, 246);
			this.tsTextSetsWon.MaxLength = 16;
			this.tsTextSetsWon.Name = "tsTextSetsWon";
			this.tsTextSetsWon.SelectionLength = 0;
			this.tsTextSetsWon.SelectionStart = 0;
			this.tsTextSetsWon.Size = new System.Drawing.Size(220, 20);
			this.tsTextSetsWon.TabIndex = 18;
			this.tsTextSetsWon.Text = null;
			this.tsTextSetsWon.TextLabel = "Sets won text:";
			this.tsTextSetsWon.UseSystemPasswordChar = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsTextSetsWon);
			this.Controls.Add(this.chkAlwaysOnTop);
			this.Controls.Add(this.chkMirrorTeamDisplayOrder);
			this.Controls.Add(this.chkShownFields);
			this.Controls.Add(this.lblShownFields);
			this.Controls.Add(this.btnTeamDown);
			this.Controls.Add(this.btnTeamUp);
			this.Controls.Add(this.btnMainDown);
			this.Controls.Add(this.btnMainUp);
			this.Controls.Add(this.cmbTeamFields);
			this.Controls.Add(this.cmbMainFields);
			this.Controls.Add(this.btnTeamAdd);
			this.Controls.Add(this.btnMainAdd);
			this.Controls.Add(this.btnTeamRemove);
			this.Controls.Add(this.btnMainRemove);
			this.Controls.Add(this.lstTeam);
			this.Controls.Add(this.lstMain);
			this.Controls.Add(this.lblTeam);
			this.Controls.Add(this.lblMain);
			this.Name = "DisplaySettings";
			this.Size = new System.Drawing.Size(628, 266);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button _btnTeamDown;
		
		internal virtual System.Windows.Forms.Button btnTeamDown {
			get { return _btnTeamDown; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnTeamDown_Click);
				if (_btnTeamDown != null) {
					_btnTeamDown.Click -= value_EventHandler;
				}
				_btnTeamDown = value;
				if (_btnTeamDown != null) {
					_btnTeamDown.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnTeamUp;
		
		internal virtual System.Windows.Forms.Button btnTeamUp {
			get { return _btnTeamUp; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnTeamUp_Click);
				if (_btnTeamUp != null) {
					_btnTeamUp.Click -= value_EventHandler;
				}
				_btnTeamUp = value;
				if (_btnTeamUp != null) {
					_btnTeamUp.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnMainDown;
		
		internal virtual System.Windows.Forms.Button btnMainDown {
			get { return _btnMainDown; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnMainDown_Click);
				if (_btnMainDown != null) {
					_btnMainDown.Click -= value_EventHandler;
				}
				_btnMainDown = value;
				if (_btnMainDown != null) {
					_btnMainDown.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnMainUp;
		
		internal virtual System.Windows.Forms.Button btnMainUp {
			get { return _btnMainUp; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnMainUp_Click);
				if (_btnMainUp != null) {
					_btnMainUp.Click -= value_EventHandler;
				}
				_btnMainUp = value;
				if (_btnMainUp != null) {
					_btnMainUp.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cmbTeamFields;
		
		internal virtual System.Windows.Forms.ComboBox cmbTeamFields {
			get { return _cmbTeamFields; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(cmbTeamFields_SelectedValueChanged);
				if (_cmbTeamFields != null) {
					_cmbTeamFields.SelectedValueChanged -= value_EventHandler;
				}
				_cmbTeamFields = value;
				if (_cmbTeamFields != null) {
					_cmbTeamFields.SelectedValueChanged += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cmbMainFields;
		
		internal virtual System.Windows.Forms.ComboBox cmbMainFields {
			get { return _cmbMainFields; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(cmbMainFields_SelectedValueChanged);
				if (_cmbMainFields != null) {
					_cmbMainFields.SelectedValueChanged -= value_EventHandler;
				}
				_cmbMainFields = value;
				if (_cmbMainFields != null) {
					_cmbMainFields.SelectedValueChanged += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnTeamAdd;
		
		internal virtual System.Windows.Forms.Button btnTeamAdd {
			get { return _btnTeamAdd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnTeamAdd_Click);
				if (_btnTeamAdd != null) {
					_btnTeamAdd.Click -= value_EventHandler;
				}
				_btnTeamAdd = value;
				if (_btnTeamAdd != null) {
					_btnTeamAdd.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnMainAdd;
		
		internal virtual System.Windows.Forms.Button btnMainAdd {
			get { return _btnMainAdd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnMainAdd_Click);
				if (_btnMainAdd != null) {
					_btnMainAdd.Click -= value_EventHandler;
				}
				_btnMainAdd = value;
				if (_btnMainAdd != null) {
					_btnMainAdd.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnTeamRemove;
		
		internal virtual System.Windows.Forms.Button btnTeamRemove {
			get { return _btnTeamRemove; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnTeamRemove_Click);
				if (_btnTeamRemove != null) {
					_btnTeamRemove.Click -= value_EventHandler;
				}
				_btnTeamRemove = value;
				if (_btnTeamRemove != null) {
					_btnTeamRemove.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnMainRemove;
		
		internal virtual System.Windows.Forms.Button btnMainRemove {
			get { return _btnMainRemove; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(btnMainRemove_Click);
				if (_btnMainRemove != null) {
					_btnMainRemove.Click -= value_EventHandler;
				}
				_btnMainRemove = value;
				if (_btnMainRemove != null) {
					_btnMainRemove.Click += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.ListBox _lstTeam;
		
		internal virtual System.Windows.Forms.ListBox lstTeam {
			get { return _lstTeam; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(lstTeam_SelectedIndexChanged);
				if (_lstTeam != null) {
					_lstTeam.SelectedIndexChanged -= value_EventHandler;
				}
				_lstTeam = value;
				if (_lstTeam != null) {
					_lstTeam.SelectedIndexChanged += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.ListBox _lstMain;
		
		internal virtual System.Windows.Forms.ListBox lstMain {
			get { return _lstMain; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler value_EventHandler = new EventHandler(lstMain_SelectedIndexChanged);
				if (_lstMain != null) {
					_lstMain.SelectedIndexChanged -= value_EventHandler;
				}
				_lstMain = value;
				if (_lstMain != null) {
					_lstMain.SelectedIndexChanged += value_EventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblTeam;
		
		internal virtual System.Windows.Forms.Label lblTeam {
			get { return _lblTeam; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_lblTeam = value;
			}
		}
		private System.Windows.Forms.Label _lblMain;
		
		internal virtual System.Windows.Forms.Label lblMain {
			get { return _lblMain; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_lblMain = value;
			}
		}
		private System.Windows.Forms.Label _lblShownFields;
		
		internal virtual System.Windows.Forms.Label lblShownFields {
			get { return _lblShownFields; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_lblShownFields = value;
			}
		}
		private System.Windows.Forms.CheckedListBox _chkShownFields;
		
		internal virtual System.Windows.Forms.CheckedListBox chkShownFields {
			get { return _chkShownFields; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				ItemCheckEventHandler value_ItemCheckEventHandler = new ItemCheckEventHandler(chkShownFields_ItemCheck);
				if (_chkShownFields != null) {
					_chkShownFields.ItemCheck -= value_ItemCheckEventHandler;
				}
				_chkShownFields = value;
				if (_chkShownFields != null) {
					_chkShownFields.ItemCheck += value_ItemCheckEventHandler;
				}
			}
		}
		private System.Windows.Forms.CheckBox _chkMirrorTeamDisplayOrder;
		
		internal virtual System.Windows.Forms.CheckBox chkMirrorTeamDisplayOrder {
			get { return _chkMirrorTeamDisplayOrder; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_chkMirrorTeamDisplayOrder = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkAlwaysOnTop;
		
		internal virtual System.Windows.Forms.CheckBox chkAlwaysOnTop {
			get { return _chkAlwaysOnTop; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_chkAlwaysOnTop = value;
			}
		}
		private GALRARIX.Options.TextSelect _tsTextSetsWon;
		
		internal virtual GALRARIX.Options.TextSelect tsTextSetsWon {
			get { return _tsTextSetsWon; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_tsTextSetsWon = value;
			}
		}
	}
}
