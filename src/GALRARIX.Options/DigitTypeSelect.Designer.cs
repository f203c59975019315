using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.LED;

namespace GALRARIX.Options
{
	[DesignerGenerated()]
	[Designer(typeof(General.NonResizeableDesigner))]
	partial class DigitTypeSelect : UserControl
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
			this.lblName = new Label();
			this.cboSetting = new ComboBox();
			this.ledPreview = new LED.LEDNumber();
			this.SuspendLayout();
			//
			//lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblName.Location = new Point(3, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(67, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Digit style:";
			//
			//cboSetting
			//
			this.cboSetting.DisplayMember = "Name";
			this.cboSetting.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSetting.FormattingEnabled = true;
			this.cboSetting.Location = new Point(6, 19);
			this.cboSetting.Name = "cboSetting";
			this.cboSetting.Size = new Size(125, 21);
			this.cboSetting.TabIndex = 1;
			this.cboSetting.ValueMember = "DigitType";
			//
			//ledPreview
			//
			this.ledPreview.BackColor = Color.Black;
			this.ledPreview.DigitType = LED.LEDTypeEnum.Segments;
			this.ledPreview.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.ledPreview.FontSize = 45;
			this.ledPreview.ForeColor = Color.FromArgb(Conversions.ToInteger(Conversions.ToInteger(Conversions.ToInteger(255))), Conversions.ToInteger(Conversions.ToInteger(Conversions.ToInteger(128))), Conversions.ToInteger(Conversions.ToInteger(Conversions.ToInteger(0))));
			this.ledPreview.Location = new Point(137, 0);
			this.ledPreview.MaxValue = (long)9;
			this.ledPreview.Name = "ledPreview";
			this.ledPreview.PaddingHoriz = 5;
			this.ledPreview.PaddingVertical = 5;
			this.ledPreview.Size = new Size(35, 55);
			this.ledPreview.Spacing = 10;
			this.ledPreview.TabIndex = 2;
			this.ledPreview.TabStop = false;
			this.ledPreview.Text = "8";
			//
			//DigitTypeSelect
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.ledPreview);
			this.Controls.Add(this.cboSetting);
			this.Controls.Add(this.lblName);
			this.Name = "DigitTypeSelect";
			this.Size = new Size(200, 68);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual Label lblName {
			[DebuggerNonUserCode()]
			get { return _lblName; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _lblName = value; }
		}
		private Label _lblName;
		internal virtual ComboBox cboSetting {
			[DebuggerNonUserCode()]
			get { return _cboSetting; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				EventHandler value_SelectedIndexChanged = this.cboSetting_SelectedIndexChanged;
				if (_cboSetting != null) {
					_cboSetting.SelectedIndexChanged -= value_SelectedIndexChanged;
				}
				_cboSetting = value;
				if (_cboSetting != null) {
					_cboSetting.SelectedIndexChanged += value_SelectedIndexChanged;
				}
			}
		}
		private ComboBox _cboSetting;
		internal virtual LEDNumber ledPreview {
			[DebuggerNonUserCode()]
			get { return _ledPreview; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _ledPreview = value; }
		}
		private LEDNumber _ledPreview;
	}
}
