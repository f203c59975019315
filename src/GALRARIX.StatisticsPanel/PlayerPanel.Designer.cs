using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Common;
using GALRARIX.LED;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace GALRARIX.StatisticsPanel
{
	[DesignerGenerated()]
	partial class PlayerPanel : UserControl
	{
		// UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}
			finally
			{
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
            tlpFields = new TableLayoutPanel();
            lednPoints = new LEDNumber();
            lednFouls = new LEDNumber();
            lblPlayerName = new Label();
            lednPlayerNumber = new LEDNumber();
            tlpFields.SuspendLayout();
            SuspendLayout();
            // 
            // tlpFields
            // 
            tlpFields.Anchor = AnchorStyles.None;
            tlpFields.AutoSize = true;
            tlpFields.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpFields.ColumnCount = 4;
            tlpFields.ColumnStyles.Add(new ColumnStyle());
            tlpFields.ColumnStyles.Add(new ColumnStyle());
            tlpFields.ColumnStyles.Add(new ColumnStyle());
            tlpFields.ColumnStyles.Add(new ColumnStyle());
            tlpFields.Controls.Add(lednPoints, 3, 0);
            tlpFields.Controls.Add(lednFouls, 2, 0);
            tlpFields.Controls.Add(lblPlayerName, 0, 0);
            tlpFields.Controls.Add(lednPlayerNumber, 1, 0);
            tlpFields.Location = new Point(25, 10);
            tlpFields.Margin = new Padding(0);
            tlpFields.Name = "tlpFields";
            tlpFields.RowCount = 1;
            tlpFields.RowStyles.Add(new RowStyle());
            tlpFields.Size = new Size(345, 70);
            tlpFields.TabIndex = 0;
            // 
            // lednPoints
            // 
            lednPoints.Anchor = AnchorStyles.Left;
            lednPoints.BackColor = Color.Black;
            lednPoints.DigitType = LEDTypeEnum.Segments;
            lednPoints.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lednPoints.FontSize = 50;
            lednPoints.ForeColor = Color.FromArgb(255, 128, 0);
            lednPoints.Location = new Point(262, 3);
            lednPoints.MaxValue = 99L;
            lednPoints.Name = "lednPoints";
            lednPoints.PaddingHoriz = 7;
            lednPoints.PaddingVertical = 7;
            lednPoints.Size = new Size(80, 64);
            lednPoints.Spacing = 10;
            lednPoints.TabIndex = 3;
            lednPoints.TabStop = false;
            lednPoints.Text = "84";
            // 
            // lednFouls
            // 
            lednFouls.Anchor = AnchorStyles.Left;
            lednFouls.BackColor = Color.Black;
            lednFouls.DigitType = LEDTypeEnum.Segments;
            lednFouls.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lednFouls.FontSize = 50;
            lednFouls.ForeColor = Color.FromArgb(255, 128, 0);
            lednFouls.Location = new Point(214, 3);
            lednFouls.MaxValue = 9L;
            lednFouls.Name = "lednFouls";
            lednFouls.PaddingHoriz = 7;
            lednFouls.PaddingVertical = 7;
            lednFouls.Size = new Size(42, 64);
            lednFouls.Spacing = 10;
            lednFouls.TabIndex = 2;
            lednFouls.TabStop = false;
            lednFouls.Text = "8";
            // 
            // lblPlayerName
            // 
            lblPlayerName.Anchor = AnchorStyles.Left;
            lblPlayerName.BackColor = Color.Black;
            lblPlayerName.Font = new Font("Arial", 24f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblPlayerName.ForeColor = Color.White;
            lblPlayerName.Location = new Point(3, 8);
            lblPlayerName.Name = "lblPlayerName";
            lblPlayerName.Size = new Size(119, 54);
            lblPlayerName.TabIndex = 0;
            lblPlayerName.Text = "Name";
            lblPlayerName.TextAlign = ContentAlignment.MiddleLeft;
            lblPlayerName.UseMnemonic = false;
            // 
            // lednPlayerNumber
            // 
            lednPlayerNumber.Anchor = AnchorStyles.Left;
            lednPlayerNumber.BackColor = Color.Black;
            lednPlayerNumber.DigitType = LEDTypeEnum.Segments;
            lednPlayerNumber.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lednPlayerNumber.FontSize = 50;
            lednPlayerNumber.ForeColor = Color.FromArgb(255, 128, 0);
            lednPlayerNumber.Location = new Point(128, 3);
            lednPlayerNumber.MaxValue = 99L;
            lednPlayerNumber.Name = "lednPlayerNumber";
            lednPlayerNumber.PaddingHoriz = 7;
            lednPlayerNumber.PaddingVertical = 7;
            lednPlayerNumber.Size = new Size(80, 64);
            lednPlayerNumber.Spacing = 10;
            lednPlayerNumber.TabIndex = 1;
            lednPlayerNumber.TabStop = false;
            lednPlayerNumber.Text = "84";
            // 
            // PlayerPanel
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tlpFields);
            DoubleBuffered = true;
            Margin = new Padding(0);
            Name = "PlayerPanel";
            Size = new Size(428, 101);
            tlpFields.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
		}

		internal virtual TableLayoutPanel tlpFields { get; [MethodImpl(MethodImplOptions.Synchronized)]
			set; }
		internal virtual Label lblPlayerName { get; [MethodImpl(MethodImplOptions.Synchronized)]
			set; }
		internal virtual LEDNumber lednPlayerNumber { get; [MethodImpl(MethodImplOptions.Synchronized)]
			set; }
		internal virtual LEDNumber lednPoints { get; [MethodImpl(MethodImplOptions.Synchronized)]
			set; }
		internal virtual LEDNumber lednFouls { get; [MethodImpl(MethodImplOptions.Synchronized)]
			set; }
	}
}
