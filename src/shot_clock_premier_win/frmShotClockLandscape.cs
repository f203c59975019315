/*
 * Builds a borderless 960x540 landscape display form with two segment-style LED time readouts, a
 * larger one on the right and a smaller one at lower left, a centered caption label beneath the
 * smaller readout, and a thick red rectangle border drawn through a shape container.
 * InitializeComponent creates and positions every control between SuspendLayout and ResumeLayout.
 * The wrapper properties expose the backing fields.
 */
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GALRARIX.Scoreboard;
using GALRARIX.LED;
using Microsoft.VisualBasic.PowerPacks;


namespace Shot_Clock_Standard
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	class frmShotClockLandscape : GALRARIX.Scoreboard.BaseScoreboardForm
	{
	private System.ComponentModel.IContainer components;
	[AccessedThroughProperty("ledtMainClock")]
	private GALRARIX.LED.LEDTime _ledtMainClock;
	[AccessedThroughProperty("ledtShotClock")]
	private GALRARIX.LED.LEDTime _ledtShotClock;
	[AccessedThroughProperty("lblCreatedBy")]
	private System.Windows.Forms.Label _lblCreatedBy;
	[AccessedThroughProperty("shpShotClockBorder")]
	private Microsoft.VisualBasic.PowerPacks.RectangleShape _shpShotClockBorder;
	[AccessedThroughProperty("ShapeContainer1")]
	private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;

	public frmShotClockLandscape()
	{
		// All child controls and their backing fields are created here, so the wrapper properties
		// return null until this call has run.
		InitializeComponent();
	}

//Form overrides dispose to clean up the component list.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		}
		finally {
			// Running this in finally means the base form is still disposed even if disposing the
			// component container throws.
			base.Dispose(disposing);
		}
	}
