using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace GALRARIX.PenaltyComponents
{
[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
internal partial class PenaltyListControlItemMoreActionsControl : System.Windows.Forms.UserControl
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
    private System.Windows.Forms.Button _btnStopPenalty;

    internal virtual System.Windows.Forms.Button btnStopPenalty
    {
        get { return _btnStopPenalty; }
        set
        {
            if (_btnStopPenalty != null)
            {
                _btnStopPenalty.Click -= btnStopPenalty_Click;
            }

            _btnStopPenalty = value;
            if (_btnStopPenalty != null)
            {
                _btnStopPenalty.Click += btnStopPenalty_Click;
            }
        }
    }

    private System.Windows.Forms.Button _btnStartPenalty;

    internal virtual System.Windows.Forms.Button btnStartPenalty
    {
        get { return _btnStartPenalty; }
        set
        {
            if (_btnStartPenalty != null)
            {
                _btnStartPenalty.Click -= btnStartPenalty_Click;
            }

            _btnStartPenalty = value;
            if (_btnStartPenalty != null)
            {
                _btnStartPenalty.Click += btnStartPenalty_Click;
            }
        }
    }

    private System.Windows.Forms.FlowLayoutPanel _flpMain;

    internal virtual System.Windows.Forms.FlowLayoutPanel flpMain
    {
        get { return _flpMain; }
        set
        {
            _flpMain = value;
        }
    }

    private System.Windows.Forms.ToolTip _ttToolTip;

    internal virtual System.Windows.Forms.ToolTip ttToolTip
    {
        get { return _ttToolTip; }
        set
        {
            _ttToolTip = value;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            this.btnStartPenalty = new System.Windows.Forms.Button();
            this.btnStopPenalty = new System.Windows.Forms.Button();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartPenalty
            // 
            this.btnStartPenalty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStartPenalty.Location = new System.Drawing.Point(0, 0);
            this.btnStartPenalty.Margin = new System.Windows.Forms.Padding(0);
            this.btnStartPenalty.Name = "btnStartPenalty";
            this.btnStartPenalty.Size = new System.Drawing.Size(32, 32);
            this.btnStartPenalty.TabIndex = 0;            
            this.ttToolTip.SetToolTip(this.btnStartPenalty, "Start Penalty");
            this.btnStartPenalty.UseVisualStyleBackColor = true;
            // 
            // btnStopPenalty
            // 
            this.btnStopPenalty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStopPenalty.Location = new System.Drawing.Point(32, 0);
            this.btnStopPenalty.Margin = new System.Windows.Forms.Padding(0);
            this.btnStopPenalty.Name = "btnStopPenalty";
            this.btnStopPenalty.Size = new System.Drawing.Size(32, 32);
            this.btnStopPenalty.TabIndex = 1;
            this.ttToolTip.SetToolTip(this.btnStopPenalty, "Stop Penalty");
            this.btnStopPenalty.UseVisualStyleBackColor = true;
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.Controls.Add(this.btnStartPenalty);
            this.flpMain.Controls.Add(this.btnStopPenalty);
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(64, 32);
            this.flpMain.TabIndex = 0;
            // 
            // PenaltyListControlItemMoreActionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flpMain);
            this.Name = "PenaltyListControlItemMoreActionsControl";
            this.Size = new System.Drawing.Size(64, 32);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

	}
}
}
