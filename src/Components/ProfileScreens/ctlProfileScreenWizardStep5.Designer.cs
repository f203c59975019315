using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.Options;
using GALRARIX.Scoreboard;

namespace GALRARIX.NetworkScoreboard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class ctlProfileScreenWizardStep5 : ctlProfileScreenWizardStep
	{

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private IContainer components;

		private Label _lblInteractiveHeading;
		private PanelStack _psMain;
		private PanelStackPanel _pspInteractive;
		private PanelStackPanel _pspDisplay;
		private PanelStackPanel _pspDesktop;
		private Label _lblInteractiveMessage;
		private TableLayoutPanel _tlpInteractive;
		private Panel _pnlInteractive;
		private Panel _pnlDesktop;
		private TableLayoutPanel _tlpDesktop;
		private Label _lblDesktopMessage;
		private Label _lblDesktopHeading;
		private Panel _pnlDesktopSettings;
		private Label _lblDesktopHeight;
		private Label _lblDesktopWidth;
		private Label _lblDesktopY;
		private Label _lblDesktopX;
		private Panel _pnlDisplay;
		private TableLayoutPanel _tlpDisplay;
		private Label _lblDisplayMessage;
		private Panel _Panel2;
		private Label _lblDisplayHeight;
		private Label _lblDisplayWidth;
		private Label _lblDisplayY;
		private Label _lblDisplayX;
		private Label _lblDisplayHeading;
		private RadioButton _rbDisplayPositioningSpecific;
		private RadioButton _rbDisplayPositioningFullScreen;
		private ComboBox _cboDisplayDisplay;
		private Label _lblDisplayPositioning;
		private Label _lblDisplayDisplay;
		private PanelStackPanel _pspLoading;
		private Label _lblLoading;
		private Button _btnInteractiveReset;
		private NumberSelect _nsDesktopX;
		private NumberSelect _nsDesktopHeight;
		private NumberSelect _nsDesktopWidth;
		private NumberSelect _nsDesktopY;
		private NumberSelect _nsDisplayHeight;
		private NumberSelect _nsDisplayWidth;
		private NumberSelect _nsDisplayY;
		private NumberSelect _nsDisplayX;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblInteractiveHeading = new System.Windows.Forms.Label();
			this.psMain = new GALRARIX.Common.PanelStack();
			this.pspInteractive = new GALRARIX.Common.PanelStackPanel();
			this.pnlInteractive = new System.Windows.Forms.Panel();
			this.tlpInteractive = new System.Windows.Forms.TableLayoutPanel();
			this.lblInteractiveMessage = new System.Windows.Forms.Label();
			this.btnInteractiveReset = new System.Windows.Forms.Button();
			this.pspDisplay = new GALRARIX.Common.PanelStackPanel();
			this.pnlDisplay = new System.Windows.Forms.Panel();
			this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
			this.lblDisplayMessage = new System.Windows.Forms.Label();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.nsDisplayHeight = new GALRARIX.Options.NumberSelect();
			this.nsDisplayWidth = new GALRARIX.Options.NumberSelect();
			this.nsDisplayY = new GALRARIX.Options.NumberSelect();
			this.nsDisplayX = new GALRARIX.Options.NumberSelect();
			this.rbDisplayPositioningSpecific = new System.Windows.Forms.RadioButton();
			this.rbDisplayPositioningFullScreen = new System.Windows.Forms.RadioButton();
			this.cboDisplayDisplay = new System.Windows.Forms.ComboBox();
			this.lblDisplayPositioning = new System.Windows.Forms.Label();
			this.lblDisplayDisplay = new System.Windows.Forms.Label();
			this.lblDisplayHeight = new System.Windows.Forms.Label();
			this.lblDisplayWidth = new System.Windows.Forms.Label();
			this.lblDisplayY = new System.Windows.Forms.Label();
			this.lblDisplayX = new System.Windows.Forms.Label();
			this.lblDisplayHeading = new System.Windows.Forms.Label();
			this.pspDesktop = new GALRARIX.Common.PanelStackPanel();
			this.pnlDesktop = new System.Windows.Forms.Panel();
			this.tlpDesktop = new System.Windows.Forms.TableLayoutPanel();
			this.lblDesktopMessage = new System.Windows.Forms.Label();
			this.pnlDesktopSettings = new System.Windows.Forms.Panel();
			this.nsDesktopHeight = new GALRARIX.Options.NumberSelect();
			this.nsDesktopWidth = new GALRARIX.Options.NumberSelect();
			this.nsDesktopY = new GALRARIX.Options.NumberSelect();
			this.nsDesktopX = new GALRARIX.Options.NumberSelect();
			this.lblDesktopHeight = new System.Windows.Forms.Label();
			this.lblDesktopWidth = new System.Windows.Forms.Label();
			this.lblDesktopY = new System.Windows.Forms.Label();
			this.lblDesktopX = new System.Windows.Forms.Label();
			this.lblDesktopHeading = new System.Windows.Forms.Label();
			this.pspLoading = new GALRARIX.Common.PanelStackPanel();
			this.lblLoading = new System.Windows.Forms.Label();
			this.psMain.SuspendLayout();
			this.pspInteractive.SuspendLayout();
			this.pnlInteractive.SuspendLayout();
			this.tlpInteractive.SuspendLayout();
			this.pspDisplay.SuspendLayout();
			this.pnlDisplay.SuspendLayout();
			this.tlpDisplay.SuspendLayout();
			this.Panel2.SuspendLayout();
			(this.nsDisplayHeight as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDisplayWidth as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDisplayY as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDisplayX as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pspDesktop.SuspendLayout();
			this.pnlDesktop.SuspendLayout();
			this.tlpDesktop.SuspendLayout();
			this.pnlDesktopSettings.SuspendLayout();
			(this.nsDesktopHeight as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDesktopWidth as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDesktopY as System.ComponentModel.ISupportInitialize).BeginInit();
			(this.nsDesktopX as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pspLoading.SuspendLayout();
			this.SuspendLayout();
			//
			//lblInteractiveHeading
			//
			this.lblInteractiveHeading.AutoSize = true;
			this.lblInteractiveHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblInteractiveHeading.Location = new System.Drawing.Point(0, 0);
			this.lblInteractiveHeading.Name = "lblInteractiveHeading";
			this.lblInteractiveHeading.Size = new System.Drawing.Size(245, 13);
			this.lblInteractiveHeading.TabIndex = 0;
			this.lblInteractiveHeading.Text = "Interactive - Size and position the screen:";
			//
			//psMain
			//
			this.psMain.Controls.Add(this.pspInteractive);
			this.psMain.Controls.Add(this.pspDisplay);
			this.psMain.Controls.Add(this.pspDesktop);
			this.psMain.Controls.Add(this.pspLoading);
			this.psMain.CurrentPanel = this.pspDisplay;
			this.psMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.psMain.Location = new System.Drawing.Point(0, 0);
			this.psMain.Name = "psMain";
			this.psMain.Panels = new GALRARIX.Common.PanelStackPanel[] {
				this.pspInteractive,
				this.pspDisplay,
				this.pspDesktop,
				this.pspLoading
			};
			this.psMain.Size = new System.Drawing.Size(643, 230);
			this.psMain.TabIndex = 4;
			//
			//pspInteractive
			//
			this.pspInteractive.Controls.Add(this.pnlInteractive);
			this.pspInteractive.Controls.Add(this.lblInteractiveHeading);
			this.pspInteractive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pspInteractive.DoubleBuffered = false;
			this.pspInteractive.Location = new System.Drawing.Point(0, 0);
			this.pspInteractive.Name = "pspInteractive";
			this.pspInteractive.Size = new System.Drawing.Size(643, 230);
			this.pspInteractive.TabIndex = 0;
			//
			//pnlInteractive
			//
			this.pnlInteractive.BackColor = System.Drawing.SystemColors.Window;
			this.pnlInteractive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlInteractive.Controls.Add(this.tlpInteractive);
			this.pnlInteractive.Location = new System.Drawing.Point(0, 16);
			this.pnlInteractive.Name = "pnlInteractive";
			this.pnlInteractive.Size = new System.Drawing.Size(643, 214);
			this.pnlInteractive.TabIndex = 4;
			//
			//tlpInteractive
			//
			this.tlpInteractive.BackColor = System.Drawing.SystemColors.Window;
			this.tlpInteractive.ColumnCount = 1;
			this.tlpInteractive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpInteractive.Controls.Add(this.lblInteractiveMessage, 0, 0);
			this.tlpInteractive.Controls.Add(this.btnInteractiveReset, 0, 1);
			this.tlpInteractive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpInteractive.Location = new System.Drawing.Point(0, 0);
			this.tlpInteractive.Name = "tlpInteractive";
			this.tlpInteractive.RowCount = 2;
			this.tlpInteractive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlpInteractive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			this.tlpInteractive.Size = new System.Drawing.Size(641, 212);
			this.tlpInteractive.TabIndex = 0;
			//
			//lblInteractiveMessage
			//
			this.lblInteractiveMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInteractiveMessage.AutoSize = true;
			this.lblInteractiveMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblInteractiveMessage.Location = new System.Drawing.Point(105, 61);
			this.lblInteractiveMessage.Name = "lblInteractiveMessage";
			this.lblInteractiveMessage.Size = new System.Drawing.Size(430, 39);
			this.lblInteractiveMessage.TabIndex = 0;
			this.lblInteractiveMessage.Text = "Drag and resize the screen to the desired size and location.\r\n\r\nYou can change to" + " full screen by clicking on the screen and pressing F11.";
			this.lblInteractiveMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//btnInteractiveReset
			//
			this.btnInteractiveReset.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnInteractiveReset.Location = new System.Drawing.Point(242, 175);
			this.btnInteractiveReset.Name = "btnInteractiveReset";
			this.btnInteractiveReset.Size = new System.Drawing.Size(157, 23);
			this.btnInteractiveReset.TabIndex = 1;
			this.btnInteractiveReset.Text = "Reset Screen Size/Position";
			this.btnInteractiveReset.UseVisualStyleBackColor = true;
			//
			//pspDisplay
			//
			this.pspDisplay.Controls.Add(this.pnlDisplay);
			this.pspDisplay.Controls.Add(this.lblDisplayHeading);
			this.pspDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pspDisplay.DoubleBuffered = false;
			this.pspDisplay.Location = new System.Drawing.Point(0, 0);
			this.pspDisplay.Name = "pspDisplay";
			this.pspDisplay.Size = new System.Drawing.Size(643, 230);
			this.pspDisplay.TabIndex = 1;
			//
			//pnlDisplay
			//
			this.pnlDisplay.BackColor = System.Drawing.SystemColors.Window;
			this.pnlDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDisplay.Controls.Add(this.tlpDisplay);
			this.pnlDisplay.Location = new System.Drawing.Point(0, 16);
			this.pnlDisplay.Name = "pnlDisplay";
			this.pnlDisplay.Size = new System.Drawing.Size(643, 214);
			this.pnlDisplay.TabIndex = 8;
			//
			//tlpDisplay
			//
			this.tlpDisplay.BackColor = System.Drawing.SystemColors.Window;
			this.tlpDisplay.ColumnCount = 1;
			this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpDisplay.Controls.Add(this.lblDisplayMessage, 0, 1);
			this.tlpDisplay.Controls.Add(this.Panel2, 0, 0);
			this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDisplay.Location = new System.Drawing.Point(0, 0);
			this.tlpDisplay.Name = "tlpDisplay";
			this.tlpDisplay.RowCount = 2;
			this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			this.tlpDisplay.Size = new System.Drawing.Size(641, 212);
			this.tlpDisplay.TabIndex = 0;
			//
			//lblDisplayMessage
			//
			this.lblDisplayMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDisplayMessage.AutoSize = true;
			this.lblDisplayMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayMessage.Location = new System.Drawing.Point(146, 180);
			this.lblDisplayMessage.Name = "lblDisplayMessage";
			this.lblDisplayMessage.Size = new System.Drawing.Size(349, 13);
			this.lblDisplayMessage.TabIndex = 0;
			this.lblDisplayMessage.Text = "(Note: screen will update as you change the above settings)";
			this.lblDisplayMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Panel2
			//
			this.Panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Panel2.AutoSize = true;
			this.Panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Panel2.Controls.Add(this.nsDisplayHeight);
			this.Panel2.Controls.Add(this.nsDisplayWidth);
			this.Panel2.Controls.Add(this.nsDisplayY);
			this.Panel2.Controls.Add(this.nsDisplayX);
			this.Panel2.Controls.Add(this.rbDisplayPositioningSpecific);
			this.Panel2.Controls.Add(this.rbDisplayPositioningFullScreen);
			this.Panel2.Controls.Add(this.cboDisplayDisplay);
			this.Panel2.Controls.Add(this.lblDisplayPositioning);
			this.Panel2.Controls.Add(this.lblDisplayDisplay);
			this.Panel2.Controls.Add(this.lblDisplayHeight);
			this.Panel2.Controls.Add(this.lblDisplayWidth);
			this.Panel2.Controls.Add(this.lblDisplayY);
			this.Panel2.Controls.Add(this.lblDisplayX);
			this.Panel2.Location = new System.Drawing.Point(139, 16);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(363, 129);
			this.Panel2.TabIndex = 1;
			//
			//nsDisplayHeight
			//
			this.nsDisplayHeight.AutoSize = true;
			this.nsDisplayHeight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDisplayHeight.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDisplayHeight.BoxWidth = 40;
			this.nsDisplayHeight.ButtonWidth = 20;
			this.nsDisplayHeight.ButtonWidthAutoSize = true;
			this.nsDisplayHeight.CanClear = false;
			this.nsDisplayHeight.DecimalPlaces = 0;
			this.nsDisplayHeight.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDisplayHeight.InterceptArrowKeys = true;
			this.nsDisplayHeight.IsEmpty = false;
			this.nsDisplayHeight.Location = new System.Drawing.Point(283, 109);
			this.nsDisplayHeight.Margin = new System.Windows.Forms.Padding(0);
			this.nsDisplayHeight.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayHeight.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDisplayHeight.Name = "nsDisplayHeight";
			this.nsDisplayHeight.ReadOnly = false;
			this.nsDisplayHeight.ShowClearButton = false;
			this.nsDisplayHeight.Size = new System.Drawing.Size(80, 20);
			this.nsDisplayHeight.TabIndex = 12;
			this.nsDisplayHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDisplayHeight.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayHeight.ValueString = "9999";
			//
			//nsDisplayWidth
			//
			this.nsDisplayWidth.AutoSize = true;
			this.nsDisplayWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDisplayWidth.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDisplayWidth.BoxWidth = 40;
			this.nsDisplayWidth.ButtonWidth = 20;
			this.nsDisplayWidth.ButtonWidthAutoSize = true;
			this.nsDisplayWidth.CanClear = false;
			this.nsDisplayWidth.DecimalPlaces = 0;
			this.nsDisplayWidth.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDisplayWidth.InterceptArrowKeys = true;
			this.nsDisplayWidth.IsEmpty = false;
			this.nsDisplayWidth.Location = new System.Drawing.Point(283, 83);
			this.nsDisplayWidth.Margin = new System.Windows.Forms.Padding(0);
			this.nsDisplayWidth.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayWidth.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDisplayWidth.Name = "nsDisplayWidth";
			this.nsDisplayWidth.ReadOnly = false;
			this.nsDisplayWidth.ShowClearButton = false;
			this.nsDisplayWidth.Size = new System.Drawing.Size(80, 20);
			this.nsDisplayWidth.TabIndex = 10;
			this.nsDisplayWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDisplayWidth.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayWidth.ValueString = "9999";
			//
			//nsDisplayY
			//
			this.nsDisplayY.AutoSize = true;
			this.nsDisplayY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDisplayY.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDisplayY.BoxWidth = 40;
			this.nsDisplayY.ButtonWidth = 20;
			this.nsDisplayY.ButtonWidthAutoSize = true;
			this.nsDisplayY.CanClear = false;
			this.nsDisplayY.DecimalPlaces = 0;
			this.nsDisplayY.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDisplayY.InterceptArrowKeys = true;
			this.nsDisplayY.IsEmpty = false;
			this.nsDisplayY.Location = new System.Drawing.Point(123, 109);
			this.nsDisplayY.Margin = new System.Windows.Forms.Padding(0);
			this.nsDisplayY.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayY.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDisplayY.Name = "nsDisplayY";
			this.nsDisplayY.ReadOnly = false;
			this.nsDisplayY.ShowClearButton = false;
			this.nsDisplayY.Size = new System.Drawing.Size(80, 20);
			this.nsDisplayY.TabIndex = 8;
			this.nsDisplayY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDisplayY.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayY.ValueString = "9999";
			//
			//nsDisplayX
			//
			this.nsDisplayX.AutoSize = true;
			this.nsDisplayX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDisplayX.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDisplayX.BoxWidth = 40;
			this.nsDisplayX.ButtonWidth = 20;
			this.nsDisplayX.ButtonWidthAutoSize = true;
			this.nsDisplayX.CanClear = false;
			this.nsDisplayX.DecimalPlaces = 0;
			this.nsDisplayX.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDisplayX.InterceptArrowKeys = true;
			this.nsDisplayX.IsEmpty = false;
			this.nsDisplayX.Location = new System.Drawing.Point(123, 83);
			this.nsDisplayX.Margin = new System.Windows.Forms.Padding(0);
			this.nsDisplayX.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayX.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDisplayX.Name = "nsDisplayX";
			this.nsDisplayX.ReadOnly = false;
			this.nsDisplayX.ShowClearButton = false;
			this.nsDisplayX.Size = new System.Drawing.Size(80, 20);
			this.nsDisplayX.TabIndex = 6;
			this.nsDisplayX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDisplayX.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDisplayX.ValueString = "9999";
			//
			//rbDisplayPositioningSpecific
			//
			this.rbDisplayPositioningSpecific.AutoSize = true;
			this.rbDisplayPositioningSpecific.Location = new System.Drawing.Point(80, 58);
			this.rbDisplayPositioningSpecific.Name = "rbDisplayPositioningSpecific";
			this.rbDisplayPositioningSpecific.Size = new System.Drawing.Size(147, 17);
			this.rbDisplayPositioningSpecific.TabIndex = 4;
			this.rbDisplayPositioningSpecific.Text = "Specific size and position:";
			this.rbDisplayPositioningSpecific.UseVisualStyleBackColor = true;
			//
			//rbDisplayPositioningFullScreen
			//
			this.rbDisplayPositioningFullScreen.AutoSize = true;
			this.rbDisplayPositioningFullScreen.Checked = true;
			this.rbDisplayPositioningFullScreen.Location = new System.Drawing.Point(80, 35);
			this.rbDisplayPositioningFullScreen.Name = "rbDisplayPositioningFullScreen";
			this.rbDisplayPositioningFullScreen.Size = new System.Drawing.Size(76, 17);
			this.rbDisplayPositioningFullScreen.TabIndex = 3;
			this.rbDisplayPositioningFullScreen.TabStop = true;
			this.rbDisplayPositioningFullScreen.Text = "Full screen";
			this.rbDisplayPositioningFullScreen.UseVisualStyleBackColor = true;
			//
			//cboDisplayDisplay
			//
			this.cboDisplayDisplay.DisplayMember = "Name";
			this.cboDisplayDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDisplayDisplay.FormattingEnabled = true;
			this.cboDisplayDisplay.Location = new System.Drawing.Point(80, 0);
			this.cboDisplayDisplay.Margin = new System.Windows.Forms.Padding(0);
			this.cboDisplayDisplay.Name = "cboDisplayDisplay";
			this.cboDisplayDisplay.Size = new System.Drawing.Size(283, 21);
			this.cboDisplayDisplay.TabIndex = 1;
			//
			//lblDisplayPositioning
			//
			this.lblDisplayPositioning.AutoSize = true;
			this.lblDisplayPositioning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayPositioning.Location = new System.Drawing.Point(0, 35);
			this.lblDisplayPositioning.Name = "lblDisplayPositioning";
			this.lblDisplayPositioning.Size = new System.Drawing.Size(73, 13);
			this.lblDisplayPositioning.TabIndex = 2;
			this.lblDisplayPositioning.Text = "Positioning:";
			//
			//lblDisplayDisplay
			//
			this.lblDisplayDisplay.AutoSize = true;
			this.lblDisplayDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayDisplay.Location = new System.Drawing.Point(0, 3);
			this.lblDisplayDisplay.Name = "lblDisplayDisplay";
			this.lblDisplayDisplay.Size = new System.Drawing.Size(52, 13);
			this.lblDisplayDisplay.TabIndex = 0;
			this.lblDisplayDisplay.Text = "Display:";
			//
			//lblDisplayHeight
			//
			this.lblDisplayHeight.AutoSize = true;
			this.lblDisplayHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayHeight.Location = new System.Drawing.Point(229, 111);
			this.lblDisplayHeight.Name = "lblDisplayHeight";
			this.lblDisplayHeight.Size = new System.Drawing.Size(48, 13);
			this.lblDisplayHeight.TabIndex = 11;
			this.lblDisplayHeight.Text = "Height:";
			//
			//lblDisplayWidth
			//
			this.lblDisplayWidth.AutoSize = true;
			this.lblDisplayWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayWidth.Location = new System.Drawing.Point(229, 85);
			this.lblDisplayWidth.Name = "lblDisplayWidth";
			this.lblDisplayWidth.Size = new System.Drawing.Size(44, 13);
			this.lblDisplayWidth.TabIndex = 9;
			this.lblDisplayWidth.Text = "Width:";
			//
			//lblDisplayY
			//
			this.lblDisplayY.AutoSize = true;
			this.lblDisplayY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayY.Location = new System.Drawing.Point(98, 111);
			this.lblDisplayY.Name = "lblDisplayY";
			this.lblDisplayY.Size = new System.Drawing.Size(19, 13);
			this.lblDisplayY.TabIndex = 7;
			this.lblDisplayY.Text = "Y:";
			//
			//lblDisplayX
			//
			this.lblDisplayX.AutoSize = true;
			this.lblDisplayX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayX.Location = new System.Drawing.Point(98, 85);
			this.lblDisplayX.Name = "lblDisplayX";
			this.lblDisplayX.Size = new System.Drawing.Size(19, 13);
			this.lblDisplayX.TabIndex = 5;
			this.lblDisplayX.Text = "X:";
			//
			//lblDisplayHeading
			//
			this.lblDisplayHeading.AutoSize = true;
			this.lblDisplayHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDisplayHeading.Location = new System.Drawing.Point(0, 0);
			this.lblDisplayHeading.Name = "lblDisplayHeading";
			this.lblDisplayHeading.Size = new System.Drawing.Size(357, 13);
			this.lblDisplayHeading.TabIndex = 0;
			this.lblDisplayHeading.Text = "Specific Display - Choose the size and location of the screen:";
			//
			//pspDesktop
			//
			this.pspDesktop.Controls.Add(this.pnlDesktop);
			this.pspDesktop.Controls.Add(this.lblDesktopHeading);
			this.pspDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pspDesktop.DoubleBuffered = false;
			this.pspDesktop.Location = new System.Drawing.Point(0, 0);
			this.pspDesktop.Name = "pspDesktop";
			this.pspDesktop.Size = new System.Drawing.Size(643, 230);
			this.pspDesktop.TabIndex = 2;
			//
			//pnlDesktop
			//
			this.pnlDesktop.BackColor = System.Drawing.SystemColors.Window;
			this.pnlDesktop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDesktop.Controls.Add(this.tlpDesktop);
			this.pnlDesktop.Location = new System.Drawing.Point(0, 16);
			this.pnlDesktop.Name = "pnlDesktop";
			this.pnlDesktop.Size = new System.Drawing.Size(643, 214);
			this.pnlDesktop.TabIndex = 6;
			//
			//tlpDesktop
			//
			this.tlpDesktop.BackColor = System.Drawing.SystemColors.Window;
			this.tlpDesktop.ColumnCount = 1;
			this.tlpDesktop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpDesktop.Controls.Add(this.lblDesktopMessage, 0, 1);
			this.tlpDesktop.Controls.Add(this.pnlDesktopSettings, 0, 0);
			this.tlpDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDesktop.Location = new System.Drawing.Point(0, 0);
			this.tlpDesktop.Name = "tlpDesktop";
			this.tlpDesktop.RowCount = 2;
			this.tlpDesktop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tlpDesktop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			this.tlpDesktop.Size = new System.Drawing.Size(641, 212);
			this.tlpDesktop.TabIndex = 0;
			//
			//lblDesktopMessage
			//
			this.lblDesktopMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDesktopMessage.AutoSize = true;
			this.lblDesktopMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopMessage.Location = new System.Drawing.Point(146, 180);
			this.lblDesktopMessage.Name = "lblDesktopMessage";
			this.lblDesktopMessage.Size = new System.Drawing.Size(349, 13);
			this.lblDesktopMessage.TabIndex = 1;
			this.lblDesktopMessage.Text = "(Note: screen will update as you change the above settings)";
			this.lblDesktopMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//pnlDesktopSettings
			//
			this.pnlDesktopSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlDesktopSettings.AutoSize = true;
			this.pnlDesktopSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlDesktopSettings.Controls.Add(this.nsDesktopHeight);
			this.pnlDesktopSettings.Controls.Add(this.nsDesktopWidth);
			this.pnlDesktopSettings.Controls.Add(this.nsDesktopY);
			this.pnlDesktopSettings.Controls.Add(this.nsDesktopX);
			this.pnlDesktopSettings.Controls.Add(this.lblDesktopHeight);
			this.pnlDesktopSettings.Controls.Add(this.lblDesktopWidth);
			this.pnlDesktopSettings.Controls.Add(this.lblDesktopY);
			this.pnlDesktopSettings.Controls.Add(this.lblDesktopX);
			this.pnlDesktopSettings.Location = new System.Drawing.Point(188, 58);
			this.pnlDesktopSettings.Name = "pnlDesktopSettings";
			this.pnlDesktopSettings.Size = new System.Drawing.Size(265, 46);
			this.pnlDesktopSettings.TabIndex = 0;
			//
			//nsDesktopHeight
			//
			this.nsDesktopHeight.AutoSize = true;
			this.nsDesktopHeight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDesktopHeight.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDesktopHeight.BoxWidth = 40;
			this.nsDesktopHeight.ButtonWidth = 20;
			this.nsDesktopHeight.ButtonWidthAutoSize = true;
			this.nsDesktopHeight.CanClear = false;
			this.nsDesktopHeight.DecimalPlaces = 0;
			this.nsDesktopHeight.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDesktopHeight.InterceptArrowKeys = true;
			this.nsDesktopHeight.IsEmpty = false;
			this.nsDesktopHeight.Location = new System.Drawing.Point(185, 26);
			this.nsDesktopHeight.Margin = new System.Windows.Forms.Padding(0);
			this.nsDesktopHeight.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopHeight.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDesktopHeight.Name = "nsDesktopHeight";
			this.nsDesktopHeight.ReadOnly = false;
			this.nsDesktopHeight.ShowClearButton = false;
			this.nsDesktopHeight.Size = new System.Drawing.Size(80, 20);
			this.nsDesktopHeight.TabIndex = 7;
			this.nsDesktopHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDesktopHeight.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopHeight.ValueString = "9999";
			//
			//nsDesktopWidth
			//
			this.nsDesktopWidth.AutoSize = true;
			this.nsDesktopWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDesktopWidth.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDesktopWidth.BoxWidth = 40;
			this.nsDesktopWidth.ButtonWidth = 20;
			this.nsDesktopWidth.ButtonWidthAutoSize = true;
			this.nsDesktopWidth.CanClear = false;
			this.nsDesktopWidth.DecimalPlaces = 0;
			this.nsDesktopWidth.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDesktopWidth.InterceptArrowKeys = true;
			this.nsDesktopWidth.IsEmpty = false;
			this.nsDesktopWidth.Location = new System.Drawing.Point(185, 0);
			this.nsDesktopWidth.Margin = new System.Windows.Forms.Padding(0);
			this.nsDesktopWidth.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopWidth.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDesktopWidth.Name = "nsDesktopWidth";
			this.nsDesktopWidth.ReadOnly = false;
			this.nsDesktopWidth.ShowClearButton = false;
			this.nsDesktopWidth.Size = new System.Drawing.Size(80, 20);
			this.nsDesktopWidth.TabIndex = 5;
			this.nsDesktopWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDesktopWidth.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopWidth.ValueString = "9999";
			//
			//nsDesktopY
			//
			this.nsDesktopY.AutoSize = true;
			this.nsDesktopY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDesktopY.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDesktopY.BoxWidth = 40;
			this.nsDesktopY.ButtonWidth = 20;
			this.nsDesktopY.ButtonWidthAutoSize = true;
			this.nsDesktopY.CanClear = false;
			this.nsDesktopY.DecimalPlaces = 0;
			this.nsDesktopY.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDesktopY.InterceptArrowKeys = true;
			this.nsDesktopY.IsEmpty = false;
			this.nsDesktopY.Location = new System.Drawing.Point(25, 26);
			this.nsDesktopY.Margin = new System.Windows.Forms.Padding(0);
			this.nsDesktopY.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopY.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDesktopY.Name = "nsDesktopY";
			this.nsDesktopY.ReadOnly = false;
			this.nsDesktopY.ShowClearButton = false;
			this.nsDesktopY.Size = new System.Drawing.Size(80, 20);
			this.nsDesktopY.TabIndex = 3;
			this.nsDesktopY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDesktopY.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopY.ValueString = "9999";
			//
			//nsDesktopX
			//
			this.nsDesktopX.AutoSize = true;
			this.nsDesktopX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nsDesktopX.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.nsDesktopX.BoxWidth = 40;
			this.nsDesktopX.ButtonWidth = 20;
			this.nsDesktopX.ButtonWidthAutoSize = true;
			this.nsDesktopX.CanClear = false;
			this.nsDesktopX.DecimalPlaces = 0;
			this.nsDesktopX.Increment = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nsDesktopX.InterceptArrowKeys = true;
			this.nsDesktopX.IsEmpty = false;
			this.nsDesktopX.Location = new System.Drawing.Point(25, 0);
			this.nsDesktopX.Margin = new System.Windows.Forms.Padding(0);
			this.nsDesktopX.Maximum = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopX.Minimum = new decimal(new int[] {
				0,
				0,
				0,
				0
			});
			this.nsDesktopX.Name = "nsDesktopX";
			this.nsDesktopX.ReadOnly = false;
			this.nsDesktopX.ShowClearButton = false;
			this.nsDesktopX.Size = new System.Drawing.Size(80, 20);
			this.nsDesktopX.TabIndex = 1;
			this.nsDesktopX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nsDesktopX.Value = new decimal(new int[] {
				9999,
				0,
				0,
				0
			});
			this.nsDesktopX.ValueString = "9999";
			//
			//lblDesktopHeight
			//
			this.lblDesktopHeight.AutoSize = true;
			this.lblDesktopHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopHeight.Location = new System.Drawing.Point(131, 28);
			this.lblDesktopHeight.Name = "lblDesktopHeight";
			this.lblDesktopHeight.Size = new System.Drawing.Size(48, 13);
			this.lblDesktopHeight.TabIndex = 6;
			this.lblDesktopHeight.Text = "Height:";
			//
			//lblDesktopWidth
			//
			this.lblDesktopWidth.AutoSize = true;
			this.lblDesktopWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopWidth.Location = new System.Drawing.Point(131, 2);
			this.lblDesktopWidth.Name = "lblDesktopWidth";
			this.lblDesktopWidth.Size = new System.Drawing.Size(44, 13);
			this.lblDesktopWidth.TabIndex = 4;
			this.lblDesktopWidth.Text = "Width:";
			//
			//lblDesktopY
			//
			this.lblDesktopY.AutoSize = true;
			this.lblDesktopY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopY.Location = new System.Drawing.Point(0, 28);
			this.lblDesktopY.Name = "lblDesktopY";
			this.lblDesktopY.Size = new System.Drawing.Size(19, 13);
			this.lblDesktopY.TabIndex = 2;
			this.lblDesktopY.Text = "Y:";
			//
			//lblDesktopX
			//
			this.lblDesktopX.AutoSize = true;
			this.lblDesktopX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopX.Location = new System.Drawing.Point(0, 2);
			this.lblDesktopX.Name = "lblDesktopX";
			this.lblDesktopX.Size = new System.Drawing.Size(19, 13);
			this.lblDesktopX.TabIndex = 0;
			this.lblDesktopX.Text = "X:";
			//
			//lblDesktopHeading
			//
			this.lblDesktopHeading.AutoSize = true;
			this.lblDesktopHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDesktopHeading.Location = new System.Drawing.Point(0, 0);
			this.lblDesktopHeading.Name = "lblDesktopHeading";
			this.lblDesktopHeading.Size = new System.Drawing.Size(475, 13);
			this.lblDesktopHeading.TabIndex = 0;
			this.lblDesktopHeading.Text = "Entire Desktop - Choose the size and location of the screen on the entire desktop" + ":";
			//
			//pspLoading
			//
			this.pspLoading.Controls.Add(this.lblLoading);
			this.pspLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pspLoading.DoubleBuffered = false;
			this.pspLoading.Location = new System.Drawing.Point(0, 0);
			this.pspLoading.Name = "pspLoading";
			this.pspLoading.Size = new System.Drawing.Size(643, 230);
			this.pspLoading.TabIndex = 3;
			//
			//lblLoading
			//
			this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblLoading.Location = new System.Drawing.Point(0, 0);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(643, 230);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = "Please wait while we connect to the destination...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//ctlProfileScreenWizardStep5
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.Controls.Add(this.psMain);
			this.Name = "ctlProfileScreenWizardStep5";
			this.psMain.ResumeLayout(false);
			this.pspInteractive.ResumeLayout(false);
			this.pspInteractive.PerformLayout();
			this.pnlInteractive.ResumeLayout(false);
			this.tlpInteractive.ResumeLayout(false);
			this.tlpInteractive.PerformLayout();
			this.pspDisplay.ResumeLayout(false);
			this.pspDisplay.PerformLayout();
			this.pnlDisplay.ResumeLayout(false);
			this.tlpDisplay.ResumeLayout(false);
			this.tlpDisplay.PerformLayout();
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			(this.nsDisplayHeight as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDisplayWidth as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDisplayY as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDisplayX as System.ComponentModel.ISupportInitialize).EndInit();
			this.pspDesktop.ResumeLayout(false);
			this.pspDesktop.PerformLayout();
			this.pnlDesktop.ResumeLayout(false);
			this.tlpDesktop.ResumeLayout(false);
			this.tlpDesktop.PerformLayout();
			this.pnlDesktopSettings.ResumeLayout(false);
			this.pnlDesktopSettings.PerformLayout();
			(this.nsDesktopHeight as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDesktopWidth as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDesktopY as System.ComponentModel.ISupportInitialize).EndInit();
			(this.nsDesktopX as System.ComponentModel.ISupportInitialize).EndInit();
			this.pspLoading.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal virtual Label lblInteractiveHeading
		{
			get { return _lblInteractiveHeading; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblInteractiveHeading = value; }
		}
		internal virtual PanelStack psMain
		{
			get { return _psMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _psMain = value; }
		}
		internal virtual PanelStackPanel pspInteractive
		{
			get { return _pspInteractive; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pspInteractive = value; }
		}
		internal virtual PanelStackPanel pspDisplay
		{
			get { return _pspDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pspDisplay = value; }
		}
		internal virtual PanelStackPanel pspDesktop
		{
			get { return _pspDesktop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pspDesktop = value; }
		}
		internal virtual Label lblInteractiveMessage
		{
			get { return _lblInteractiveMessage; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblInteractiveMessage = value; }
		}
		internal virtual TableLayoutPanel tlpInteractive
		{
			get { return _tlpInteractive; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tlpInteractive = value; }
		}
		internal virtual Panel pnlInteractive
		{
			get { return _pnlInteractive; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlInteractive = value; }
		}
		internal virtual Panel pnlDesktop
		{
			get { return _pnlDesktop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlDesktop = value; }
		}
		internal virtual TableLayoutPanel tlpDesktop
		{
			get { return _tlpDesktop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tlpDesktop = value; }
		}
		internal virtual Label lblDesktopMessage
		{
			get { return _lblDesktopMessage; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopMessage = value; }
		}
		internal virtual Label lblDesktopHeading
		{
			get { return _lblDesktopHeading; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopHeading = value; }
		}
		internal virtual Panel pnlDesktopSettings
		{
			get { return _pnlDesktopSettings; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlDesktopSettings = value; }
		}
		internal virtual Label lblDesktopHeight
		{
			get { return _lblDesktopHeight; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopHeight = value; }
		}
		internal virtual Label lblDesktopWidth
		{
			get { return _lblDesktopWidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopWidth = value; }
		}
		internal virtual Label lblDesktopY
		{
			get { return _lblDesktopY; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopY = value; }
		}
		internal virtual Label lblDesktopX
		{
			get { return _lblDesktopX; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDesktopX = value; }
		}
		internal virtual Panel pnlDisplay
		{
			get { return _pnlDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlDisplay = value; }
		}
		internal virtual TableLayoutPanel tlpDisplay
		{
			get { return _tlpDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tlpDisplay = value; }
		}
		internal virtual Label lblDisplayMessage
		{
			get { return _lblDisplayMessage; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayMessage = value; }
		}
		internal virtual Panel Panel2
		{
			get { return _Panel2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel2 = value; }
		}
		internal virtual Label lblDisplayHeight
		{
			get { return _lblDisplayHeight; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayHeight = value; }
		}
		internal virtual Label lblDisplayWidth
		{
			get { return _lblDisplayWidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayWidth = value; }
		}
		internal virtual Label lblDisplayY
		{
			get { return _lblDisplayY; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayY = value; }
		}
		internal virtual Label lblDisplayX
		{
			get { return _lblDisplayX; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayX = value; }
		}
		internal virtual Label lblDisplayHeading
		{
			get { return _lblDisplayHeading; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayHeading = value; }
		}
		internal virtual RadioButton rbDisplayPositioningSpecific
		{
			get { return _rbDisplayPositioningSpecific; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = rbDisplayPositioningSpecific_Click;
				if (_rbDisplayPositioningSpecific != null) {
					_rbDisplayPositioningSpecific.Click -= handler;
				}
				_rbDisplayPositioningSpecific = value;
				if (_rbDisplayPositioningSpecific != null) {
					_rbDisplayPositioningSpecific.Click += handler;
				}
			}
		}
		internal virtual RadioButton rbDisplayPositioningFullScreen
		{
			get { return _rbDisplayPositioningFullScreen; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = rbDisplayPositioningFullScreen_Click;
				if (_rbDisplayPositioningFullScreen != null) {
					_rbDisplayPositioningFullScreen.Click -= handler;
				}
				_rbDisplayPositioningFullScreen = value;
				if (_rbDisplayPositioningFullScreen != null) {
					_rbDisplayPositioningFullScreen.Click += handler;
				}
			}
		}
		internal virtual ComboBox cboDisplayDisplay
		{
			get { return _cboDisplayDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = cboDisplayDisplay_SelectedIndexChanged;
				if (_cboDisplayDisplay != null) {
					_cboDisplayDisplay.SelectedIndexChanged -= handler;
				}
				_cboDisplayDisplay = value;
				if (_cboDisplayDisplay != null) {
					_cboDisplayDisplay.SelectedIndexChanged += handler;
				}
			}
		}
		internal virtual Label lblDisplayPositioning
		{
			get { return _lblDisplayPositioning; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayPositioning = value; }
		}
		internal virtual Label lblDisplayDisplay
		{
			get { return _lblDisplayDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDisplayDisplay = value; }
		}
		internal virtual PanelStackPanel pspLoading
		{
			get { return _pspLoading; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pspLoading = value; }
		}
		internal virtual Label lblLoading
		{
			get { return _lblLoading; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblLoading = value; }
		}
		internal virtual Button btnInteractiveReset
		{
			get { return _btnInteractiveReset; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = btnInteractiveReset_Click;
				if (_btnInteractiveReset != null) {
					_btnInteractiveReset.Click -= handler;
				}
				_btnInteractiveReset = value;
				if (_btnInteractiveReset != null) {
					_btnInteractiveReset.Click += handler;
				}
			}
		}
		internal virtual NumberSelect nsDesktopX
		{
			get { return _nsDesktopX; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDesktopX_ValueChanged;
				if (_nsDesktopX != null) {
					_nsDesktopX.ValueChanged -= handler;
				}
				_nsDesktopX = value;
				if (_nsDesktopX != null) {
					_nsDesktopX.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDesktopHeight
		{
			get { return _nsDesktopHeight; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDesktopHeight_ValueChanged;
				if (_nsDesktopHeight != null) {
					_nsDesktopHeight.ValueChanged -= handler;
				}
				_nsDesktopHeight = value;
				if (_nsDesktopHeight != null) {
					_nsDesktopHeight.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDesktopWidth
		{
			get { return _nsDesktopWidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDesktopWidth_ValueChanged;
				if (_nsDesktopWidth != null) {
					_nsDesktopWidth.ValueChanged -= handler;
				}
				_nsDesktopWidth = value;
				if (_nsDesktopWidth != null) {
					_nsDesktopWidth.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDesktopY
		{
			get { return _nsDesktopY; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDesktopY_ValueChanged;
				if (_nsDesktopY != null) {
					_nsDesktopY.ValueChanged -= handler;
				}
				_nsDesktopY = value;
				if (_nsDesktopY != null) {
					_nsDesktopY.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDisplayHeight
		{
			get { return _nsDisplayHeight; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDisplayHeight_ValueChanged;
				if (_nsDisplayHeight != null) {
					_nsDisplayHeight.ValueChanged -= handler;
				}
				_nsDisplayHeight = value;
				if (_nsDisplayHeight != null) {
					_nsDisplayHeight.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDisplayWidth
		{
			get { return _nsDisplayWidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDisplayWidth_ValueChanged;
				if (_nsDisplayWidth != null) {
					_nsDisplayWidth.ValueChanged -= handler;
				}
				_nsDisplayWidth = value;
				if (_nsDisplayWidth != null) {
					_nsDisplayWidth.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDisplayY
		{
			get { return _nsDisplayY; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDisplayY_ValueChanged;
				if (_nsDisplayY != null) {
					_nsDisplayY.ValueChanged -= handler;
				}
				_nsDisplayY = value;
				if (_nsDisplayY != null) {
					_nsDisplayY.ValueChanged += handler;
				}
			}
		}
		internal virtual NumberSelect nsDisplayX
		{
			get { return _nsDisplayX; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				NumberSelect.ValueChangedEventHandler handler = nsDisplayX_ValueChanged;
				if (_nsDisplayX != null) {
					_nsDisplayX.ValueChanged -= handler;
				}
				_nsDisplayX = value;
				if (_nsDisplayX != null) {
					_nsDisplayX.ValueChanged += handler;
				}
			}
		}
		bool m_InitializedControls;
		private DestinationBase _m_oDestination;
		private DestinationBase m_oDestination
		{
			get { return _m_oDestination; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DestinationBase.DisplaysUpdatedEventHandler handler = m_oDestination_DisplaysUpdated;
				if (_m_oDestination != null) {
					_m_oDestination.DisplaysUpdated -= handler;
				}
				_m_oDestination = value;
				if (_m_oDestination != null) {
					_m_oDestination.DisplaysUpdated += handler;
				}
			}
		}

		protected override void StepEnterInternal()
		{
			base.StepEnterInternal();

			m_oDestination = Data.Scoreboard.GetDestinationByID(Data.ProfileScreen.DestinationID.Value);

			this.InitializeStep();
		}

		//Do step enter/exit operations
		private void InitializeStep()
		{
			Rectangle newBounds = m_oDestination.ScreenBounds;
			m_oScreenBounds = newBounds;

			m_InitializedControls = false;

			if (newBounds.Width < 1 | newBounds.Height < 1) {
				psMain.CurrentPanel = pspLoading;
				return;
			}

			if (Data.ProfileScreen.ScreenDestination == null) {
				this.CreateScreen();
			} else if (Data.ProfileScreen.ScreenDestination.IsScreenOutOfBounds) {
				ProfileScreenWizardData data = this.Data;
				data.ProfileScreen.ScreenDestination.ScreenConfig.FormState = data.Scoreboard.GetFormStatePushedIntoDisplayBounds(data.ProfileScreen.ScreenDestination);
				data.ProfileScreen.ScreenDestination.ScreenConfig.FormState.RaiseFormStateChanged();
				data.Scoreboard.ProfileScreenLaunch(data.ProfileScreen.ScreenDestination);

				this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Add));
			}

			switch (Data.ProfileScreen.FormStateMode.Value) {
				case FormState.FormStateModeEnum.Interactive:
					psMain.CurrentPanel = pspInteractive;
					break;

				case FormState.FormStateModeEnum.Display:
					psMain.CurrentPanel = pspDisplay;

					this.DisplayInitializeControls();
					this.DisplayUpdateControlsAndPushState();
					break;

				case FormState.FormStateModeEnum.Desktop:
					psMain.CurrentPanel = pspDesktop;

					this.DesktopInitializeNumberSelects();
					this.DesktopUpdateControlsAndPushState();
					break;
			}

			m_InitializedControls = true;
		}

		protected override void StepExitInternal(bool IsForward)
		{
			base.StepExitInternal(IsForward);

			m_oDestination = null;

			if (IsForward == false) {
				DestroyScreen();
			}
		}

		protected override void StepCancelInternal()
		{
			base.StepCancelInternal();

			DestroyScreen();
		}

		private void CreateScreen()
		{
			ProfileScreenWizardData data = this.Data;
			data.Scoreboard.InitializeProfileScreenForFormFirstShow(data.ProfileScreen);
			data.Scoreboard.ProfileScreenAddForProfileScreen(data.ProfileScreen);

			m_CreatedScreen = true;

			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Add));
		}

		private void DestroyScreen()
		{
			if (m_CreatedScreen == false) {
				return;
			}

			Data.Scoreboard.ProfileScreenRemoveForProfileScreen(Data.ProfileScreen);

			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));
		}

		public override bool CanContinue {
			get { return m_InitializedControls; }
		}

		private bool m_CreatedScreen;

		private void btnInteractiveReset_Click(object sender, EventArgs e)
		{
			ProfileScreenWizardData data = this.Data;

			if (data.ProfileScreen.ScreenDestination == null) {
				return;
			}

			data.Scoreboard.InitializeProfileScreenForFormFirstShow(data.ProfileScreen);

			data.ProfileScreen.UpdateScreenDestinationFromState();
			data.Scoreboard.ProfileScreenEdit(data.ProfileScreen.ScreenDestination);

			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit));
		}

		private void DisplayInitializeControls()
		{
			// Build the list of displays

			List<ComboDisplay> aryDisplays = new List<ComboDisplay>();
			ComboDisplay oSelected = null;
			long lngIndex = 0;

			foreach (Display oDisplay in m_oDestination.Displays) {
				lngIndex += 1;
				ComboDisplay oComboDisplay = new ComboDisplay(oDisplay, "Display " + Conversions.ToString(lngIndex) + " (" + Conversions.ToString(oDisplay.Bounds.Width) + " x " + Conversions.ToString(oDisplay.Bounds.Height) + " at " + Conversions.ToString(oDisplay.Bounds.X) + ", " + Conversions.ToString(oDisplay.Bounds.Y) + ")");

				aryDisplays.Add(oComboDisplay);

				if (oSelected == null || oDisplay.Bounds == Data.ProfileScreen.DisplayBounds) {
					oSelected = oComboDisplay;
				}
			}

			// Attach the control

			cboDisplayDisplay.DataSource = aryDisplays;
			cboDisplayDisplay.SelectedItem = oSelected;

			if (Data.ProfileScreen.IsFullScreen.Value) {
				rbDisplayPositioningFullScreen.Checked = true;
			} else {
				rbDisplayPositioningSpecific.Checked = true;
			}

			this.InitializeBoundsNumberSelects(m_oDisplayNumberSelects);
		}

		private void DisplayUpdateControls()
		{
			Display oDisplay = null;
			ComboDisplay oComboDisplay = (ComboDisplay)cboDisplayDisplay.SelectedItem;
			if (oComboDisplay != null) {
				oDisplay = oComboDisplay.Display;
			}

			bool boolSpecific = rbDisplayPositioningSpecific.Checked;

			// Update availablility

			nsDisplayX.Enabled = boolSpecific;
			nsDisplayY.Enabled = boolSpecific;
			nsDisplayWidth.Enabled = boolSpecific;
			nsDisplayHeight.Enabled = boolSpecific;

			// Update values

			if (oDisplay != null) {
				this.UpdateBoundsNumberSelects(m_oDisplayNumberSelects, new Rectangle(Point.Empty, oDisplay.Bounds.Size));
			}
		}

		private void DisplaySettingChanged()
		{
			if (!m_InitializedControls) {
				return;
			}

			this.DisplayUpdateControlsAndPushState();
		}

		private void DisplayUpdateControlsAndPushState()
		{
			this.DisplayUpdateControls();
			this.DisplayUpdateProfileScreen();

			Data.ProfileScreen.UpdateScreenDestinationFromState();
			Data.Scoreboard.ProfileScreenEdit(Data.ProfileScreen.ScreenDestination);

			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit));
		}

		private void DisplayUpdateProfileScreen()
		{
			Display oDisplay = null;
			ComboDisplay oComboDisplay = (ComboDisplay)cboDisplayDisplay.SelectedItem;
			if (oComboDisplay != null) {
				oDisplay = oComboDisplay.Display;
			}

			ProfileScreen oProfileScreen = Data.ProfileScreen;
			oProfileScreen.FormBounds = m_oDisplayNumberSelects.ValuesToRectangle();
			oProfileScreen.IsFullScreen.Value = rbDisplayPositioningFullScreen.Checked;
			if (oDisplay != null) {
				oProfileScreen.DisplayBounds = oDisplay.Bounds;
			}
		}

		private void cboDisplayDisplay_SelectedIndexChanged(object sender, EventArgs e)
		{
			DisplaySettingChanged();
		}

		private void rbDisplayPositioningFullScreen_Click(object sender, EventArgs e)
		{
			if (!m_InitializedControls) {
				return;
			}

			if (rbDisplayPositioningFullScreen.Checked) {
				DisplaySettingChanged();
			}
		}

		private void rbDisplayPositioningSpecific_Click(object sender, EventArgs e)
		{
			if (!m_InitializedControls) {
				return;
			}

			if (rbDisplayPositioningSpecific.Checked) {
				ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs args = new ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs(false);
				OnPositionUsingCoordinatesSelecting(args);

				if (args.Cancel) {
					m_InitializedControls = false;
					rbDisplayPositioningFullScreen.Checked = true;
					m_InitializedControls = true;
					return;
				}

				this.DisplaySettingChanged();
			}
		}

		private void nsDisplayX_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DisplaySettingChanged();
		}

		private void nsDisplayY_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DisplaySettingChanged();
		}

		private void nsDisplayWidth_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DisplaySettingChanged();
		}

		private void nsDisplayHeight_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DisplaySettingChanged();
		}

		private void DesktopInitializeNumberSelects()
		{
			this.InitializeBoundsNumberSelects(m_oDesktopNumberSelects);
		}

		private void DesktopUpdateNumberSelects()
		{
			UpdateBoundsNumberSelects(m_oDesktopNumberSelects, m_oScreenBounds);
		}

		private void DesktopSettingChanged()
		{
			if (!m_InitializedControls) {
				return;
			}

			this.DesktopUpdateControlsAndPushState();
		}

		private void DesktopUpdateControlsAndPushState()
		{
			this.DesktopUpdateNumberSelects();
			this.DesktopUpdateProfileScreen();

			Data.ProfileScreen.UpdateScreenDestinationFromState();
			Data.Scoreboard.ProfileScreenEdit(Data.ProfileScreen.ScreenDestination);

			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit));
		}

		private void DesktopUpdateProfileScreen()
		{
			ProfileScreen oProfileScreen = Data.ProfileScreen;
			oProfileScreen.FormBounds = m_oDesktopNumberSelects.ValuesToRectangle();
		}

		private void nsDesktopX_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DesktopSettingChanged();
		}

		private void nsDesktopY_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DesktopSettingChanged();
		}

		private void nsDesktopWidth_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DesktopSettingChanged();
		}

		private void nsDesktopHeight_ValueChanged(NumberSelect sender, decimal NewValue)
		{
			DesktopSettingChanged();
		}

		private void InitializeBoundsNumberSelects(BoundsNumberSelects TheNumberSelects)
		{
			TheNumberSelects.X.Minimum = Data.ProfileScreen.FormBounds.X;
			TheNumberSelects.X.Maximum = Data.ProfileScreen.FormBounds.X;

			TheNumberSelects.Y.Minimum = Data.ProfileScreen.FormBounds.Y;
			TheNumberSelects.Y.Maximum = Data.ProfileScreen.FormBounds.Y;

			TheNumberSelects.Width.Minimum = Data.ProfileScreen.FormBounds.Width;
			TheNumberSelects.Width.Maximum = Data.ProfileScreen.FormBounds.Width;

			TheNumberSelects.Height.Minimum = Data.ProfileScreen.FormBounds.Height;
			TheNumberSelects.Height.Maximum = Data.ProfileScreen.FormBounds.Height;
		}

		private void UpdateBoundsNumberSelects(BoundsNumberSelects TheNumberSelects, Rectangle Bounds)
		{
			TheNumberSelects.X.Minimum = Bounds.X;
			TheNumberSelects.Y.Minimum = Bounds.Y;
			TheNumberSelects.Width.Minimum = 1;
			TheNumberSelects.Height.Minimum = 1;

			TheNumberSelects.X.Maximum = Bounds.Right - Math.Min(TheNumberSelects.Width.Value, Bounds.Width);
			TheNumberSelects.Y.Maximum = Bounds.Bottom - Math.Min(TheNumberSelects.Height.Value, Bounds.Height);
			TheNumberSelects.Width.Maximum = Bounds.Right - TheNumberSelects.X.Value;
			TheNumberSelects.Height.Maximum = Bounds.Bottom - TheNumberSelects.Y.Value;
		}

		public ctlProfileScreenWizardStep5() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call

			m_InitializedControls = false;
			m_CreatedScreen = false;

			m_oDisplayNumberSelects = new BoundsNumberSelects(this.nsDisplayX, this.nsDisplayY, this.nsDisplayWidth, this.nsDisplayHeight);
			m_oDesktopNumberSelects = new BoundsNumberSelects(this.nsDesktopX, this.nsDesktopY, this.nsDesktopWidth, this.nsDesktopHeight);
		}

		private Rectangle m_oScreenBounds;
		private void m_oDestination_DisplaysUpdated(DestinationBase sender)
		{
			this.InitializeStep();

			this.CheckCanContinue();
		}

		private BoundsNumberSelects m_oDisplayNumberSelects;
		private BoundsNumberSelects m_oDesktopNumberSelects;

		private class BoundsNumberSelects
		{
			private NumberSelect _X;
			public NumberSelect X {
				get { return _X; }
				set { _X = value; }
			}
			private NumberSelect _Y;
			public NumberSelect Y {
				get { return _Y; }
				set { _Y = value; }
			}
			private NumberSelect _Width;
			public NumberSelect Width {
				get { return _Width; }
				set { _Width = value; }
			}
			private NumberSelect _Height;
			public NumberSelect Height {
				get { return _Height; }
				set { _Height = value; }
			}

			public BoundsNumberSelects(NumberSelect TheX, NumberSelect TheY, NumberSelect TheWidth, NumberSelect TheHeight) : base()
			{
				this.X = TheX;
				this.Y = TheY;
				this.Width = TheWidth;
				this.Height = TheHeight;
			}

			public Rectangle ValuesToRectangle()
			{
				Rectangle oRectangle = new Rectangle(Conversions.ToInteger(X.Value), Conversions.ToInteger(Y.Value), Conversions.ToInteger(Width.Value), Conversions.ToInteger(Height.Value));
				return oRectangle;
			}
		}


		private class ComboDisplay
		{
			private Display _Display;
			public Display Display {
				get { return _Display; }
				set { _Display = value; }
			}
			private string _Name;
			public string Name {
				get { return _Name; }
				set { _Name = value; }
			}

			public ComboDisplay(Display TheDisplay, string TheName) : base()
			{
				Display = TheDisplay;
				Name = TheName;
			}
		}
	}

}