//NOTE: The following procedure is required by the Windows Form Designer
//It can be modified using the Windows Form Designer.  
//Do not modify it using the code editor.
[System.Diagnostics.DebuggerStepThrough()]
private void InitializeComponent()
{
    this.ledtMainClock = new GALRARIX.LED.LEDTime();
    this.ledtShotClock = new GALRARIX.LED.LEDTime();
    this.lblCreatedBy = new System.Windows.Forms.Label();
    this.shpShotClockBorder = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
    this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
    this.SuspendLayout();
    //
    //ledtMainClock
    //
    this.ledtMainClock.BackColor = System.Drawing.Color.Black;
    this.ledtMainClock.DigitType = GALRARIX.LED.LEDTypeEnum.Segments;
    this.ledtMainClock.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.ledtMainClock.FontSize = 125;
    this.ledtMainClock.ForeColor = System.Drawing.Color.Red;
    this.ledtMainClock.Location = new System.Drawing.Point(25, 102);
    this.ledtMainClock.Name = "ledtMainClock";
    this.ledtMainClock.PaddingHoriz = 10;
    this.ledtMainClock.PaddingSeparator = 15;
    this.ledtMainClock.PaddingVertical = 10;
    this.ledtMainClock.Parts = new long[] {99, 99};
    this.ledtMainClock.SeparatorColor = System.Drawing.Color.White;
    this.ledtMainClock.ShowSeparators = true;
    this.ledtMainClock.Size = new System.Drawing.Size(384, 145);
    this.ledtMainClock.Spacing = 22;
    this.ledtMainClock.TabIndex = 741;
    this.ledtMainClock.Text = "23:45";
    this.ledtMainClock.TextMode = GALRARIX.LED.LEDTime.TextModeEnum.Interpreted;
    //
    //ledtShotClock
    //
    this.ledtShotClock.BackColor = System.Drawing.Color.Black;
    this.ledtShotClock.DigitType = GALRARIX.LED.LEDTypeEnum.Segments;
    this.ledtShotClock.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.ledtShotClock.FontSize = 253;
    this.ledtShotClock.ForeColor = System.Drawing.Color.Red;
    this.ledtShotClock.Location = new System.Drawing.Point(425, 25);
    this.ledtShotClock.Name = "ledtShotClock";
    this.ledtShotClock.PaddingHoriz = 23;
    this.ledtShotClock.PaddingSeparator = 15;
    this.ledtShotClock.PaddingVertical = 23;
    this.ledtShotClock.Parts = new long[] {9, 9};
    this.ledtShotClock.SeparatorColor = System.Drawing.Color.White;
    this.ledtShotClock.ShowSeparators = true;
    this.ledtShotClock.Size = new System.Drawing.Size(386, 299);
    this.ledtShotClock.Spacing = 6;
    this.ledtShotClock.TabIndex = 740;
    this.ledtShotClock.Text = "3 5";
    this.ledtShotClock.TextMode = GALRARIX.LED.LEDTime.TextModeEnum.Raw;
    //
    //lblCreatedBy
    //
    this.lblCreatedBy.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
    this.lblCreatedBy.ForeColor = System.Drawing.Color.Black;
    this.lblCreatedBy.Location = new System.Drawing.Point(27, 255);
    this.lblCreatedBy.Name = "lblCreatedBy";
    this.lblCreatedBy.Size = new System.Drawing.Size(384, 19);
    this.lblCreatedBy.TabIndex = 739;
    this.lblCreatedBy.Text = "www.vendor-site.example";
    this.lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.lblCreatedBy.UseMnemonic = false;
    //
    //shpShotClockBorder
    //
    this.shpShotClockBorder.BorderColor = System.Drawing.Color.Red;
    this.shpShotClockBorder.BorderWidth = 12;
    this.shpShotClockBorder.FillColor = System.Drawing.Color.Transparent;
    this.shpShotClockBorder.Location = new System.Drawing.Point(12, 11);
    this.shpShotClockBorder.Name = "shpShotClockBorder";
    this.shpShotClockBorder.SelectionColor = System.Drawing.Color.Transparent;
    this.shpShotClockBorder.Size = new System.Drawing.Size(811, 328);
    //
    //ShapeContainer1
    //
    this.ShapeContainer1.Location = new System.Drawing.Point(0, 0);
    this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
    this.ShapeContainer1.Name = "ShapeContainer1";
    this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {this.shpShotClockBorder});
    this.ShapeContainer1.Size = new System.Drawing.Size(960, 540);
    this.ShapeContainer1.TabIndex = 742;
    this.ShapeContainer1.TabStop = false;
    //
    //frmShotClockLandscape
    //
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
    this.ClientSize = new System.Drawing.Size(960, 540);
    this.Controls.Add(this.ledtMainClock);
    this.Controls.Add(this.ledtShotClock);
    this.Controls.Add(this.lblCreatedBy);
    this.Controls.Add(this.ShapeContainer1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.KeyPreview = true;
    this.Name = "frmShotClockLandscape";
    this.Text = "Control Screen - Basketball Scoreboard Premier";
    this.ResumeLayout(false);
}
	internal virtual GALRARIX.LED.LEDTime ledtMainClock
	{
		get { return _ledtMainClock; }
		// Only the setter locks on the form instance; the getter reads the field without locking.
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { _ledtMainClock = value; }
	}

	internal virtual GALRARIX.LED.LEDTime ledtShotClock
	{
		get { return _ledtShotClock; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { _ledtShotClock = value; }
	}

	internal virtual System.Windows.Forms.Label lblCreatedBy
	{
		get { return _lblCreatedBy; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { _lblCreatedBy = value; }
	}

	internal virtual Microsoft.VisualBasic.PowerPacks.RectangleShape shpShotClockBorder
	{
		get { return _shpShotClockBorder; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { _shpShotClockBorder = value; }
	}

	/// <summary>
	/// The container fills the whole 960x540 client area and holds only the border rectangle.
	/// </summary>
	internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1
	{
		get { return _ShapeContainer1; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { _ShapeContainer1 = value; }
	}
}
}
