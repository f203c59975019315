using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.OptionsModularUI
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class DelimiterSelect: UserControl
	{
		private System.ComponentModel.IContainer components;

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
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bsCommon = new System.Windows.Forms.BindingSource(this.components);
			this.lblCodesRemoveHidden = new System.Windows.Forms.LinkLabel();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblDelimiter = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.ttTooltip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bsCommon)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			//
			//lblCodesRemoveHidden
			//
			this.lblCodesRemoveHidden.AutoSize = true;
			this.lblCodesRemoveHidden.ForeColor = System.Drawing.Color.Transparent;
			this.lblCodesRemoveHidden.LinkArea = new System.Windows.Forms.LinkArea(0, 6);
			this.lblCodesRemoveHidden.Location = new System.Drawing.Point(-100, -100);
			this.lblCodesRemoveHidden.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblCodesRemoveHidden.Name = "lblCodesRemoveHidden";
			this.lblCodesRemoveHidden.Size = new System.Drawing.Size(47, 13);
			this.lblCodesRemoveHidden.TabIndex = 10;
			this.lblCodesRemoveHidden.TabStop = true;
			this.lblCodesRemoveHidden.Text = "Remove";
			this.lblCodesRemoveHidden.Visible = false;
			//
			//tlpMain
			//
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 2;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.Controls.Add(this.lblDelimiter, 0, 0);
			this.tlpMain.Controls.Add(this.btnEdit, 1, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 1;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(84, 23);
			this.tlpMain.TabIndex = 11;
			//
			//lblDelimiter
			//
			this.lblDelimiter.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDelimiter.AutoSize = true;
			this.lblDelimiter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDelimiter.Location = new System.Drawing.Point(0, 1);
			this.lblDelimiter.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblDelimiter.Name = "lblDelimiter";
			this.lblDelimiter.Padding = new System.Windows.Forms.Padding(3);
			this.lblDelimiter.Size = new System.Drawing.Size(55, 21);
			this.lblDelimiter.TabIndex = 0;
			this.lblDelimiter.Text = "Delimiter";
			this.lblDelimiter.UseMnemonic = false;
			this.lblDelimiter.UseCompatibleTextRendering = true;
			//
			//btnEdit
			//
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnEdit.Image = global::GALRARIX.OptionsModularUI.My.Resources.Resources.PencilAngled_16xLG;
			this.btnEdit.Location = new System.Drawing.Point(61, 0);
			this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(23, 23);
			this.btnEdit.TabIndex = 1;
			this.ttTooltip.SetToolTip(this.btnEdit, "Change");
			this.btnEdit.UseVisualStyleBackColor = true;
			//
			//DelimiterSelect
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tlpMain);
			this.Controls.Add(this.lblCodesRemoveHidden);
			this.Name = "DelimiterSelect";
			this.Size = new System.Drawing.Size(84, 23);
			((System.ComponentModel.ISupportInitialize)(this.bsCommon)).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private BindingSource _bsCommon;

		internal virtual BindingSource bsCommon
		{
			get
			{
				return _bsCommon;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_bsCommon = value;
			}
		}
		private LinkLabel _lblCodesRemoveHidden;

		internal virtual LinkLabel lblCodesRemoveHidden
		{
			get
			{
				return _lblCodesRemoveHidden;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblCodesRemoveHidden = value;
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
		private Label _lblDelimiter;

		internal virtual Label lblDelimiter
		{
			get
			{
				return _lblDelimiter;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDelimiter = value;
			}
		}
		private Button _btnEdit;

		internal virtual Button btnEdit
		{
			get
			{
				return _btnEdit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = this.btnEdit_Click;
				if (_btnEdit != null)
				{
					_btnEdit.Click -= obj;
				}

				_btnEdit = value;
				if (_btnEdit != null)
				{
					_btnEdit.Click += obj;
				}
			}
		}
		private ToolTip _ttTooltip;

		internal virtual ToolTip ttTooltip
		{
			get
			{
				return _ttTooltip;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ttTooltip = value;
			}
		}
	}
}
