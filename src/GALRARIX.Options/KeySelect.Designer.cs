using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.Options.My;

namespace GALRARIX.Options
{
	[DesignerGenerated()]
	[Designer(typeof(General.NonResizeableDesigner))]
	partial class KeySelect : UserControl
	{

		// UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblKey = new Label();
			this.lblName = new Label();
			this.btnRemoveKey = new Button();
			this.ttText = new ToolTip(this.components);
			this.txtKey = new TextBox();
			this.SuspendLayout();
			//
			//lblKey
			//
			this.lblKey.BackColor = SystemColors.Window;
			this.lblKey.BorderStyle = BorderStyle.Fixed3D;
			this.lblKey.Location = new Point(132, 0);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new Size(100, 20);
			this.lblKey.TabIndex = 1;
			this.lblKey.TextAlign = ContentAlignment.MiddleCenter;
			//
			//lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblName.Location = new Point(0, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(45, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Label1";
			this.lblName.TextAlign = ContentAlignment.MiddleLeft;
			//
			//btnRemoveKey
			//
			this.btnRemoveKey.Image = GALRARIX.Options.My.Resources.Resources.action_Cancel_16xMD;
			this.btnRemoveKey.Location = new Point(238, 0);
			this.btnRemoveKey.Name = "btnRemoveKey";
			this.btnRemoveKey.Size = new Size(20, 20);
			this.btnRemoveKey.TabIndex = 3;
			this.ttText.SetToolTip(this.btnRemoveKey, "Remove Key");
			this.btnRemoveKey.UseVisualStyleBackColor = true;
			//
			//txtKey
			//
			this.txtKey.AcceptsReturn = true;
			this.txtKey.Location = new Point(51, 7);
			this.txtKey.Multiline = true;
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new Size(39, 20);
			this.txtKey.TabIndex = 2;
			//
			//KeySelect
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.btnRemoveKey);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblKey);
			this.Name = "KeySelect";
			this.Size = new Size(273, 30);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual Label lblKey {
			[DebuggerNonUserCode()]
			get { return _lblKey; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				PaintEventHandler value_Paint = this.lblKey_Paint;
				EventHandler value_Click = this.lblKey_Click;
				if (_lblKey != null) {
					_lblKey.Paint -= value_Paint;
					_lblKey.Click -= value_Click;
				}
				_lblKey = value;
				if (_lblKey != null) {
					_lblKey.Paint += value_Paint;
					_lblKey.Click += value_Click;
				}
			}
		}
		private Label _lblKey;
		internal virtual Label lblName {
			[DebuggerNonUserCode()]
			get { return _lblName; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _lblName = value; }
		}
		private Label _lblName;
		internal virtual Button btnRemoveKey {
			[DebuggerNonUserCode()]
			get { return _btnRemoveKey; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				EventHandler value_Click = this.btnRemoveKey_Click;
				if (_btnRemoveKey != null) {
					_btnRemoveKey.Click -= value_Click;
				}
				_btnRemoveKey = value;
				if (_btnRemoveKey != null) {
					_btnRemoveKey.Click += value_Click;
				}
			}
		}
		private Button _btnRemoveKey;
		internal virtual ToolTip ttText {
			[DebuggerNonUserCode()]
			get { return _ttText; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _ttText = value; }
		}
		private ToolTip _ttText;
		internal virtual TextBox txtKey {
			[DebuggerNonUserCode()]
			get { return _txtKey; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				KeyEventHandler value_KeyDown = this.txtKey_KeyDown;
				EventHandler value_Enter = this.txtKey_Enter;
				EventHandler value_Leave = this.txtKey_Leave;
				if (_txtKey != null) {
					_txtKey.KeyDown -= value_KeyDown;
					_txtKey.Enter -= value_Enter;
					_txtKey.Leave -= value_Leave;
				}
				_txtKey = value;
				if (_txtKey != null) {
					_txtKey.KeyDown += value_KeyDown;
					_txtKey.Enter += value_Enter;
					_txtKey.Leave += value_Leave;
				}
			}
		}
		private TextBox _txtKey;
	}
}
