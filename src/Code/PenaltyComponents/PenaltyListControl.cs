/*
 * Shows a scrollable vertical list of penalty rows, one PenaltyListControlItem per penalty plus
 * one extra row, under column headers and a strip of indicator shapes. A
 * PenaltyList.ExternalController supplies the penalty count. Its count-change events rebuild the
 * rows, and the rebuild is postponed while the controller reports IsUpdating. Appearance, key and
 * visibility settings live in fields: they are copied into each new row and pushed to existing
 * rows whenever a public property changes. Scrolling moves tlpPenaltyList's Top inside
 * pnlPenaltyListScroll under a hand-driven VScrollBar. After scaling or stretching, the scroll
 * position is saved as a fraction and restored on a 1 ms timer tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.CommonInterfaces;
using GALRARIX.LED;
using GALRARIX.ScaleStretch;
using GALRARIX.TimeComponents;


namespace GALRARIX.PenaltyComponents
{
	/// <summary>
	/// Implements the stretch interfaces so a ScalerStretcher can resize it, and keeps per-row
	/// state in m_oPenaltyIndexInfos, whose order matches both the table rows and the penalty
	/// indices.
	/// </summary>
	[DesignerGenerated()]
	internal class PenaltyListControl : UserControl, GALRARIX.CommonInterfaces.IStretchControlStandard, GALRARIX.CommonInterfaces.IStretchControlCustom, GALRARIX.CommonInterfaces.ISkipChildControls
	{

		#region "Designer"

		/// <summary>
		/// Owns the tooltip and the restore timer, so both are released by Dispose.
		/// </summary>
		private IContainer components;

		internal TableLayoutPanel tlpMain;
		internal Label lblPlayerNumber;
		/// <summary>
		/// The viewport: tlpPenaltyList auto-sizes to its rows and sits inside this panel, so
		/// scrolling only changes tlpPenaltyList.Top.
		/// </summary>
		internal Panel pnlPenaltyListScroll;
		/// <summary>
		/// Hidden until the rows outgrow the panel; its bounds are set by hand along the panel's
		/// right edge rather than by docking.
		/// </summary>
		internal VScrollBar vsbPenaltyListScroll;
		internal TableLayoutPanel tlpPenaltyList;
		internal Button btnAddPenaltyRight;
		internal ToolTip ttToolTip;
		internal Label lblPenaltyTime;
		internal Panel pnlHeaders;
		/// <summary>
		/// Lights one shape per existing penalty, counting from the first shape.
		/// </summary>
		internal ShapeList shpIndicators;
		internal TableLayoutPanel tlpIndicators;
		internal Button btnAddPenaltyLeft;
		/// <summary>
		/// One-shot timer; its 1 ms interval defers restoring the scroll fraction until after the
		/// layout that follows a scale or stretch.
		/// </summary>
		internal System.Windows.Forms.Timer tmrRestoreScrollPercentage;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally makes base.Dispose run even if disposing the container throws.
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Lays out tlpMain as four columns by two rows. The left add button is in column 0,
		/// headers and indicators share the top row, the scroll panel spans columns 1 and 2 of the
		/// bottom row, and the right add button is in column 3. Event handlers are wired here as
		/// well.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tlpMain = new TableLayoutPanel();
			this.btnAddPenaltyLeft = new Button();
			this.btnAddPenaltyLeft.Click += btnAddPenaltyLeft_Click;
			this.tlpIndicators = new TableLayoutPanel();
			this.shpIndicators = new ShapeList();
			this.pnlHeaders = new Panel();
			this.lblPenaltyTime = new Label();
			this.lblPlayerNumber = new Label();
			this.pnlPenaltyListScroll = new Panel();
			this.pnlPenaltyListScroll.MouseWheel += pnlPenaltyListScroll_MouseWheel;
			this.pnlPenaltyListScroll.ClientSizeChanged += pnlPenaltyListScroll_ClientSizeChanged;
			this.vsbPenaltyListScroll = new VScrollBar();
			this.vsbPenaltyListScroll.SizeChanged += vsbPenaltyListScroll_SizeChanged;
			this.vsbPenaltyListScroll.Scroll += vsbPenaltyListScroll_Scroll;
			this.tlpPenaltyList = new TableLayoutPanel();
			this.tlpPenaltyList.SizeChanged += tlpPenaltyList_SizeChanged;
			this.btnAddPenaltyRight = new Button();
			this.btnAddPenaltyRight.Click += btnAddPenaltyRight_Click;
			this.ttToolTip = new ToolTip(this.components);
			this.tmrRestoreScrollPercentage = new System.Windows.Forms.Timer(this.components);
			this.tmrRestoreScrollPercentage.Tick += tmrRestoreScrollPercentage_Tick;
			this.tlpMain.SuspendLayout();
			this.tlpIndicators.SuspendLayout();
			this.pnlHeaders.SuspendLayout();
			this.pnlPenaltyListScroll.SuspendLayout();
			this.SuspendLayout();

			// tlpMain
			this.tlpMain.ColumnCount = 4;
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.Controls.Add(this.btnAddPenaltyLeft, 0, 1);
			this.tlpMain.Controls.Add(this.tlpIndicators, 2, 0);
			this.tlpMain.Controls.Add(this.pnlHeaders, 1, 0);
			this.tlpMain.Controls.Add(this.pnlPenaltyListScroll, 1, 1);
			this.tlpMain.Controls.Add(this.btnAddPenaltyRight, 3, 1);
			this.tlpMain.Dock = DockStyle.Fill;
			this.tlpMain.Location = new Point(0, 0);
			this.tlpMain.Margin = new Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tlpMain.Size = new Size(433, 196);
			this.tlpMain.TabIndex = 0;

			// btnAddPenaltyLeft
			this.btnAddPenaltyLeft.Location = new Point(0, 26);
			this.btnAddPenaltyLeft.Margin = new Padding(0, 0, 3, 0);
			this.btnAddPenaltyLeft.Name = "btnAddPenaltyLeft";
			this.btnAddPenaltyLeft.Size = new Size(32, 32);
			this.btnAddPenaltyLeft.TabIndex = 1;
			this.ttToolTip.SetToolTip(this.btnAddPenaltyLeft, "Add Penalty");
			this.btnAddPenaltyLeft.UseVisualStyleBackColor = true;
			this.btnAddPenaltyLeft.Visible = false;

			// tlpIndicators
			this.tlpIndicators.Anchor = AnchorStyles.None;
			this.tlpIndicators.AutoSize = true;
			this.tlpIndicators.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpIndicators.BackColor = Color.Black;
			this.tlpIndicators.ColumnCount = 1;
			this.tlpIndicators.ColumnStyles.Add(new ColumnStyle());
			this.tlpIndicators.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tlpIndicators.Controls.Add(this.shpIndicators, 0, 0);
			this.tlpIndicators.Location = new Point(302, 2);
			this.tlpIndicators.Margin = new Padding(2);
			this.tlpIndicators.Name = "tlpIndicators";
			this.tlpIndicators.RowCount = 1;
			this.tlpIndicators.RowStyles.Add(new RowStyle());
			this.tlpIndicators.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
			this.tlpIndicators.Size = new Size(46, 22);
			this.tlpIndicators.TabIndex = 806;

			// shpIndicators
			this.shpIndicators.CornerRadiusPercent = 0;
			this.shpIndicators.ForeColor = Color.FromArgb(255, 128, 0);
			this.shpIndicators.Location = new Point(3, 3);
			this.shpIndicators.Name = "shpIndicators";
			this.shpIndicators.Shape = ShapeList.ShapeEnum.Oval;
			this.shpIndicators.ShapeCount = 2L;
			this.shpIndicators.ShapeSize = new Size(16, 16);
			this.shpIndicators.ShapeSpacingPercent = 50L;
			this.shpIndicators.Size = new Size(40, 16);
			this.shpIndicators.SizeMode = ShapeList.SizeModeEnum.ResizeControl;
			this.shpIndicators.TabIndex = 0;
			this.shpIndicators.TabStop = false;
			this.shpIndicators.UnlitColor = Color.Gray;

			// pnlHeaders
			this.pnlHeaders.Anchor = AnchorStyles.Left;
			this.pnlHeaders.AutoSize = true;
			this.pnlHeaders.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.pnlHeaders.Controls.Add(this.lblPenaltyTime);
			this.pnlHeaders.Controls.Add(this.lblPlayerNumber);
			this.pnlHeaders.Location = new Point(35, 2);
			this.pnlHeaders.Margin = new Padding(0, 0, 0, 3);
			this.pnlHeaders.Name = "pnlHeaders";
			this.pnlHeaders.Size = new Size(217, 19);
			this.pnlHeaders.TabIndex = 0;

			// lblPenaltyTime
			this.lblPenaltyTime.Font = new Font("Arial", 12F, FontStyle.Bold | FontStyle.Underline);
			this.lblPenaltyTime.ForeColor = Color.Black;
			this.lblPenaltyTime.Location = new Point(121, 0);
			this.lblPenaltyTime.Margin = new Padding(0);
			this.lblPenaltyTime.Name = "lblPenaltyTime";
			this.lblPenaltyTime.Size = new Size(96, 19);
			this.lblPenaltyTime.TabIndex = 1;
			this.lblPenaltyTime.Text = "PENALTY";
			this.lblPenaltyTime.TextAlign = ContentAlignment.MiddleCenter;
			this.lblPenaltyTime.UseMnemonic = false;

			// lblPlayerNumber
			this.lblPlayerNumber.Font = new Font("Arial", 12F, FontStyle.Bold | FontStyle.Underline);
			this.lblPlayerNumber.ForeColor = Color.Black;
			this.lblPlayerNumber.Location = new Point(0, 0);
			this.lblPlayerNumber.Margin = new Padding(0);
			this.lblPlayerNumber.Name = "lblPlayerNumber";
			this.lblPlayerNumber.Size = new Size(80, 19);
			this.lblPlayerNumber.TabIndex = 0;
			this.lblPlayerNumber.Text = "PLAYER";
			this.lblPlayerNumber.TextAlign = ContentAlignment.MiddleCenter;
			this.lblPlayerNumber.UseMnemonic = false;

			// pnlPenaltyListScroll
			this.pnlPenaltyListScroll.BorderStyle = BorderStyle.FixedSingle;
			this.tlpMain.SetColumnSpan(this.pnlPenaltyListScroll, 2);
			this.pnlPenaltyListScroll.Controls.Add(this.vsbPenaltyListScroll);
			this.pnlPenaltyListScroll.Controls.Add(this.tlpPenaltyList);
			this.pnlPenaltyListScroll.Dock = DockStyle.Fill;
			this.pnlPenaltyListScroll.Location = new Point(35, 26);
			this.pnlPenaltyListScroll.Margin = new Padding(0);
			this.pnlPenaltyListScroll.Name = "pnlPenaltyListScroll";
			this.pnlPenaltyListScroll.Size = new Size(363, 170);
			this.pnlPenaltyListScroll.TabIndex = 2;

			// vsbPenaltyListScroll
			this.vsbPenaltyListScroll.Location = new Point(344, 0);
			this.vsbPenaltyListScroll.Name = "vsbPenaltyListScroll";
			this.vsbPenaltyListScroll.Size = new Size(17, 168);
			this.vsbPenaltyListScroll.TabIndex = 1;
			this.vsbPenaltyListScroll.Visible = false;

			// tlpPenaltyList
			this.tlpPenaltyList.AutoSize = true;
			this.tlpPenaltyList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpPenaltyList.ColumnCount = 1;
			this.tlpPenaltyList.ColumnStyles.Add(new ColumnStyle());
			this.tlpPenaltyList.Location = new Point(0, 0);
			this.tlpPenaltyList.Name = "tlpPenaltyList";
			this.tlpPenaltyList.RowCount = 1;
			this.tlpPenaltyList.RowStyles.Add(new RowStyle());
			this.tlpPenaltyList.Size = new Size(216, 47);
			this.tlpPenaltyList.TabIndex = 0;

			// btnAddPenaltyRight
			this.btnAddPenaltyRight.Location = new Point(401, 26);
			this.btnAddPenaltyRight.Margin = new Padding(3, 0, 0, 0);
			this.btnAddPenaltyRight.Name = "btnAddPenaltyRight";
			this.btnAddPenaltyRight.Size = new Size(32, 32);
			this.btnAddPenaltyRight.TabIndex = 3;
			this.ttToolTip.SetToolTip(this.btnAddPenaltyRight, "Add Penalty");
			this.btnAddPenaltyRight.UseVisualStyleBackColor = true;

			// tmrRestoreScrollPercentage
			this.tmrRestoreScrollPercentage.Interval = 1;

			// PenaltyListControl
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "PenaltyListControl";
			this.Size = new Size(433, 196);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.tlpIndicators.ResumeLayout(false);
			this.pnlHeaders.ResumeLayout(false);
			this.pnlPenaltyListScroll.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion


		#region "Constructors"

		public PenaltyListControl()
		{
			// Disposed tears the rows down; HandleCreated resets the scroll bar's visibility.
			Disposed += PenaltyListControl_Disposed;
			HandleCreated += PenaltyListControl_HandleCreated;

			// These objects must exist before InitializeComponent. Setting the designer sizes
			// raises tlpPenaltyList.SizeChanged, which reaches GetFirstPenaltyIndexInfo and reads
			// m_oPenaltyIndexInfos.
			m_oPenaltyListHandler = new PenaltyListHandler();
			m_oPenaltyIndexInfos = new List<PenaltyIndexInfo>();
			m_oAddEditPenaltySetupInfo = new frmAddEditPenalty.SetupInfo();
			m_oPreviewKeyDownHandlers = new List<PreviewKeyDownEventHandler>();
			m_oScalerStretcher = new ScalerStretcher();
			// Both add buttons get a resizer built from the same image resource; the buttons are
			// attached only after InitializeComponent has created them.
			m_oAddPenaltyRightButtonImageResizer = new ButtonImageResizer(My.Resources.Resources.action_add_HighRes);
			m_oAddPenaltyLeftButtonImageResizer = new ButtonImageResizer(My.Resources.Resources.action_add_HighRes);

			// The same look as a PenaltyListControlItem's own
			m_iLedFontSize = 29;
			m_iLedPaddingHoriz = 6;
			m_iLedPaddingVertical = 4;
			m_iLedSpacing = 10;
			m_oLedBackColor = Color.Black;
			m_lLedDigitType = LEDTypeEnum.Segments;
			m_iLedMargin = 4;
			m_iPenaltyTimePaddingSeparator = 5;
			m_lPenaltyTimeParts = new long[] { 19L, 99L };
			m_oPenaltyTimeForeColor = Color.FromArgb(255, 128, 0);
			m_oPenaltyTimeSeparatorColor = Color.White;
			m_PlayerNumberVisible = true;
			m_oPlayerNumberForeColor = Color.FromArgb(255, 128, 0);
			m_lPlayerNumberMaxValue = 99L;
			m_iPlayerNumberPenaltyTimeSpacing = 2;
			m_lTimeMode = TimeHandler.TimeModeEnum.MinutesSeconds;
			m_lUpDownKeysIncrementDecrementUnit = TimeHandler.TimeChangeUnitEnum.Minutes;
			m_oButtonSize = new Size(32, 32);
			m_iButtonSpacing = 3;
			m_EditPenaltyVisible = true;
			m_RemovePenaltyVisible = true;
			m_StartPenaltyVisible = true;
			m_StopPenaltyVisible = true;
			m_lAddPenaltyLocation = AddPenaltyLocationEnum.Right;
			m_IndicatorVisible = true;
			// Matches the 19-pixel height the designer gives both header labels.
			m_iHeaderHeight = 19;

			// This call is required by the designer.
			InitializeComponent();

			// Seeds the HeaderFont getter with the designer font, so it has a value before anyone
			// sets it.
			m_oHeaderFont = lblPlayerNumber.Font;
			m_oAddEditPenaltySetupInfo.PlayerNumberVisible = m_PlayerNumberVisible;
			m_oAddEditPenaltySetupInfo.PlayerNumberHeaderText = lblPlayerNumber.Text;
			m_oAddEditPenaltySetupInfo.PenaltyTimeHeaderText = lblPenaltyTime.Text;
			m_oAddPenaltyRightButtonImageResizer.Button = btnAddPenaltyRight;
			m_oAddPenaltyLeftButtonImageResizer.Button = btnAddPenaltyLeft;

			// No controller is set yet, so this builds exactly one empty row. m_Constructed is set
			// afterwards so ScaleControl ignores any scaling raised during construction.
			UpdateForPenaltyCount();
			m_Constructed = true;
		}

		#endregion


		#region "Events"

		public delegate void LedEnterEventHandler(object sender, EventArgs e);

		public event LedEnterEventHandler LedEnter;
		public delegate void LedLeaveEventHandler(object sender, EventArgs e);

		public event LedLeaveEventHandler LedLeave;
		public delegate void UserRemovingPenaltyEventHandler(object sender, UserRemovingPenaltyEventArgs e);

		/// <summary>
		/// Handlers of UserRemovingPenalty receive the same object the row raised. Setting Cancel
		/// to true is therefore visible to the row once the event returns.
		/// </summary>
		public class UserRemovingPenaltyEventArgs
		{
			private Penalty.ExternalController m_oPenalty;
			private bool m_Cancel;


			#region Constructors

			internal UserRemovingPenaltyEventArgs(Penalty.ExternalController Penalty)
			{
				// Removal goes ahead unless some handler sets Cancel.
				m_Cancel = false;
				m_oPenalty = Penalty;
			}

			#endregion


			#region "Public Properties"

			public Penalty.ExternalController Penalty
			{
				get
				{
					return m_oPenalty;
				}
			}
			public bool Cancel
			{
				get
				{
					return m_Cancel;
				}
				set
				{
					m_Cancel = value;
				}
			}

			#endregion

		}

		/// <summary>
		/// Raised with this control as sender, not the row, carrying the row's own arguments
		/// object.
		/// </summary>
		public event UserRemovingPenaltyEventHandler UserRemovingPenalty;
		#endregion


		#region "Properties"
		private PenaltyList.ExternalController _m_oPenaltyListController;

		private PenaltyListHandler m_oPenaltyListHandler;
		private List<PenaltyIndexInfo> m_oPenaltyIndexInfos;
		private TextAutoSize m_oHeaderAutoSize;
		private Icon m_oIcon;
		private string m_sProgramName;
		private bool m_ScrollBarVisible;
		private frmAddEditPenalty.SetupInfo m_oAddEditPenaltySetupInfo;
		private ButtonImageResizer m_oAddPenaltyRightButtonImageResizer;
		private ButtonImageResizer m_oAddPenaltyLeftButtonImageResizer;

		/// <summary>
		/// The public controller; the setter spreads it to the handler, the setup info and every
		/// row.
		/// </summary>
		public PenaltyList.ExternalController PenaltyListController
		{
			get
			{
				return m_oPenaltyListController;
			}

			set
			{
				m_oPenaltyListController = value;
				m_oPenaltyListHandler.PenaltyListController = m_oPenaltyListController;
				// Rows are rebuilt for the new count first, so new rows get the controller in
				// InitializeItemControl, and the ForEach then reaches the rows that were kept.
				UpdateForPenaltyCountOrQueue();
				m_oAddEditPenaltySetupInfo.PenaltyListController = m_oPenaltyListController;
				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PenaltyListController = m_oPenaltyListController);
				// With a null controller the previous PlayerNumberMaxLength stays in the setup
				// info.
				if (m_oPenaltyListController != null)
					m_oAddEditPenaltySetupInfo.PlayerNumberMaxLength = m_oPenaltyListController.PlayerNumberMaxLength;
			}
		}

		/// <summary>
		/// Unhooks the old controller's events before hooking the new one's, so reassigning the
		/// same controller does not subscribe twice and a null assignment leaves nothing
		/// subscribed.
		/// </summary>
		private PenaltyList.ExternalController m_oPenaltyListController
		{
			get
			{
				return _m_oPenaltyListController;
			}

			set
			{
				var withEventsField_m_oPenaltyListController = _m_oPenaltyListController;
				if (withEventsField_m_oPenaltyListController != null)
				{
					withEventsField_m_oPenaltyListController.PenaltyCountChanged -= m_oPenaltyListController_PenaltyCountChanged;
					withEventsField_m_oPenaltyListController.IsUpdatingChanged -= m_oPenaltyListController_IsUpdatingChanged;
				}

				_m_oPenaltyListController = value;
				if (_m_oPenaltyListController != null)
				{
					_m_oPenaltyListController.PenaltyCountChanged += m_oPenaltyListController_PenaltyCountChanged;
					_m_oPenaltyListController.IsUpdatingChanged += m_oPenaltyListController_IsUpdatingChanged;
				}
			}
		}

		/// <summary>
		/// Set when a count change arrives while the controller is updating; it makes any number of
		/// such changes collapse into one rebuild.
		/// </summary>
		private bool m_AfterUpdateUpdateForPenaltyCount;

		/// <summary>
		/// Runs the postponed rebuild only on the transition out of updating, and only if a change
		/// was queued meanwhile.
		/// </summary>
		private void m_oPenaltyListController_IsUpdatingChanged(object sender, PenaltyList.ExternalController.IsUpdatingChangedEventArgs e)
		{
			if (!e.IsUpdating && m_AfterUpdateUpdateForPenaltyCount)
			{
				UpdateForPenaltyCount();
				m_AfterUpdateUpdateForPenaltyCount = false;
			}
		}

		private void m_oPenaltyListController_PenaltyCountChanged(object sender, PenaltyList.ExternalController.PenaltyCountChangedEventArgs e)
		{
			UpdateForPenaltyCountOrQueue();
		}

		/// <summary>
		/// Shared by the controller setter and the count-change event, so both respect the
		/// IsUpdating batching.
		/// </summary>
		private void UpdateForPenaltyCountOrQueue()
		{
			if (m_oPenaltyListController != null && m_oPenaltyListController.IsUpdating)
				m_AfterUpdateUpdateForPenaltyCount = true;
			else
				UpdateForPenaltyCount();
		}

		/// <summary>
		/// Trims surplus rows before adding missing ones, so kept rows retain their indices. For
		/// example, with 3 rows and a count of 1, rows 2 and 1 are removed. Headers and indicators
		/// are updated after ResumeLayout because the header code reads the first row's laid-out
		/// bounds.
		/// </summary>
		private void UpdateForPenaltyCount()
		{
			int NumberOfPenaltiesToDisplay = GetNumberOfPenaltiesToDisplay();

			tlpPenaltyList.SuspendLayout();

			RemovePenaltyItems(NumberOfPenaltiesToDisplay);
			AddPenaltyItems(NumberOfPenaltiesToDisplay);

			tlpPenaltyList.ResumeLayout();

			UpdateHeaderLabelBounds();
			UpdateIndicators();
		}

		/// <summary>
		/// Appends rows from the current count up to TotalPenaltyItems - 1, so each new row's index
		/// equals its list position. For example, 2 existing rows and a total of 4 add rows 2 and
		/// 3; a total at or below the count adds nothing.
		/// </summary>
		private void AddPenaltyItems(int TotalPenaltyItems)
		{
			var OldCount = m_oPenaltyIndexInfos.Count;
			var i = OldCount;
			while (i <= TotalPenaltyItems - 1)
			{
				var PenaltyInfo = new PenaltyIndexInfo();
				PenaltyInfo.PenaltyIndex = i;
				PenaltyInfo.ItemControl = new PenaltyListControlItem();
				InitializeItemControl(PenaltyInfo.ItemControl, i);

				// Added without a cell position, so it takes the next free cell of the one-column
				// table.
				tlpPenaltyList.Controls.Add(PenaltyInfo.ItemControl);
				m_oPenaltyIndexInfos.Add(PenaltyInfo);

				tlpPenaltyList.RowCount = m_oPenaltyIndexInfos.Count;
				// RemovePenaltyItems lowers RowCount but leaves RowStyles in place, so a style
				// left over is reused and switched to AutoSize instead of a new one being added.
				if (tlpPenaltyList.RowStyles.Count < m_oPenaltyIndexInfos.Count)
					tlpPenaltyList.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				else
					tlpPenaltyList.RowStyles[m_oPenaltyIndexInfos.Count - 1].SizeType = SizeType.AutoSize;
				i += 1;
			}
		}

		/// <summary>
		/// Walks from the last row down to PenaltyItemsToKeep, so RemoveAt never shifts a row still
		/// to be visited; passing 0 removes every row.
		/// </summary>
		private void RemovePenaltyItems(int PenaltyItemsToKeep)
		{
			var i = m_oPenaltyIndexInfos.Count - 1;
			while (i >= PenaltyItemsToKeep)
			{
				var PenaltyInfo = m_oPenaltyIndexInfos[i];
				tlpPenaltyList.Controls.Remove(PenaltyInfo.ItemControl);

				// Unhooks events and clears the handler slots before disposing, so nothing keeps a
				// reference to a disposed row.
				DestroyItemControl(PenaltyInfo.ItemControl, i);
				PenaltyInfo.ItemControl.Dispose();

				m_oPenaltyIndexInfos.RemoveAt(i);

				tlpPenaltyList.RowCount = m_oPenaltyIndexInfos.Count;
				i += -1;
			}
		}

		/// <summary>
		/// Copies every container setting into a new row and registers the row's handlers under its
		/// index.
		/// </summary>
		private void InitializeItemControl(PenaltyListControlItem ItemControl, int PenaltyIndex)
		{
			// Assign incoming stuff
			var p = ItemControl;
			// The row gets its controller and index before its settings, which are then applied in
			// blocks.
			p.PenaltyListController = m_oPenaltyListController;
			p.PenaltyIndex = PenaltyIndex;

			p.Icon = m_oIcon;
			p.ProgramName = m_sProgramName;

			// For design flexibility, the property values are being handed off to the child items.
			// This means that a change in properties will affect the control items,
			// but the alternative, which has been the underlying pattern, is to disassociate
			// the values so that the updating of the properties affects only the child items.

			// So, as stands, changing any properties of the container will result in propagation
			// of the changes down the line to the child items, and that'll change them.

			p.AddEditPenaltySetupInfo = m_oAddEditPenaltySetupInfo;

			p.LedFontSize = m_iLedFontSize;
			p.LedPaddingHoriz = m_iLedPaddingHoriz;
			p.LedPaddingVertical = m_iLedPaddingVertical;
			p.LedSpacing = m_iLedSpacing;
			p.LedBackColor = m_oLedBackColor;
			p.LedDigitType = m_lLedDigitType;
			p.LedMargin = m_iLedMargin;

			p.PenaltyTimePaddingSeparator = m_iPenaltyTimePaddingSeparator;
			p.PenaltyTimeParts = m_lPenaltyTimeParts;
			p.PenaltyTimeForeColor = m_oPenaltyTimeForeColor;
			p.PenaltyTimeSeparatorColor = m_oPenaltyTimeSeparatorColor;

			p.PlayerNumberVisible = m_PlayerNumberVisible;
			p.PlayerNumberForeColor = m_oPlayerNumberForeColor;
			p.PlayerNumberMaxValue = m_lPlayerNumberMaxValue;
			p.PlayerNumberPenaltyTimeSpacing = m_iPlayerNumberPenaltyTimeSpacing;

			// Fields that were never set hand the default Keys.None to the row.
			p.ClearKey = m_lClearKey;
			p.StartRunningKey = m_lStartRunningKey;
			p.StopRunningKey = m_lStopRunningKey;
			p.ToggleRunningKey = m_lToggleRunningKey;
			p.RemovePenaltyKey = m_lRemovePenaltyKey;

			p.TimeMode = m_lTimeMode;
			p.UpDownKeysIncrementDecrementUnit = m_lUpDownKeysIncrementDecrementUnit;

			p.ButtonSize = m_oButtonSize;
			p.ButtonSpacing = m_iButtonSpacing;

			p.EditPenaltyVisible = m_EditPenaltyVisible;
			p.RemovePenaltyVisible = m_RemovePenaltyVisible;
			p.StartPenaltyVisible = m_StartPenaltyVisible;
			p.StopPenaltyVisible = m_StopPenaltyVisible;

			// Hand off the handler info.
			m_oPenaltyListHandler[PenaltyIndex] = p.PlayerNumberHandler;
			m_oPenaltyListHandler.set_PenaltyTimeHandler(PenaltyIndex, p.PenaltyTimeHandler);

			// Add event handlers
			p.LedEnter += Led_Enter;
			p.LedLeave += Led_Leave;
			p.Enter += ControlItem_Enter;
			p.UserRemovingPenalty += ControlItem_UserRemovingPenalty;

			// Replays every preview-key handler added so far, so rows created later receive the
			// same handlers as the rows that existed at the time.
			foreach (var PreviewKeyDownHandler in m_oPreviewKeyDownHandlers)
				p.AddPreviewKeyDownHandlerToChildren(PreviewKeyDownHandler);

			// Now handle the margin for non-first items
			var NewMargin = new Padding(0);
			// Only rows after the first get the top spacing, so the first row sits flush with the
			// top of the list.
			if (PenaltyIndex > 0)
				NewMargin.Top = m_iPenaltySpacing;
			p.Margin = NewMargin;
			p = null;
		}

		/// <summary>
		/// Undoes InitializeItemControl's links to the controller, handler and events; disposal is
		/// left to the caller.
		/// </summary>
		private void DestroyItemControl(PenaltyListControlItem ItemControl, int PenaltyIndex)
		{
			var p = ItemControl;
			p.PenaltyListController = null;
			m_oPenaltyListHandler[PenaltyIndex] = null;
			m_oPenaltyListHandler.set_PenaltyTimeHandler(PenaltyIndex, null);

			// Remove event handlers
			p.LedEnter -= Led_Enter;
			p.LedLeave -= Led_Leave;
			p.Enter -= ControlItem_Enter;
			p.UserRemovingPenalty -= ControlItem_UserRemovingPenalty;

			p = null;
		}

		/// <summary>
		/// Always one row more than the penalty count. For example, 3 penalties give 4 rows, and no
		/// controller gives 1 row.
		/// </summary>
		private int GetNumberOfPenaltiesToDisplay()
		{
			if (m_oPenaltyListController == null)
				return 1;
			else
				return m_oPenaltyListController.PenaltyCount + 1;
		}

		/// <summary>
		/// Positions the header labels above the first row's player-number and penalty-time
		/// columns. When there is no row it returns early and the labels keep their bounds.
		/// </summary>
		private void UpdateHeaderLabelBounds()
		{
			var HeaderLabelInfos = new List<HeaderLabelInfo>();
			var FirstPenaltyInfo = GetFirstPenaltyIndexInfo();
			if (FirstPenaltyInfo == null)
				return;

			// Only the X of this offset is used, so vertical scrolling does not move the headers.
			var PenaltyMove = GetControlOffsetFromControl(pnlPenaltyListScroll, tlpPenaltyList);

			// Build headers
			var TheInfos = HeaderLabelInfos;
			TheInfos.Add(new HeaderLabelInfo(lblPlayerNumber, m_PlayerNumberVisible, "", FirstPenaltyInfo.ItemControl.PlayerNumberBounds));
			TheInfos.Add(new HeaderLabelInfo(lblPenaltyTime, true, "", FirstPenaltyInfo.ItemControl.PenaltyTimeBounds));

			// Sorting by X lets the neighbour-midpoint logic in SetUpHeaderLabels work whichever
			// column comes first.
			HeaderLabelInfos.Sort((First, Second) => First.ColumnItemBounds.X.CompareTo(Second.ColumnItemBounds.X));

			// The header width is the row's player and penalty area width plus the horizontal
			// offset.
			SetUpHeaderLabels(HeaderLabelInfos, PenaltyMove.X, new Size(FirstPenaltyInfo.ItemControl.PlayerPenaltyAreaBounds.Width + PenaltyMove.X, m_iHeaderHeight));
		}

		/// <summary>
		/// Centres each visible label on its column and widens it equally on both sides, no further
		/// than the midpoint to a neighbouring column, or the header edge for the outer labels.
		/// Example: offset 1, columns 0–80 and 90–190, width 201. The first label's right limit is
		/// 1+170/2 = 86, giving a pad of min(1, 5) = 1 and bounds 0–82. The second label's pad is
		/// min(5, 10) = 5, giving bounds 86–196.
		/// </summary>
		private void SetUpHeaderLabels(List<HeaderLabelInfo> HeaderLabelInfos, int PenaltyOffsetX, Size HeaderSize)
		{
			var VisibleHeaderLabelInfos = new List<HeaderLabelInfo>();
			var UsedLabels = new List<Label>();

			// Only one TextAutoSize may act on the labels, so the previous one is destroyed before
			// a new one is built.
			if (m_oHeaderAutoSize != null)
				m_oHeaderAutoSize.Destroy();

			foreach (var HeaderLabelInfo in HeaderLabelInfos)
			{
				if (HeaderLabelInfo.IsVisible)
					VisibleHeaderLabelInfos.Add(HeaderLabelInfo);
			}

			for (int i = 0, loopTo = VisibleHeaderLabelInfos.Count - 1; i <= loopTo; i++)
			{
				var HeaderLabelInfo = VisibleHeaderLabelInfos[i];
				// Get the X boundaries
				int LeftBoundary;
				if (i == 0)
					LeftBoundary = 0;
				else
				{
					var PreviousHeaderLabelInfo = VisibleHeaderLabelInfos[i - 1];
					LeftBoundary = Convert.ToInt32(PenaltyOffsetX + Math.Ceiling(Convert.ToDecimal(PreviousHeaderLabelInfo.ColumnItemBounds.Right + HeaderLabelInfo.ColumnItemBounds.Left)) / 2m);
				}

				int RightBoundary;
				if (i == VisibleHeaderLabelInfos.Count - 1)
					RightBoundary = HeaderSize.Width;
				else
				{
					var NextHeaderLabelInfo = VisibleHeaderLabelInfos[i + 1];
					RightBoundary = Convert.ToInt32(PenaltyOffsetX + Math.Floor(Convert.ToDecimal(NextHeaderLabelInfo.ColumnItemBounds.Left + HeaderLabelInfo.ColumnItemBounds.Right)) / 2m);
				}

				// The smaller gap wins so the label stays symmetric about its column.
				var ItemOffsetX = Math.Min(PenaltyOffsetX + HeaderLabelInfo.ColumnItemBounds.Left - LeftBoundary, RightBoundary - (PenaltyOffsetX + HeaderLabelInfo.ColumnItemBounds.Right));
				var TheLabel = HeaderLabelInfo.Label;
				TheLabel.Bounds = new Rectangle(PenaltyOffsetX + HeaderLabelInfo.ColumnItemBounds.X - ItemOffsetX, 0, HeaderLabelInfo.ColumnItemBounds.Width + 2 * ItemOffsetX, HeaderSize.Height);

				// Now it's visible
				UsedLabels.Add(HeaderLabelInfo.Label);
			}

			// Auto-sizing covers only the labels laid out above; hidden labels keep their old
			// bounds.
			m_oHeaderAutoSize = new TextAutoSize(UsedLabels.ToArray(), false);

			// Set up the visibility stuff
			foreach (var HeaderLabelInfo in HeaderLabelInfos)
				HeaderLabelInfo.Label.Visible = HeaderLabelInfo.IsVisible;
		}

		/// <summary>
		/// Returns OtherControl's client origin expressed in ReferenceControl's client coordinates,
		/// by converting through screen coordinates.
		/// </summary>
		private Point GetControlOffsetFromControl(Control ReferenceControl, Control OtherControl)
		{
			return ReferenceControl.PointToClient(OtherControl.PointToScreen(Point.Empty));
		}

		private PenaltyIndexInfo GetFirstPenaltyIndexInfo()
		{
			if (m_oPenaltyIndexInfos.Count < 1)
				return null;
			else
				return m_oPenaltyIndexInfos[0];
		}

		/// <summary>
		/// Shapes are indexed from 1, and shape i is lit when at least i penalties exist. For
		/// example, with 2 shapes, 1 penalty lights only shape 1 and 3 penalties light both; no
		/// controller leaves all unlit.
		/// </summary>
		private void UpdateIndicators()
		{
			int PenaltyCount = 0;
			if (m_oPenaltyListController != null)
				PenaltyCount = m_oPenaltyListController.PenaltyCount;

			for (int i = 1, loopTo = (int)shpIndicators.ShapeCount; i <= loopTo; i++)
				shpIndicators[i] = i <= PenaltyCount;
		}

		#endregion


		#region "Event handling"

		/// <summary>
		/// Re-raises a row's event with that row as the sender, so listeners can tell which row's
		/// LED took focus.
		/// </summary>
		private void Led_Enter(object sender, EventArgs e)
		{
			var ApplicableEvent = LedEnter;
			if (ApplicableEvent != null)
				ApplicableEvent(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void Led_Leave(object sender, EventArgs e)
		{
			var ApplicableEvent = LedLeave;
			if (ApplicableEvent != null)
				ApplicableEvent(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// Keeps the row that receives focus inside the visible part of the list.
		/// </summary>
		private void ControlItem_Enter(object sender, EventArgs e)
		{
			if (!(sender is PenaltyListControlItem))
				return;
			ScrollItemIntoView((Control)sender);
		}

		private void ControlItem_UserRemovingPenalty(object sender, UserRemovingPenaltyEventArgs e)
		{
			var ApplicableEvent = UserRemovingPenalty;
			if (ApplicableEvent != null)
				ApplicableEvent(this, e);
		}

		/// <summary>
		/// ScrollValue starts at the current Top, which is zero or negative. Example: viewport 170,
		/// row 200–250, Top 0. The row bottom 250 exceeds 170, so ScrollValue becomes −80; the row
		/// top then lands at 120, which passes the second check. A row taller than the viewport
		/// ends with its top shown, because the top check runs last.
		/// </summary>
		private void ScrollItemIntoView(Control TheItem)
		{
			var ScrollValue = tlpPenaltyList.Top;
			if (!m_ScrollBarVisible)
				return;


			// Scroll to where we can see the object.
			Rectangle ItemRectangle = TheItem.Bounds;
			var ItemBottom = ItemRectangle.Bottom + ScrollValue;
			if (ItemBottom > pnlPenaltyListScroll.ClientSize.Height)
				ScrollValue = pnlPenaltyListScroll.ClientSize.Height - ItemRectangle.Bottom;
			if (ItemRectangle.Top + ScrollValue < 0)
				ScrollValue = -ItemRectangle.Top;

			if (ScrollValue != tlpPenaltyList.Top)
			{
				tlpPenaltyList.Top = ScrollValue;
				// The value is clamped into range and then reapplied to Top, so Top and the scroll
				// bar agree.
				vsbPenaltyListScroll.Value = ForceScrollBarValueInBounds(-tlpPenaltyList.Top);
				UpdateForScrollBarValue(vsbPenaltyListScroll.Value);
			}
		}

		/// <summary>
		/// VerticalDifference is how much the rows overhang the viewport. Maximum = difference +
		/// LargeChange − 1 makes the highest reachable value equal the difference. Example: content
		/// 300, viewport 170, LargeChange 170, Maximum 299, top value 130; Top −130 shows the last
		/// 170 pixels. Without overhang, Top returns to 0.
		/// </summary>
		private void UpdatePenaltiesScroll()
		{
			int VerticalDifference = tlpPenaltyList.Height - pnlPenaltyListScroll.ClientSize.Height;
			int VerticalLargeChange = pnlPenaltyListScroll.ClientSize.Height;


			// Need to page the scroll bar.
			if (VerticalDifference > 0)
			{
				var vsb = vsbPenaltyListScroll;
				vsb.LargeChange = VerticalLargeChange;

				// Small change is the height of each row

				var FirstPenaltyInfo = GetFirstPenaltyIndexInfo();
				if (FirstPenaltyInfo == null)
					vsb.SmallChange = 1;
				else
					vsb.SmallChange = FirstPenaltyInfo.ItemControl.Height;
				vsb.Maximum = VerticalDifference + VerticalLargeChange - 1;

				vsb.Value = ForceScrollBarValueInBounds(-tlpPenaltyList.Top);
				UpdateForScrollBarValue(vsb.Value);
				m_ScrollBarVisible = true;
			}
			else
			{
				UpdateForScrollBarValue(0);
				m_ScrollBarVisible = false;
			}

			vsbPenaltyListScroll.Visible = m_ScrollBarVisible;
		}

		/// <summary>
		/// Keeps the scroll bar at the panel's right edge and at full client height; it runs when
		/// the panel's client size or the bar's width changes.
		/// </summary>
		private void UpdatePenaltiesScrollbarBounds()
		{
			var vsb = vsbPenaltyListScroll;
			// Penalties list scrollbar
			vsb.Bounds = new Rectangle(pnlPenaltyListScroll.ClientSize.Width - vsb.Width, 0, vsb.Width, pnlPenaltyListScroll.ClientSize.Height);
		}

		/// <summary>
		/// Adding or removing rows changes the content height, so the scroll range is recomputed.
		/// </summary>
		private void tlpPenaltyList_SizeChanged(object sender, EventArgs e)
		{
			UpdatePenaltiesScroll();
		}

		private void pnlPenaltyListScroll_ClientSizeChanged(object sender, EventArgs e)
		{
			UpdatePenaltiesScrollbarBounds();
			UpdatePenaltiesScroll();

		}

		private void pnlPenaltyListScroll_MouseWheel(object sender, MouseEventArgs e)
		{
			if (!m_ScrollBarVisible)
				return;
			// A wheel notch is 120 units, and negating it makes an upward roll lower the value.
			// For example, Delta −240 gives 2 lines, which adds 2 × SmallChange.
			double Lines = -e.Delta / 120.0;
			ScrollByLines(Lines);
		}

		private void ScrollByLines(double Lines)
		{
			vsbPenaltyListScroll.Value = ForceScrollBarValueInBounds(Convert.ToInt32(Math.Round(vsbPenaltyListScroll.Value + Lines * vsbPenaltyListScroll.SmallChange)));
			UpdateForScrollBarValue(vsbPenaltyListScroll.Value);
		}

		private int ForceScrollBarValueInBounds(int TheValue)
		{
			// Keeps the value between Minimum and the highest value that still fills the viewport.
			// For example, Minimum 0, Maximum 299 and LargeChange 170 allow 0–130.
			return Math.Min(Math.Max(vsbPenaltyListScroll.Minimum, TheValue), vsbPenaltyListScroll.Maximum + 1 - vsbPenaltyListScroll.LargeChange);
		}

		private void vsbPenaltyListScroll_Scroll(object sender, ScrollEventArgs e)
		{
			// NewValue drives Top directly during a user drag.
			UpdateForScrollBarValue(e.NewValue);
		}

		private void vsbPenaltyListScroll_SizeChanged(object sender, EventArgs e)
		{
			UpdatePenaltiesScrollbarBounds();
		}

		private void UpdateForScrollBarValue(int TheValue)
		{
			tlpPenaltyList.Top = -TheValue;
		}

		/// <summary>
		/// Scroll position as a fraction of the scroll range, from 0 to 1.
		/// </summary>
		private double m_dScrollPercentage;

		private void RecordScrollPosition()
		{
			// Skipped while a restore is pending, so a second scale or stretch before the tick
			// keeps the fraction recorded first instead of an intermediate value.
			if (!tmrRestoreScrollPercentage.Enabled)
			{
				var vsb = vsbPenaltyListScroll;
				if (!m_ScrollBarVisible || vsb.Maximum + 1 - vsb.LargeChange == 0)
					// No scroll bars, percentage is zero
					m_dScrollPercentage = 0;
				else
					m_dScrollPercentage = Math.Min(Math.Max(0, vsb.Value / Convert.ToDouble(vsb.Maximum + 1 - vsb.LargeChange)), 1);
			}
		}

		private void tmrRestoreScrollPercentage_Tick(object sender, EventArgs e)
		{
			// Stopped first so the restore runs once per start.
			tmrRestoreScrollPercentage.Stop();
			RestoreScrollPosition();
		}

		private void RestoreScrollPosition()
		{
			var vsb = vsbPenaltyListScroll;
			// The fraction is applied to the new range; for example, 0.5 of a new range of 260
			// gives 130.
			vsb.Value = ForceScrollBarValueInBounds(Convert.ToInt32(Math.Round(m_dScrollPercentage * (vsb.Maximum + 1 - vsb.LargeChange))));
			UpdateForScrollBarValue(vsb.Value);
		}


		// Buttons
		private void btnAddPenaltyRight_Click(object sender, EventArgs e)
		{
			AddPenalty();
		}

		private void btnAddPenaltyLeft_Click(object sender, EventArgs e)
		{
			AddPenalty();
		}

		/// <summary>
		/// Shows the add dialog configured from the shared setup info. On OK the data goes to the
		/// controller, and the new row appears through the count-change event, not here. Without a
		/// controller the data is dropped.
		/// </summary>
		private void AddPenalty()
		{
			var Dlg = new frmAddEditPenalty();
			{
				var withBlock = Dlg;
				withBlock.Configure(m_oAddEditPenaltySetupInfo);
				withBlock.Text = "Add Penalty - " + m_sProgramName;
				if (withBlock.ShowDialog(this) == DialogResult.OK)
				{
					if (m_oPenaltyListController != null)
						m_oPenaltyListController.AddPenalty(withBlock.PenaltyData);
				}
				// A form shown with ShowDialog is hidden, not disposed, when closed, so it is
				// disposed here.
				withBlock.Dispose();
			}

		}



		// Other events

		private void PenaltyListControl_Disposed(object sender, EventArgs e)
		{
			// Rows are removed first, which clears their handler slots, before the handler is
			// disposed. Clearing the controller then unhooks its events.
			RemovePenaltyItems(0);
			m_oPenaltyListHandler.Dispose();

			m_oPenaltyListController = null;
		}

		#endregion


		#region "Scale stretch"

		/// <summary>
		/// m_Scaled limits ScaleControl to one pass, and m_Constructed blocks scaling that arrives
		/// during construction.
		/// </summary>
		private bool m_Constructed;
		private bool m_Scaled;
		private ScalerStretcher m_oScalerStretcher;

		public StretchControlProperties AutomaticProperties
		{
			get
			{
				return StretchControlProperties.StandardContainer;
			}
		}

		public void RecordProps()
		{
			// Captures the base sizes that StretchProps later scales from.
			m_oScalerStretcher.RecordProps();
		}

		public void StretchProps(double SizeProportion)
		{
			// Record the scroll position as a percentage so we can restore it later.
			RecordScrollPosition();

			// Stretch things normally
			m_oScalerStretcher.StretchProps(SizeProportion);

			// Trigger a timer to restore the scroll position to a percentage
			tmrRestoreScrollPercentage.Start();
		}

		/// <summary>
		/// Scales only once, after construction; later calls do nothing, so the control is never
		/// scaled twice.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			if (m_Constructed && !m_Scaled)
			{
				// Record the scroll position as a percentage so we can restore it later.
				RecordScrollPosition();

				m_oScalerStretcher.Scale(factor, specified);
				base.ScaleControl(factor, specified);

				// Trigger a timer to restore the scroll position to a percentage
				tmrRestoreScrollPercentage.Start();

				m_Scaled = true;
			}
		}

		protected override bool ScaleChildren
		{
			// Always return false - ScaleControl will handle calling
			// Scale() on our child controls.
			get
			{
				return false;
			}
		}

		#endregion


		#region "Properties"

		/// <summary>
		/// Pairs a header label with whether it shows and the bounds of the row column it heads.
		/// </summary>
		private class HeaderLabelInfo
		{
			private Label _Label;
			private bool _IsVisible;
			private string _Text;
			private Rectangle _ColumnItemBounds;

			public Label Label
			{
				get
				{
					return _Label;
				}

				set
				{
					_Label = value;
				}
			}
			public bool IsVisible
			{
				get
				{
					return _IsVisible;
				}

				set
				{
					_IsVisible = value;
				}
			}
			public string Text
			{
				get
				{
					return _Text;
				}

				set
				{
					_Text = value;
				}
			}
			public Rectangle ColumnItemBounds
			{
				get
				{
					return _ColumnItemBounds;
				}

				set
				{
					_ColumnItemBounds = value;
				}
			}

			/// <summary>
			/// PlayerPanelItemBounds is stored as ColumnItemBounds.
			/// </summary>
			public HeaderLabelInfo(Label Label, bool IsVisible, string Text, Rectangle PlayerPanelItemBounds)
			{
				this.Label = Label;
				this.IsVisible = IsVisible;
				this.Text = Text;
				this.ColumnItemBounds = PlayerPanelItemBounds;
			}
		}

		/// <summary>
		/// Links a row control to its penalty index, which always equals its position in
		/// m_oPenaltyIndexInfos.
		/// </summary>
		private class PenaltyIndexInfo
		{
			private int _PenaltyIndex;

			private PenaltyListControlItem _ItemControl;

			public int PenaltyIndex
			{
				get
				{
					return _PenaltyIndex;
				}

				set
				{
					_PenaltyIndex = value;
				}
			}
			public PenaltyListControlItem ItemControl
			{
				get
				{
					return _ItemControl;
				}

				set
				{
					_ItemControl = value;
				}
			}
		}
		/// <summary>
		/// Flags, so Left | Right shows both add buttons and None hides both. The default Right
		/// matches the designer, where only the right button is visible.
		/// </summary>
		[Flags()]
		public enum AddPenaltyLocationEnum : int
		{
			None = 0,
			Left = 1,
			Right = 2
		}

		public Icon Icon
		{
			get
			{
				return m_oIcon;
			}

			// Sent to every row and to the setup info, which the add dialog is configured from.
			set
			{
				m_oIcon = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.Icon = m_oIcon);
				m_oAddEditPenaltySetupInfo.Icon = m_oIcon;
			}
		}

		public string ProgramName
		{
			get
			{
				return m_sProgramName;
			}

			// Only rows get it here; AddPenalty reads it for the dialog title, and a null name
			// leaves the title as "Add Penalty - ".
			set
			{
				m_sProgramName = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.ProgramName = m_sProgramName);
			}
		}

		public string PlayerNumberHeaderText
		{
			get
			{
				return lblPlayerNumber.Text;
			}

			// The setup info gets the same caption, so the dialog labels match the header.
			set
			{
				lblPlayerNumber.Text = value;
				m_oAddEditPenaltySetupInfo.PlayerNumberHeaderText = value;
			}
		}

		public string PenaltyTimeHeaderText
		{
			get
			{
				return lblPenaltyTime.Text;
			}

			set
			{
				lblPenaltyTime.Text = value;
				m_oAddEditPenaltySetupInfo.PenaltyTimeHeaderText = value;
			}
		}

		/// <summary>
		/// The getter reads only the player label; the setter colours both.
		/// </summary>
		public Color HeaderTextColor
		{
			get
			{
				return lblPlayerNumber.ForeColor;
			}

			set
			{
				lblPlayerNumber.ForeColor = value;
				lblPenaltyTime.ForeColor = value;
			}
		}

		private Font m_oHeaderFont;

		public Font HeaderFont
		{
			get
			{
				return m_oHeaderFont;
			}

			set
			{
				// Reference comparison; on a change, RefreshFont lets the current auto-sizer use
				// the new font.
				if (value == m_oHeaderFont)
					return;
				m_oHeaderFont = value;
				lblPlayerNumber.Font = m_oHeaderFont;
				lblPenaltyTime.Font = m_oHeaderFont;
				if (m_oHeaderAutoSize != null)
					m_oHeaderAutoSize.RefreshFont();

			}
		}

		private int m_iHeaderHeight;

		public int HeaderHeight
		{
			get
			{
				return m_iHeaderHeight;
			}

			// Clamped to at least 1, then the headers are laid out again, since this is the
			// labels' height.
			set
			{
				if (value < 1)
					value = 1;
				if (value == m_iHeaderHeight)
					return;
				m_iHeaderHeight = value;
				UpdateHeaderLabelBounds();
			}
		}

		public int HeaderMarginBottom
		{
			get
			{
				return pnlHeaders.Margin.Bottom;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == pnlHeaders.Margin.Bottom)
					return;
				// Padding is a struct, so it is copied, changed and reassigned.
				var NewMargins = pnlHeaders.Margin;
				NewMargins.Bottom = value;
				pnlHeaders.Margin = NewMargins;
			}
		}

		private int m_iLedFontSize;

		public int LedFontSize
		{
			get
			{
				return m_iLedFontSize;
			}

			// The LED setters follow one pattern: clamp, skip when unchanged, store, push to every
			// row, then redo the headers when column widths may change.
			set
			{
				if (value < 1)
					value = 1;
				if (value == m_iLedFontSize)
					return;

				m_iLedFontSize = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedFontSize = m_iLedFontSize);

				UpdateHeaderLabelBounds();
			}
		}

		private int m_iLedPaddingHoriz;

		public int LedPaddingHoriz
		{
			get
			{
				return m_iLedPaddingHoriz;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iLedPaddingHoriz)
					return;

				m_iLedPaddingHoriz = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedPaddingHoriz = m_iLedPaddingHoriz);

				UpdateHeaderLabelBounds();
			}
		}

		private int m_iLedPaddingVertical;

		public int LedPaddingVertical
		{
			get
			{
				return m_iLedPaddingVertical;
			}

			// Unlike the horizontal settings, this one does not rerun UpdateHeaderLabelBounds.
			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iLedPaddingVertical)
					return;

				m_iLedPaddingVertical = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedPaddingVertical = m_iLedPaddingVertical);
			}
		}

		private int m_iLedSpacing;

		public int LedSpacing
		{
			get
			{
				return m_iLedSpacing;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iLedSpacing)
					return;

				m_iLedSpacing = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedSpacing = m_iLedSpacing);

				UpdateHeaderLabelBounds();
			}
		}

		private Color m_oLedBackColor;

		public Color LedBackColor
		{
			get
			{
				return m_oLedBackColor;
			}

			set
			{
				if (value == m_oLedBackColor)
					return;

				m_oLedBackColor = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedBackColor = m_oLedBackColor);
			}
		}

		private LEDTypeEnum m_lLedDigitType;

		public LEDTypeEnum LedDigitType
		{
			get
			{
				return m_lLedDigitType;
			}

			set
			{
				if (value == m_lLedDigitType)
					return;

				m_lLedDigitType = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedDigitType = m_lLedDigitType);
			}
		}

		private int m_iLedMargin;

		public int LedMargin
		{
			get
			{
				return m_iLedMargin;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iLedMargin)
					return;
				m_iLedMargin = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.LedMargin = m_iLedMargin);

				UpdateHeaderLabelBounds();
			}
		}

		private int m_iPenaltyTimePaddingSeparator;
		public int PenaltyTimePaddingSeparator
		{
			get
			{
				return m_iPenaltyTimePaddingSeparator;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iPenaltyTimePaddingSeparator)
					return;
				m_iPenaltyTimePaddingSeparator = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PenaltyTimePaddingSeparator = m_iPenaltyTimePaddingSeparator);

				UpdateHeaderLabelBounds();
			}
		}

		private long[] m_lPenaltyTimeParts;

		public long[] PenaltyTimeParts
		{
			get
			{
				return m_lPenaltyTimeParts;
			}

			// Compared by reference: the same array instance returns early, and that reference is
			// handed to every row.
			set
			{
				if (value == m_lPenaltyTimeParts)
					return;

				m_lPenaltyTimeParts = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PenaltyTimeParts = m_lPenaltyTimeParts);

				UpdateHeaderLabelBounds();
			}
		}

		private Color m_oPenaltyTimeForeColor;
		public Color PenaltyTimeForeColor
		{
			get
			{
				return m_oPenaltyTimeForeColor;
			}

			set
			{
				if (value == m_oPenaltyTimeForeColor)
					return;
				m_oPenaltyTimeForeColor = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PenaltyTimeForeColor = m_oPenaltyTimeForeColor);
			}
		}

		private Color m_oPenaltyTimeSeparatorColor;
		public Color PenaltyTimeSeparatorColor
		{
			get
			{
				return m_oPenaltyTimeSeparatorColor;
			}

			set
			{
				if (value == m_oPenaltyTimeSeparatorColor)
					return;

				m_oPenaltyTimeSeparatorColor = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PenaltyTimeSeparatorColor = m_oPenaltyTimeSeparatorColor);
			}
		}

		private bool m_PlayerNumberVisible;
		public bool PlayerNumberVisible
		{
			get
			{
				return m_PlayerNumberVisible;
			}

			set
			{
				if (value == m_PlayerNumberVisible)
					return;
				m_PlayerNumberVisible = value;

				// The flag also hides the player header, through the IsVisible value
				// UpdateHeaderLabelBounds passes on.
				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PlayerNumberVisible = m_PlayerNumberVisible);

				// This impacts how the penalty time is balanced.
				m_oAddEditPenaltySetupInfo.PlayerNumberVisible = value;

				UpdateHeaderLabelBounds();
			}
		}

		private Color m_oPlayerNumberForeColor;
		public Color PlayerNumberForeColor
		{
			get
			{
				return m_oPlayerNumberForeColor;
			}

			set
			{
				if (value == m_oPlayerNumberForeColor)
					return;
				m_oPlayerNumberForeColor = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PlayerNumberForeColor = m_oPlayerNumberForeColor);
			}
		}

		private long m_lPlayerNumberMaxValue;
		public long PlayerNumberMaxValue
		{
			get
			{
				return m_lPlayerNumberMaxValue;
			}

			set
			{
				if (value == m_lPlayerNumberMaxValue)
					return;
				m_lPlayerNumberMaxValue = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PlayerNumberMaxValue = m_lPlayerNumberMaxValue);

				UpdateHeaderLabelBounds();
			}
		}

		private int m_iPlayerNumberPenaltyTimeSpacing;
		public int PlayerNumberPenaltyTimeSpacing
		{
			get
			{
				return m_iPlayerNumberPenaltyTimeSpacing;
			}

			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iPlayerNumberPenaltyTimeSpacing)
					return;
				m_iPlayerNumberPenaltyTimeSpacing = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.PlayerNumberPenaltyTimeSpacing = m_iPlayerNumberPenaltyTimeSpacing);

				UpdateHeaderLabelBounds();
			}
		}

		private int m_iPenaltySpacing;
		public int PenaltySpacing
		{
			get
			{
				return m_iPenaltySpacing;
			}

			// Sets the top margin of every row but the first, tracked by the closure flag; rows
			// made later get it in InitializeItemControl.
			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iPenaltySpacing)
					return;
				m_iPenaltySpacing = value;

				bool isFirstIteration = true;
				Padding NewMargin = default(Padding);

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) =>
				{
					// Skip the first row - no padding required.
					if (isFirstIteration)
						isFirstIteration = false;
					else
					{
						NewMargin = obj.ItemControl.Margin;
						NewMargin.Top = this.m_iPenaltySpacing;
						obj.ItemControl.Margin = NewMargin;
					}
				});
			}
		}

		private Keys m_lClearKey;
		public Keys ClearKey
		{
			get
			{
				return m_lClearKey;
			}

			// Keys left unset stay at Keys.None.
			set
			{
				if (value == m_lClearKey)
					return;
				m_lClearKey = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.ClearKey = m_lClearKey);
			}
		}

		private Keys m_lStartRunningKey;
		public Keys StartRunningKey
		{
			get
			{
				return m_lStartRunningKey;
			}

			set
			{
				if (value == m_lStartRunningKey)
					return;
				m_lStartRunningKey = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.StartRunningKey = m_lStartRunningKey);
			}
		}

		private Keys m_lStopRunningKey;
		public Keys StopRunningKey
		{
			get
			{
				return m_lStopRunningKey;
			}

			set
			{
				if (value == m_lStopRunningKey)
					return;
				m_lStopRunningKey = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.StopRunningKey = m_lStopRunningKey);
			}
		}

		private Keys m_lToggleRunningKey;
		public Keys ToggleRunningKey
		{
			get
			{
				return m_lToggleRunningKey;
			}

			set
			{
				if (value == m_lToggleRunningKey)
					return;
				m_lToggleRunningKey = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.ToggleRunningKey = m_lToggleRunningKey);
			}
		}

		private Keys m_lRemovePenaltyKey;
		public Keys RemovePenaltyKey
		{
			get
			{
				return m_lRemovePenaltyKey;
			}

			set
			{
				if (value == m_lRemovePenaltyKey)
					return;
				m_lRemovePenaltyKey = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.RemovePenaltyKey = m_lRemovePenaltyKey);
			}
		}

		private TimeHandler.TimeModeEnum m_lTimeMode;
		public TimeHandler.TimeModeEnum TimeMode
		{
			get
			{
				return m_lTimeMode;
			}

			set
			{
				if (value == m_lTimeMode)
					return;
				m_lTimeMode = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.TimeMode = m_lTimeMode);
			}
		}

		private TimeHandler.TimeChangeUnitEnum m_lUpDownKeysIncrementDecrementUnit;

		public TimeHandler.TimeChangeUnitEnum UpDownKeysIncrementDecrementUnit
		{
			get
			{
				return m_lUpDownKeysIncrementDecrementUnit;
			}

			set
			{
				if (value == m_lUpDownKeysIncrementDecrementUnit)
					return;

				m_lUpDownKeysIncrementDecrementUnit = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.UpDownKeysIncrementDecrementUnit = m_lUpDownKeysIncrementDecrementUnit);
			}
		}

		private Size m_oButtonSize;

		public Size ButtonSize
		{
			get
			{
				return m_oButtonSize;
			}

			// Each dimension is clamped to at least 1. Both add buttons are resized with the rows'
			// buttons.
			set
			{
				if (value.Width < 1)
					value.Width = 1;
				if (value.Height < 1)
					value.Height = 1;
				if (value == m_oButtonSize)
					return;

				m_oButtonSize = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.ButtonSize = m_oButtonSize);

				btnAddPenaltyRight.Size = m_oButtonSize;
				btnAddPenaltyLeft.Size = m_oButtonSize;
			}
		}

		private int m_iButtonSpacing;
		public int ButtonSpacing
		{
			get
			{
				return m_iButtonSpacing;
			}

			// The gap goes on the side facing the list: the Left margin of the right button and
			// the Right margin of the left button.
			set
			{
				if (value < 0)
					value = 0;
				if (value == m_iButtonSpacing)
					return;
				m_iButtonSpacing = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.ButtonSpacing = m_iButtonSpacing);

				var NewMargins = btnAddPenaltyRight.Margin;
				NewMargins.Left = m_iButtonSpacing;
				btnAddPenaltyRight.Margin = NewMargins;

				NewMargins = btnAddPenaltyLeft.Margin;
				NewMargins.Right = m_iButtonSpacing;
				btnAddPenaltyLeft.Margin = NewMargins;
			}
		}

		private bool m_EditPenaltyVisible;
		public bool EditPenaltyVisible
		{
			get
			{
				return m_EditPenaltyVisible;
			}

			set
			{
				if (value == m_EditPenaltyVisible)
					return;
				m_EditPenaltyVisible = value;
				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.EditPenaltyVisible = m_EditPenaltyVisible);
			}
		}

		private bool m_RemovePenaltyVisible;
		public bool RemovePenaltyVisible
		{
			get
			{
				return m_RemovePenaltyVisible;
			}

			set
			{
				if (value == m_RemovePenaltyVisible)
					return;
				m_RemovePenaltyVisible = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.RemovePenaltyVisible = m_RemovePenaltyVisible);
			}
		}

		private bool m_StartPenaltyVisible;
		public bool StartPenaltyVisible
		{
			get
			{
				return m_StartPenaltyVisible;
			}

			set
			{
				if (value == m_StartPenaltyVisible)
					return;
				m_StartPenaltyVisible = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.StartPenaltyVisible = m_StartPenaltyVisible);
			}
		}

		private bool m_StopPenaltyVisible;
		public bool StopPenaltyVisible
		{
			get
			{
				return m_StopPenaltyVisible;
			}

			set
			{
				if (value == m_StopPenaltyVisible)
					return;
				m_StopPenaltyVisible = value;

				m_oPenaltyIndexInfos.ForEach((PenaltyIndexInfo obj) => obj.ItemControl.StopPenaltyVisible = m_StopPenaltyVisible);
			}
		}

		private AddPenaltyLocationEnum m_lAddPenaltyLocation;

		public AddPenaltyLocationEnum AddPenaltyLocation
		{
			get
			{
				return m_lAddPenaltyLocation;
			}

			set
			{
				if (value == m_lAddPenaltyLocation)
					return;

				m_lAddPenaltyLocation = value;

				// Each button shows when its flag bit is set.
				btnAddPenaltyLeft.Visible = (m_lAddPenaltyLocation & AddPenaltyLocationEnum.Left) != 0;
				btnAddPenaltyRight.Visible = (m_lAddPenaltyLocation & AddPenaltyLocationEnum.Right) != 0;

			}
		}

		/// <summary>
		/// The indicator properties pass straight through to shpIndicators or tlpIndicators and
		/// keep no field of their own.
		/// </summary>
		public Color IndicatorForeColor
		{
			get
			{
				return shpIndicators.ForeColor;
			}

			set
			{
				shpIndicators.ForeColor = value;
			}
		}

		public Color IndicatorBackColor
		{
			get
			{
				return tlpIndicators.BackColor;
			}

			set
			{
				tlpIndicators.BackColor = value;
			}
		}

		public Color IndicatorUnlitColor
		{
			get
			{
				return shpIndicators.UnlitColor;
			}

			set
			{
				shpIndicators.UnlitColor = value;
			}
		}

		public Padding IndicatorPadding
		{
			get
			{
				return shpIndicators.Margin;
			}

			// This is the shape list's margin inside the coloured tlpIndicators box, so it acts as
			// that box's padding.
			set
			{
				shpIndicators.Margin = value;
			}
		}

		public Padding IndicatorMargin
		{
			get
			{
				return tlpIndicators.Margin;
			}

			set
			{
				tlpIndicators.Margin = value;
			}
		}

		public Size IndicatorShapeSize
		{
			get
			{
				return shpIndicators.ShapeSize;
			}

			set
			{
				if (value.Width < 1)
					value.Width = 1;
				if (value.Height < 1)
					value.Height = 1;
				shpIndicators.ShapeSize = value;
			}
		}

		public long IndicatorShapeSpacingPercent
		{
			get
			{
				return shpIndicators.ShapeSpacingPercent;
			}

			set
			{
				if (value < 0L)
					value = 0L;
				shpIndicators.ShapeSpacingPercent = value;
			}
		}

		public ShapeList.ShapeEnum IndicatorShape
		{
			get
			{
				return shpIndicators.Shape;
			}

			set
			{
				shpIndicators.Shape = value;
			}
		}

		public int IndicatorCornerRadiusPercent
		{
			get
			{
				return shpIndicators.CornerRadiusPercent;
			}

			set
			{
				if (value < 0)
					value = 0;
				shpIndicators.CornerRadiusPercent = value;
			}
		}

		public long IndicatorCount
		{
			get
			{
				return shpIndicators.ShapeCount;
			}

			// Negative counts become 0. The shapes are relit because a new shape starts in an
			// unknown lit state.
			set
			{
				if (value < 0L)
					value = 0L;

				shpIndicators.ShapeCount = value;
				UpdateIndicators();
			}
		}

		private bool m_IndicatorVisible;

		public bool IndicatorVisible
		{
			get
			{
				return m_IndicatorVisible;
			}

			// Hides the whole indicator box, background included.
			set
			{
				if (value == m_IndicatorVisible)
					return;

				m_IndicatorVisible = value;

				tlpIndicators.Visible = m_IndicatorVisible;
			}
		}
		/// <summary>
		/// These settings are stored only in the setup info, with negatives clamped to 0, and reach
		/// the dialog through Configure.
		/// </summary>
		public long TimeSelectMaxMinutes
		{
			get
			{
				return m_oAddEditPenaltySetupInfo.TimeSelectMaxMinutes;
			}

			set
			{
				if (value < 0L)
					value = 0L;
				m_oAddEditPenaltySetupInfo.TimeSelectMaxMinutes = value;
			}
		}

		public decimal TimeSelectMaxSeconds
		{
			get
			{
				return m_oAddEditPenaltySetupInfo.TimeSelectMaxSeconds;
			}

			set
			{
				if (value < 0M)
					value = 0M;
				m_oAddEditPenaltySetupInfo.TimeSelectMaxSeconds = value;
			}
		}

		public int TimeSelectSecondsDecimals
		{
			get
			{
				return m_oAddEditPenaltySetupInfo.TimeSelectSecondsDecimals;
			}

			set
			{
				if (value < 0)
					value = 0;
				m_oAddEditPenaltySetupInfo.TimeSelectSecondsDecimals = value;
			}
		}

		public CommonPenaltyLengthOption CommonPenaltyLengthOptions
		{
			get
			{
				return m_oAddEditPenaltySetupInfo.CommonPenaltyLengthOptions;
			}

			set
			{
				m_oAddEditPenaltySetupInfo.CommonPenaltyLengthOptions = value;
			}
		}
		#region "Hidden properties"
		public int ScrollBarWidth
		{
			get
			{
				return vsbPenaltyListScroll.Width;
			}

			// A width change raises SizeChanged, which moves the bar back to the right edge.
			set
			{
				if (value < 1)
					value = 1;
				vsbPenaltyListScroll.Width = value;
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Passes the ShapeList and Button types to the common helper, then gives the handler to
		/// the indicator list and to each existing row through their own methods. The handler is
		/// kept so rows created later get it too.
		/// </summary>
		public void AddPreviewKeyDownHandlerToChildren(PreviewKeyDownEventHandler TheHandler)
		{
			GALRARIX.Common.CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(TheHandler, this, new Type[] { typeof(ShapeList), typeof(Button) }, null);
			shpIndicators.AddPreviewKeyDownHandlerToChildren(TheHandler);

			foreach (var PenaltyIndexInfo in m_oPenaltyIndexInfos)
				PenaltyIndexInfo.ItemControl.AddPreviewKeyDownHandlerToChildren(TheHandler);

			m_oPreviewKeyDownHandlers.Add(TheHandler);
		}

		private List<PreviewKeyDownEventHandler> m_oPreviewKeyDownHandlers;

		/// <summary>
		/// Shows the scroll bar and hides it again right away, so it ends hidden, matching
		/// m_ScrollBarVisible's false starting value, after once being visible under the new
		/// handle.
		/// </summary>
		private void PenaltyListControl_HandleCreated(object sender, EventArgs e)
		{
			vsbPenaltyListScroll.Visible = true;
			vsbPenaltyListScroll.Visible = false;
		}
	}

}
