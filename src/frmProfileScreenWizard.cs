/*
 * Runs a modeless wizard of up to five steps that builds or edits a profile screen. It shows one
 * step control at a time inside a panel, below a row of breadcrumb links. Callers set Scoreboard,
 * Profile, ProfileScreen and Mode before showing it, and each setter copies its value into a
 * shared ProfileScreenWizardData object that every step control receives through Initialize. Every
 * move between steps goes through the CurrentStep property: the outgoing control can veto a
 * forward move, then a fresh control is created for the new step and the buttons and breadcrumb
 * are refreshed. Finishing keeps the edits; any other close runs the visited steps' cancel logic
 * in reverse and, in Edit mode, restores the snapshot taken when ProfileScreen was assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;

namespace GALRARIX.NetworkScoreboard
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class frmProfileScreenWizard : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				// The component container is disposed only on an explicit dispose, and the finally
				// block still disposes the base form if that throws.
				if (disposing && this.components != null) {
					this.components.Dispose();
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
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.tlpBreadcrumb = new System.Windows.Forms.TableLayoutPanel();
			this.lblBreadcrumbStep4to5 = new System.Windows.Forms.Label();
			this.lblBreadcrumbStep4 = new System.Windows.Forms.LinkLabel();
			this.lblBreadcrumbStep3 = new System.Windows.Forms.LinkLabel();
			this.lblBreadcrumbStep2to3 = new System.Windows.Forms.Label();
			this.lblBreadcrumbStep1 = new System.Windows.Forms.LinkLabel();
			this.lblBreadcrumbStep2 = new System.Windows.Forms.LinkLabel();
			this.lblBreadcrumbStep1to2 = new System.Windows.Forms.Label();
			this.lblBreadcrumbStep3to4 = new System.Windows.Forms.Label();
			this.lblBreadcrumbStep5 = new System.Windows.Forms.LinkLabel();
			this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.shpBreadcrumbDivider = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.pnlStepContainer = new System.Windows.Forms.Panel();
			this.tlpBreadcrumb.SuspendLayout();
			this.SuspendLayout();
			//
			//tlpBreadcrumb
			//
			this.tlpBreadcrumb.AutoSize = true;
			this.tlpBreadcrumb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpBreadcrumb.BackColor = System.Drawing.Color.Transparent;
			this.tlpBreadcrumb.ColumnCount = 10;
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep4to5, 8, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep4, 7, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep3, 4, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep2to3, 3, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep1, 0, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep2, 2, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep1to2, 1, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep3to4, 5, 0);
			this.tlpBreadcrumb.Controls.Add(this.lblBreadcrumbStep5, 9, 0);
			this.tlpBreadcrumb.Location = new System.Drawing.Point(16, 13);
			this.tlpBreadcrumb.Margin = new System.Windows.Forms.Padding(0);
			this.tlpBreadcrumb.Name = "tlpBreadcrumb";
			this.tlpBreadcrumb.RowCount = 1;
			this.tlpBreadcrumb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
			this.tlpBreadcrumb.Size = new System.Drawing.Size(520, 15);
			this.tlpBreadcrumb.TabIndex = 33;
			//
			//lblBreadcrumbStep4to5
			//
			this.lblBreadcrumbStep4to5.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep4to5.AutoSize = true;
			this.lblBreadcrumbStep4to5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep4to5.Location = new Point(369, 0);
			this.lblBreadcrumbStep4to5.Name = "lblBreadcrumbStep4to5";
			this.lblBreadcrumbStep4to5.Size = new Size(14, 15);
			this.lblBreadcrumbStep4to5.TabIndex = 34;
			this.lblBreadcrumbStep4to5.Text = "»";
			//
			//lblBreadcrumbStep4
			//
			this.lblBreadcrumbStep4.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep4.AutoSize = true;
			this.lblBreadcrumbStep4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep4.LinkArea = new LinkArea(0, 16);
			this.lblBreadcrumbStep4.Location = new Point(269, 0);
			this.lblBreadcrumbStep4.Margin = new System.Windows.Forms.Padding(0);
			this.lblBreadcrumbStep4.Name = "lblBreadcrumbStep4";
			this.lblBreadcrumbStep4.Size = new Size(97, 15);
			this.lblBreadcrumbStep4.TabIndex = 34;
			this.lblBreadcrumbStep4.TabStop = true;
			this.lblBreadcrumbStep4.Text = "Positioning Type";
			//
			//lblBreadcrumbStep3
			//
			this.lblBreadcrumbStep3.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep3.AutoSize = true;
			this.lblBreadcrumbStep3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep3.LinkArea = new LinkArea(0, 14);
			this.lblBreadcrumbStep3.Location = new Point(161, 0);
			this.lblBreadcrumbStep3.Margin = new System.Windows.Forms.Padding(0);
			this.lblBreadcrumbStep3.Name = "lblBreadcrumbStep3";
			this.lblBreadcrumbStep3.Size = new Size(88, 15);
			this.lblBreadcrumbStep3.TabIndex = 31;
			this.lblBreadcrumbStep3.TabStop = true;
			this.lblBreadcrumbStep3.Text = "Destination PC";
			//
			//lblBreadcrumbStep2to3
			//
			this.lblBreadcrumbStep2to3.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep2to3.AutoSize = true;
			this.lblBreadcrumbStep2to3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep2to3.Location = new Point(144, 0);
			this.lblBreadcrumbStep2to3.Name = "lblBreadcrumbStep2to3";
			this.lblBreadcrumbStep2to3.Size = new Size(14, 15);
			this.lblBreadcrumbStep2to3.TabIndex = 26;
			this.lblBreadcrumbStep2to3.Text = "»";
			//
			//lblBreadcrumbStep1
			//
			this.lblBreadcrumbStep1.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep1.AutoSize = true;
			this.lblBreadcrumbStep1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep1.LinkArea = new LinkArea(0, 11);
			this.lblBreadcrumbStep1.Location = new Point(0, 0);
			this.lblBreadcrumbStep1.Margin = new System.Windows.Forms.Padding(0);
			this.lblBreadcrumbStep1.Name = "lblBreadcrumbStep1";
			this.lblBreadcrumbStep1.Size = new Size(75, 15);
			this.lblBreadcrumbStep1.TabIndex = 22;
			this.lblBreadcrumbStep1.TabStop = true;
			this.lblBreadcrumbStep1.Text = "Screen Type";
			//
			//lblBreadcrumbStep2
			//
			this.lblBreadcrumbStep2.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep2.AutoSize = true;
			this.lblBreadcrumbStep2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep2.LinkArea = new LinkArea(0, 6);
			this.lblBreadcrumbStep2.Location = new Point(95, 0);
			this.lblBreadcrumbStep2.Margin = new System.Windows.Forms.Padding(0);
			this.lblBreadcrumbStep2.Name = "lblBreadcrumbStep2";
			this.lblBreadcrumbStep2.Size = new Size(46, 15);
			this.lblBreadcrumbStep2.TabIndex = 23;
			this.lblBreadcrumbStep2.TabStop = true;
			this.lblBreadcrumbStep2.Text = "Design";
			//
			//lblBreadcrumbStep1to2
			//
			this.lblBreadcrumbStep1to2.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep1to2.AutoSize = true;
			this.lblBreadcrumbStep1to2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep1to2.Location = new Point(78, 0);
			this.lblBreadcrumbStep1to2.Name = "lblBreadcrumbStep1to2";
			this.lblBreadcrumbStep1to2.Size = new Size(14, 15);
			this.lblBreadcrumbStep1to2.TabIndex = 24;
			this.lblBreadcrumbStep1to2.Text = "»";
			//
			//lblBreadcrumbStep3to4
			//
			this.lblBreadcrumbStep3to4.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep3to4.AutoSize = true;
			this.lblBreadcrumbStep3to4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep3to4.Location = new Point(252, 0);
			this.lblBreadcrumbStep3to4.Name = "lblBreadcrumbStep3to4";
			this.lblBreadcrumbStep3to4.Size = new Size(14, 15);
			this.lblBreadcrumbStep3to4.TabIndex = 27;
			this.lblBreadcrumbStep3to4.Text = "»";
			//
			//lblBreadcrumbStep5
			//
			this.lblBreadcrumbStep5.Anchor = AnchorStyles.Left;
			this.lblBreadcrumbStep5.AutoSize = true;
			this.lblBreadcrumbStep5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblBreadcrumbStep5.LinkArea = new LinkArea(0, 0);
			this.lblBreadcrumbStep5.Location = new Point(386, 0);
			this.lblBreadcrumbStep5.Margin = new System.Windows.Forms.Padding(0);
			this.lblBreadcrumbStep5.Name = "lblBreadcrumbStep5";
			this.lblBreadcrumbStep5.Size = new Size(134, 15);
			this.lblBreadcrumbStep5.TabIndex = 35;
			this.lblBreadcrumbStep5.Text = "Specific Positioning";
			this.lblBreadcrumbStep5.UseMnemonic = false;
			//
			//ShapeContainer1
			//
			this.ShapeContainer1.Location = new Point(0, 0);
			this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.ShapeContainer1.Name = "ShapeContainer1";
			this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {this.shpBreadcrumbDivider});
			this.ShapeContainer1.Size = new Size(676, 336);
			this.ShapeContainer1.TabIndex = 34;
			this.ShapeContainer1.TabStop = false;
			//
			//shpBreadcrumbDivider
			//
			this.shpBreadcrumbDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.shpBreadcrumbDivider.BorderColor = SystemColors.ControlDark;
			this.shpBreadcrumbDivider.Name = "shpBreadcrumbDivider";
			this.shpBreadcrumbDivider.X1 = 17;
			this.shpBreadcrumbDivider.X2 = 653;
			this.shpBreadcrumbDivider.Y1 = 35;
			this.shpBreadcrumbDivider.Y2 = 35;
			//
			//btnNext
			//
			this.btnNext.Location = new Point(569, 297);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(91, 23);
			this.btnNext.TabIndex = 36;
			this.btnNext.Text = "Finish";
			this.btnNext.UseVisualStyleBackColor = true;
			//
			//btnPrevious
			//
			this.btnPrevious.Location = new Point(16, 297);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new Size(91, 23);
			this.btnPrevious.TabIndex = 35;
			this.btnPrevious.Text = "Previous Step";
			this.btnPrevious.UseVisualStyleBackColor = true;
			//
			//pnlStepContainer
			//
			this.pnlStepContainer.Location = new Point(17, 61);
			this.pnlStepContainer.Name = "pnlStepContainer";
			this.pnlStepContainer.Size = new Size(643, 230);
			this.pnlStepContainer.TabIndex = 37;
			//
			//frmProfileScreenWizard
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(676, 336);
			this.Controls.Add(this.pnlStepContainer);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.tlpBreadcrumb);
			this.Controls.Add(this.ShapeContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProfileScreenWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Screen Wizard";
			this.tlpBreadcrumb.ResumeLayout(false);
			this.tlpBreadcrumb.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal virtual System.Windows.Forms.TableLayoutPanel tlpBreadcrumb {
			get { return _tlpBreadcrumb; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _tlpBreadcrumb = value; }
		}
		private System.Windows.Forms.TableLayoutPanel _tlpBreadcrumb;

		internal virtual System.Windows.Forms.Label lblBreadcrumbStep4to5 {
			get { return _lblBreadcrumbStep4to5; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep4to5 = value; }
		}
		private System.Windows.Forms.Label _lblBreadcrumbStep4to5;

		internal virtual System.Windows.Forms.LinkLabel lblBreadcrumbStep4 {
			get { return _lblBreadcrumbStep4; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep4 = value; }
		}
		private System.Windows.Forms.LinkLabel _lblBreadcrumbStep4;

		internal virtual System.Windows.Forms.LinkLabel lblBreadcrumbStep3 {
			get { return _lblBreadcrumbStep3; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep3 = value; }
		}
		private System.Windows.Forms.LinkLabel _lblBreadcrumbStep3;

		internal virtual System.Windows.Forms.Label lblBreadcrumbStep2to3 {
			get { return _lblBreadcrumbStep2to3; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep2to3 = value; }
		}
		private System.Windows.Forms.Label _lblBreadcrumbStep2to3;

		internal virtual System.Windows.Forms.LinkLabel lblBreadcrumbStep1 {
			get { return _lblBreadcrumbStep1; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep1 = value; }
		}
		private System.Windows.Forms.LinkLabel _lblBreadcrumbStep1;

		internal virtual System.Windows.Forms.LinkLabel lblBreadcrumbStep2 {
			get { return _lblBreadcrumbStep2; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep2 = value; }
		}
		private System.Windows.Forms.LinkLabel _lblBreadcrumbStep2;

		internal virtual System.Windows.Forms.Label lblBreadcrumbStep1to2 {
			get { return _lblBreadcrumbStep1to2; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep1to2 = value; }
		}
		private System.Windows.Forms.Label _lblBreadcrumbStep1to2;

		internal virtual System.Windows.Forms.Label lblBreadcrumbStep3to4 {
			get { return _lblBreadcrumbStep3to4; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep3to4 = value; }
		}
		private System.Windows.Forms.Label _lblBreadcrumbStep3to4;

		internal virtual System.Windows.Forms.LinkLabel lblBreadcrumbStep5 {
			get { return _lblBreadcrumbStep5; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _lblBreadcrumbStep5 = value; }
		}
		private System.Windows.Forms.LinkLabel _lblBreadcrumbStep5;

		internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1 {
			get { return _ShapeContainer1; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _ShapeContainer1 = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape shpBreadcrumbDivider {
			get { return _shpBreadcrumbDivider; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _shpBreadcrumbDivider = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape _shpBreadcrumbDivider;

		internal virtual System.Windows.Forms.Button btnNext {
			get { return _btnNext; }
			// Each assignment unhooks btnNext_Click from the previous button and hooks it to the
			// new one, so one Click subscription follows whichever button is current; the
			// assignment in InitializeComponent is what wires the handler.
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				EventHandler value_Click = btnNext_Click;
				if (_btnNext != null) {
					_btnNext.Click -= value_Click;
				}
				_btnNext = value;
				if (_btnNext != null) {
					_btnNext.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnNext;

		internal virtual System.Windows.Forms.Button btnPrevious {
			get { return _btnPrevious; }
			// Same rewiring as btnNext, for btnPrevious_Click.
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				EventHandler value_Click = btnPrevious_Click;
				if (_btnPrevious != null) {
					_btnPrevious.Click -= value_Click;
				}
				_btnPrevious = value;
				if (_btnPrevious != null) {
					_btnPrevious.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnPrevious;

		internal virtual System.Windows.Forms.Panel pnlStepContainer {
			get { return _pnlStepContainer; }
			[MethodImpl(MethodImplOptions.Synchronized)] set { _pnlStepContainer = value; }
		}
		private System.Windows.Forms.Panel _pnlStepContainer;

		/// <summary>
		/// Shows the form modeless over owner and keeps CloseCallback, which OnFormClosed invokes
		/// on every close path after any revert work.
		/// </summary>
		public void ShowAndExecute(IWin32Window owner, ExecuteDelegate CloseCallback)
		{
			this.m_oCloseCallback = CloseCallback;
			this.Show(owner);
		}

		public ProfileScreen ProfileScreen {
			get { return this.m_oProfileScreen; }
			// Scoreboard must be set first, because PopulateDataFromProfileScreen dereferences
			// m_oScoreboard whenever a non-null screen is given.
			set {
				this.m_oProfileScreen = value;
				this.m_oData.ProfileScreen = this.m_oProfileScreen;

				if (this.m_oProfileScreen != null) {
					// The snapshot is a separate ProfileScreen filled through Copy; OnFormClosed
					// copies it back onto the live screen on a non-OK close in Edit mode.
					this.m_oOriginalProfileScreen = new ProfileScreen();
					this.m_oOriginalProfileScreen.Copy(this.m_oProfileScreen);
					this.m_oData.OriginalProfileScreen = this.m_oOriginalProfileScreen;

					this.PopulateDataFromProfileScreen();
				}
			}
		}
		private ProfileScreen m_oProfileScreen;
		private ProfileScreen m_oOriginalProfileScreen;

		public ModeEnum Mode {
			get { return this.m_oMode; }
			set {
				// Until Mode or Title is set, the caption keeps the designer's text.
				this.m_oMode = value;
				this.UpdateMyText();
			}
		}
		private ModeEnum m_oMode;

		public string Title {
			get { return this.m_sTitle; }
			set {
				this.m_sTitle = value;
				this.UpdateMyText();
			}
		}
		private string m_sTitle = null;

		private void UpdateMyText()
		{
			// A non-null Title always wins; with Title null the caption comes from the mode.
			if (this.m_sTitle == null) {
				switch (this.m_oMode) {
					case ModeEnum.Add:
						this.Text = "Add Screen Wizard";
						break;
					case ModeEnum.Edit:
						this.Text = "Edit Screen Wizard";
						break;
				}
			} else {
				this.Text = this.m_sTitle;
			}
		}

		public BaseNetworkScoreboard Scoreboard {
			get { return this.m_oScoreboard; }
			set
			{
				this.m_oScoreboard = value;
				// The form keeps its own icon when the scoreboard or its icon is null.
				if (this.m_oScoreboard != null && this.m_oScoreboard.Icon != null) {
					this.Icon = this.m_oScoreboard.Icon;
				}
				this.m_oData.Scoreboard = this.m_oScoreboard;
			}
		}
		private BaseNetworkScoreboard m_oScoreboard;

		public Profile Profile {
			get { return this.m_oProfile; }
			set {
				this.m_oProfile = value;
				this.m_oData.Profile = this.m_oProfile;
			}
		}
		private Profile m_oProfile;

		/// <summary>
		/// Read only in the Load handler, which looks it up in the filtered step list; None, or a
		/// step that was filtered out, falls back to step 1.
		/// </summary>
		public StepEnum InitialStep {
			get { return this.m_lInitialStep; }
			set { this.m_lInitialStep = value; }
		}
		private StepEnum m_lInitialStep = StepEnum.None;

		/// <summary>
		/// Set only through the constructor; null or an empty array leaves all five steps in place.
		/// </summary>
		public StepEnum[] VisibleSteps {
			get { return this.m_lVisibleSteps; }
		}
		private StepEnum[] m_lVisibleSteps = null;

		/// <summary>
		/// Only CancelWizard assigns this, so it stays None after Finish or a window close.
		/// </summary>
		public CloseActionEnum CloseAction {
			get { return this.m_lCloseAction; }
		}
		private CloseActionEnum m_lCloseAction = CloseActionEnum.None;

		public CancelPromptEnum CancelPrompt {
			get { return this.m_lCancelPrompt; }
			set { this.m_lCancelPrompt = value; }
		}
		private CancelPromptEnum m_lCancelPrompt = CancelPromptEnum.None;
		/// <summary>
		/// Latches true after the first accepted cancel so the FormClosing handler does not prompt
		/// again when CancelWizard calls Close; nothing resets it.
		/// </summary>
		private bool m_CancelBypass = false;

		public ForceLocalDestinationReasonEnum ForceLocalDestinationReason {
			get { return this.m_lForceLocalDestinationReason; }
			set { this.m_lForceLocalDestinationReason = value; }
		}
		private ForceLocalDestinationReasonEnum m_lForceLocalDestinationReason = ForceLocalDestinationReasonEnum.None;

		public frmProfileScreenWizard() : this(null)
		{
		}

		public frmProfileScreenWizard(StepEnum[] TheVisibleSteps)
		{
			this.FormClosing += new FormClosingEventHandler(this.frmProfileScreenWizard_FormClosing);
			this.Load += new EventHandler(this.frmProfileScreenWizard_Load);

			this.m_oSteps = new System.Collections.Generic.List<StepInfo>();
			this.m_iCurrentStep = 0;

			this.m_oData = new ProfileScreenWizardData();

			// CreateSteps needs the breadcrumb labels built here, so it must come after this call.
			this.InitializeComponent();

			this.m_oData.ProfileScreenWizard = this;

			this.m_lVisibleSteps = TheVisibleSteps;
			this.CreateSteps();
			// Filtering runs before RegisterBreadcrumbLinks because each link handler captures an
			// index into the filtered m_oSteps list.
			this.FilterVisibleSteps();

			this.RegisterBreadcrumbLinks();
		}

		private void PopulateDataFromProfileScreen()
		{
			// When no type matches the ID, ProfileScreenTypeGroup keeps its previous value, and
			// that value is still recorded as the original group.
			ProfileScreenType oProfileScreenType = this.m_oScoreboard.GetProfileScreenTypeByID(this.m_oProfileScreen.ScreenTypeID.Value);
			if (oProfileScreenType != null) {
				this.m_oData.ProfileScreenTypeGroup = oProfileScreenType.ProfileScreenTypeGroup;
			}
			this.m_oData.OriginalProfileScreenTypeGroup = this.m_oData.ProfileScreenTypeGroup;
		}

		/// <summary>
		/// Binds one step to its breadcrumb link, the separator after it (null for the last step),
		/// the control type to instantiate and its StepEnum value.
		/// </summary>
		private class StepInfo
		{
			public LinkLabel BreadcrumbLabel {
				get { return this._BreadcrumbLabel; }
				set { this._BreadcrumbLabel = value; }
			}
			private LinkLabel _BreadcrumbLabel;

			public Label BreadcrumbSeparatorNextLabel {
				get { return this._BreadcrumbSeparatorNextLabel; }
				set { this._BreadcrumbSeparatorNextLabel = value; }
			}
			private Label _BreadcrumbSeparatorNextLabel;

			public Type StepControlType {
				get { return this._StepControlType; }
				set { this._StepControlType = value; }
			}
			private Type _StepControlType;

			public StepEnum StepValue {
				get { return this._StepValue; }
				set { this._StepValue = value; }
			}
			private StepEnum _StepValue;

			public StepInfo(LinkLabel TheBreadcrumbLabel, Label TheBreadcrumbSeparatorNextLabel, Type TheStepControlType, StepEnum TheStepValue)
			{
				this.BreadcrumbLabel = TheBreadcrumbLabel;
				this.BreadcrumbSeparatorNextLabel = TheBreadcrumbSeparatorNextLabel;
				this.StepControlType = TheStepControlType;
				this.StepValue = TheStepValue;
			}

			/// <summary>
			/// Builds a new instance through the type's parameterless constructor on every call, so
			/// each visit and each cancel works on a fresh control; state that must persist lives
			/// in the shared wizard data.
			/// </summary>
			public ctlProfileScreenWizardStep CreateStepControl()
			{
				if (this.StepControlType == null) {
					return null;
				} else {
					return (ctlProfileScreenWizardStep)Activator.CreateInstance(this.StepControlType);
				}
			}
		}

		private void CreateSteps()
		{
			System.Collections.Generic.List<StepInfo> oSteps = this.m_oSteps;
			oSteps.Clear();
			//                                    breadcrumb link                 breadcrumb separator label          step control                                          step value
			oSteps.Add(new StepInfo(this.lblBreadcrumbStep1, this.lblBreadcrumbStep1to2, typeof(ctlProfileScreenWizardStep1), StepEnum.ScreenTypeGroup));
			oSteps.Add(new StepInfo(this.lblBreadcrumbStep2, this.lblBreadcrumbStep2to3, typeof(ctlProfileScreenWizardStep2), StepEnum.ScreenType));
			oSteps.Add(new StepInfo(this.lblBreadcrumbStep3, this.lblBreadcrumbStep3to4, typeof(ctlProfileScreenWizardStep3), StepEnum.Destination));
			oSteps.Add(new StepInfo(this.lblBreadcrumbStep4, this.lblBreadcrumbStep4to5, typeof(ctlProfileScreenWizardStep4), StepEnum.PositioningType));
			oSteps.Add(new StepInfo(this.lblBreadcrumbStep5, null,                       typeof(ctlProfileScreenWizardStep5), StepEnum.SpecificPositioning));
		}

		private void FilterVisibleSteps()
		{
			System.Collections.Generic.Dictionary<StepEnum, bool> oVisibleStepValues = new System.Collections.Generic.Dictionary<StepEnum, bool>();

			if (this.m_lVisibleSteps == null) {
				return;
			}

			if (this.m_lVisibleSteps.Length == 0) {
				return;
			}

			foreach (StepEnum lVisibleStep in this.m_lVisibleSteps) {
				// Duplicate entries in the input collapse into one dictionary key.
				oVisibleStepValues[lVisibleStep] = true;
			}

			// Walks backward so RemoveAt does not shift entries not yet visited. Example with
			// ScreenType and Destination visible: indexes 4 and 3 are removed and hidden; index 2
			// (Destination) is now last, so its 3to4 separator is hidden; index 1 keeps its
			// separator; index 0 is removed with its label and 1to2 separator. This leaves "Design
			// » Destination PC".
			for (int I = this.m_oSteps.Count - 1; I >= 0; I = (I - 1)) {
				StepInfo oInfo = this.m_oSteps[I];
				if (!oVisibleStepValues.ContainsKey(oInfo.StepValue)) {
					this.m_oSteps.RemoveAt(I);
					if (oInfo.BreadcrumbLabel != null) {
						oInfo.BreadcrumbLabel.Visible = false;
					}
					if (oInfo.BreadcrumbSeparatorNextLabel != null) {
						oInfo.BreadcrumbSeparatorNextLabel.Visible = false;
					}
				}
				if (I >= (this.m_oSteps.Count - 1)) {
					if (oInfo.BreadcrumbSeparatorNextLabel != null) {
						oInfo.BreadcrumbSeparatorNextLabel.Visible = false;
					}
				}
			}
		}

		private void RegisterBreadcrumbLinks()
		{
			int loopTo = this.m_oSteps.Count - 1;
			for (int iStepIndex = 0; iStepIndex <= loopTo; iStepIndex++) {
				this.RegisterBreadcrumbLink(iStepIndex);
			}
		}
		private void RegisterBreadcrumbLink(int TheStepIndex)
		{
			StepInfo oInfo = this.m_oSteps[TheStepIndex];
			if (oInfo.BreadcrumbLabel != null) {
				// The handler captures the per-call parameter TheStepIndex, so each link jumps to
				// its own 1-based step; UpdateBreadcrumbForStep gives a link area only to steps
				// before the current one.
				oInfo.BreadcrumbLabel.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e) {
					this.CurrentStep = TheStepIndex + 1;
				};
			}
		}

		/// <summary>
		/// Steps in display order after filtering. CurrentStep is a 1-based index into this list,
		/// and 0 means no step has been entered yet.
		/// </summary>
		private System.Collections.Generic.List<StepInfo> m_oSteps;
		private int m_iCurrentStep;

		private ProfileScreenWizardData m_oData;

		private int CurrentStep {
			get { return this.m_iCurrentStep; }
			set {
				// Out-of-range values are ignored silently, so 0 cannot be set again once a step
				// has been entered.
				if (value < 1) {
					return;
				}
				if (value > this.m_oSteps.Count) {
					return;
				}

				// Setting the current step again counts as backward, so the control is exited and
				// a fresh one entered without a CanContinue check.
				bool IsForward = (value > this.m_iCurrentStep);

				// The outgoing control can block only forward moves; backward moves always
				// proceed.
				if (!this.CurrentStepExit(IsForward)) {
					return;
				}

				this.m_iCurrentStep = value;
				this.CurrentStepEnter(IsForward);
			}
		}

		private void CurrentStepEnter(bool IsForward)
		{
			StepInfo oInfo = this.m_oSteps[this.m_iCurrentStep - 1];

			this.UpdateButtonsForStep();
			this.UpdateBreadcrumbForStep(oInfo);

			// Assigning the property also hooks the control's three events. Initialize must come
			// before StepEnter so the step sees the shared data, and Next is enabled from
			// CanContinue only after StepEnter has run.
			this.m_oStepControl = oInfo.CreateStepControl();
			if (this.m_oStepControl != null) {
				this.m_oStepControl.Initialize(this.m_oData);
				this.m_oStepControl.StepEnter();

				this.btnNext.Enabled = this.m_oStepControl.CanContinue;

				this.m_oStepControl.Location = Point.Empty;
				this.pnlStepContainer.Controls.Add(this.m_oStepControl);
				this.m_oStepControl.Visible = true;
			}
		}

		private bool CurrentStepExit(bool IsForward)
		{
			if (this.m_oStepControl != null) {
				if (IsForward && !this.m_oStepControl.CanContinue) {
					return false;
				}
				// The control is detached from the panel before StepExit and then cleared through
				// the property, which unhooks its events so it can no longer toggle Next or report
				// changes.
				this.pnlStepContainer.Controls.Remove(this.m_oStepControl);
				this.m_oStepControl.StepExit(IsForward);
				this.m_oStepControl = null;
			}
			return true;
		}

		private bool IsFirstStep {
			// Also true at 0, before Load enters the first step.
			get { return (this.CurrentStep <= 1); }
		}

		private bool IsLastStep {
			get { return (this.CurrentStep == this.m_oSteps.Count); }
		}

		private void PreviousStep()
		{
			// On the first step the Previous button reads Cancel, so it routes to CancelWizard
			// with no close action.
			if (this.IsFirstStep) {
				this.CancelWizard(CloseActionEnum.None);
				return;
			}
			this.CurrentStep = this.CurrentStep - 1;
		}

		private void NextStep()
		{
			if (this.IsLastStep) {
				// DialogResult is set to OK before Close so the FormClosing handler skips the
				// cancel prompt and OnFormClosed keeps the edits.
				this.DialogResult = DialogResult.OK;
				this.Hide();
				this.Close();
				return;
			}
			this.CurrentStep = this.CurrentStep + 1;
		}

		private void UpdateButtonsForStep()
		{
			if (this.IsFirstStep) {
				this.btnPrevious.Text = "Cancel";
			} else {
				this.btnPrevious.Text = "Previous Step";
			}
			if (this.IsLastStep) {
				this.btnNext.Text = "Finish";
			} else {
				this.btnNext.Text = "Next Step";
			}
		}

		private void UpdateBreadcrumbForStep(StepInfo TheStep)
		{
			bool IsFound = false;
			bool IsCurrentStep;
			bool IsPreviousStep;

			// Steps before TheStep become links over their whole text, TheStep is bold with no
			// link, and later steps are regular with no link. On step 3 of 5, steps 1–2 are links,
			// step 3 is bold and steps 4–5 are plain.
			foreach (StepInfo CurStep in this.m_oSteps) {
				if (CurStep == TheStep) {
					IsFound = true;
					IsCurrentStep = true;
					IsPreviousStep = false;
				} else if (IsFound) {
					IsCurrentStep = false;
					IsPreviousStep = false;
				} else {
					IsCurrentStep = false;
					IsPreviousStep = true;
				}

				if (CurStep.BreadcrumbLabel != null) {
					var oBreadcrumbLabel = CurStep.BreadcrumbLabel;

					if (IsCurrentStep) {
						oBreadcrumbLabel.Font = new Font(oBreadcrumbLabel.Font, FontStyle.Bold);
					} else {
						oBreadcrumbLabel.Font = new Font(oBreadcrumbLabel.Font, FontStyle.Regular);
					}

					if (IsPreviousStep) {
						oBreadcrumbLabel.LinkArea = new LinkArea(0, oBreadcrumbLabel.Text.Length);
					} else {
						// A default LinkArea is empty, which leaves the label with no clickable
						// link.
						oBreadcrumbLabel.LinkArea = new LinkArea();
					}
				}
			}
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			this.PreviousStep();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.NextStep();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Anything other than OK, including a window close with no result set, is handled as a
			// cancel.
			if (this.DialogResult == DialogResult.OK) {
				this.CurrentStepExit(true);
			} else {
				this.CurrentStepExit(false);
				// The shown control is exited first, and then every visited step gets its cancel
				// call.
				this.CancelSteps();

				if (this.m_oMode == ModeEnum.Edit) {
					// When the shared data flags the screen as removed, it is removed and then
					// re-added after the restore, so listeners see Remove then Add. Otherwise the
					// restored screen's destination is rebuilt from its state, pushed to the
					// scoreboard as an edit and applied to displays.
					if (Conversions.ToBoolean(this.m_oData.ScreenRemoved)) {
						this.m_oScoreboard.ProfileScreenRemoveForProfileScreen(this.m_oProfileScreen);
						this.CallProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));

						this.m_oProfileScreen.Copy(this.m_oOriginalProfileScreen);

						this.m_oScoreboard.ProfileScreenAddForProfileScreen(this.m_oProfileScreen);
						this.CallProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Add));
					} else {
						this.m_oProfileScreen.Copy(this.m_oOriginalProfileScreen);
						this.m_oProfileScreen.UpdateScreenDestinationFromState();

						this.m_oScoreboard.ProfileScreenEdit(this.m_oProfileScreen.ScreenDestination);
						this.m_oScoreboard.UpdateProfileScreenForDisplays(this.m_oProfileScreen.ScreenDestination, false);
						this.CallProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit));
					}
				}
			}

			// The callback runs after any revert and before the base class raises FormClosed.
			if (this.m_oCloseCallback != null) {
				this.m_oCloseCallback();
			}
			base.OnFormClosed(e);
		}

		private void CancelSteps()
		{
			// Walks from the current step back to the first so later steps undo before earlier
			// ones; on step 3 the order is 3, 2, 1. Steps past the current one are not touched,
			// and at step 0 nothing runs.
			for (int I = this.m_iCurrentStep; I >= 1; I = (I - 1)) {
				StepInfo oInfo = this.m_oSteps[I - 1];
				ctlProfileScreenWizardStep oStep = oInfo.CreateStepControl();
				if (oStep != null) {
					oStep.Initialize(this.m_oData);
					oStep.StepCancel();
				}
			}
		}

		private void frmProfileScreenWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK) {
				return;
			}

			// Keeps the form open when the user declines; once CancelWizard has already confirmed,
			// the bypass flag makes this pass without a second prompt.
			e.Cancel = !this.CancellingContinue();
		}

		private void frmProfileScreenWizard_Load(object sender, EventArgs e)
		{
			if (this.Owner != null) {
				if (this.StartPosition == FormStartPosition.CenterParent) {
					// The form is centred through the common helper only when it has an owner and
					// the start position is CenterParent.
					GALRARIX.Common.CommonFunctions.CenterFormInParent(this, this.Owner);
				}
			}

			if (this.m_lInitialStep != StepEnum.None) {
				// FindIndex gives a 0-based index or -1, which is converted below to a 1-based
				// step.
				int iStep = this.m_oSteps.FindIndex(delegate(StepInfo CurStep) {
					return CurStep.StepValue == this.m_lInitialStep;
				});

				if (iStep >= 0) {
					this.CurrentStep = iStep + 1;
					return;
				}
			}
			// The first entry goes from 0 to 1, so it counts as forward, and with no current
			// control the exit step cannot block it.
			this.CurrentStep = 1;
		}

		private ctlProfileScreenWizardStep m_oStepControl {
			get { return this._m_oStepControl; }
			// Like the button wrappers, each assignment moves the three event subscriptions from
			// the old control to the new one; assigning null only unhooks them.
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				var wlProfileScreenChanged = new ctlProfileScreenWizardStep.ProfileScreenChangedEventHandler(this.m_oStepControl_ProfileScreenChanged);
				var wlPositionUsingCoordinatesSelecting = new ctlProfileScreenWizardStep.PositionUsingCoordinatesSelectingEventHandler(this.m_oStepControl_PositionUsingCoordinatesSelecting);
				var wlCanContinueChanged = new ctlProfileScreenWizardStep.CanContinueChangedEventHandler(this.m_oStepControlStep_CanContinueChanged);
				if (this._m_oStepControl != null) {
					this._m_oStepControl.ProfileScreenChanged -= wlProfileScreenChanged;
					this._m_oStepControl.PositionUsingCoordinatesSelecting -= wlPositionUsingCoordinatesSelecting;
					this._m_oStepControl.CanContinueChanged -= wlCanContinueChanged;
				}
				this._m_oStepControl = value;
				if (this._m_oStepControl != null) {
					this._m_oStepControl.ProfileScreenChanged += wlProfileScreenChanged;
					this._m_oStepControl.PositionUsingCoordinatesSelecting += wlPositionUsingCoordinatesSelecting;
					this._m_oStepControl.CanContinueChanged += wlCanContinueChanged;
				}
			}

		}
		private ctlProfileScreenWizardStep _m_oStepControl;

		private void m_oStepControlStep_CanContinueChanged(object sender, bool CanContinue)
		{
			// Keeps Next in step with the shown control while it changes its mind.
			this.btnNext.Enabled = CanContinue;
		}

		/// <summary>
		/// None means no initial step; the other values appear in the order CreateSteps registers
		/// them.
		/// </summary>
		public enum StepEnum
		{
			None,
			ScreenTypeGroup,
			ScreenType,
			Destination,
			PositioningType,
			SpecificPositioning
		}

		internal enum CloseActionEnum
		{
			None,
			ManageDestinations,
		}

		internal enum CancelPromptEnum
		{
			None,
			NewProfileNotCreated
		}

		internal enum ForceLocalDestinationReasonEnum
		{
			None,
			FirstScreen,
			LastScreen
		}

		internal enum ModeEnum
		{
			Add,
			Edit
		}

		public void CancelWizard(CloseActionEnum TheCloseAction)
		{
			// The close action is recorded only after the prompt is accepted; a declined prompt
			// leaves the form open and CloseAction unchanged.
			if (!this.CancellingContinue()) {
				return;
			}
			this.m_lCloseAction = TheCloseAction;
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
			this.Close();
		}

		private bool CancellingContinue()
		{
			if (this.m_CancelBypass) {
				return true;
			}
			// Only a Yes answer continues; any other CancelPrompt value skips the question.
			if (this.m_lCancelPrompt == CancelPromptEnum.NewProfileNotCreated) {
				if (Microsoft.VisualBasic.Interaction.MsgBox("The new profile will not be created unless it has a screen. Cancel anyway?", Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Question, this.Text) != Microsoft.VisualBasic.MsgBoxResult.Yes) {
					return false;
				}
			}
			// From here on every later cancel or close passes without asking.
			this.m_CancelBypass = true;
			return true;
		}

		protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
		{
			ShapeContainer oShapeContainer = this.ShapeContainer1;
			// The ref parameter needs a local, which is written back through the property before
			// the base scaling runs.
			GALRARIX.Common.CommonFunctions.ScaleShapes(ref oShapeContainer, factor, specified);
			this.ShapeContainer1 = oShapeContainer;
			base.ScaleControl(factor, specified);
		}

		#region Events

		public delegate void ProfileScreenChangedDelegate(frmProfileScreenWizard sender, ProfileScreenSelector.ProfileScreenChangedEventArgs e);

		public ProfileScreenChangedDelegate ProfileScreenChangedCallback
		{
			get { return this.m_oProfileScreenChangedCallback; }
			set { this.m_oProfileScreenChangedCallback = value; }
		}
		private ProfileScreenChangedDelegate m_oProfileScreenChangedCallback;

		private void CallProfileScreenChanged(ProfileScreenSelector.ProfileScreenChangedEventArgs e)
		{
			// Add and Edit bring the wizard forward when it is visible; Remove does not. The
			// external callback is optional.
			switch (e.ChangeType) {
				case ProfileScreenSelector.ProfileScreenChangeTypeEnum.Add:
					this.BringToFrontIfVisible();
					break;
				case ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit:
					this.BringToFrontIfVisible();
					break;
			}

			if (this.m_oProfileScreenChangedCallback == null) {
				return;
			}
			this.m_oProfileScreenChangedCallback(this, e);
		}
		private void BringToFrontIfVisible()
		{
			if (!this.Visible) {
				return;
			}
			this.Activate();
		}

		public delegate void PositionUsingCoordinatesSelectingDelegate(frmProfileScreenWizard sender, ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e);

		public PositionUsingCoordinatesSelectingDelegate PositionUsingCoordinatesSelectingCallback
		{
			get { return this.m_oPositionUsingCoordinatesSelectingCallback; }
			set { this.m_oPositionUsingCoordinatesSelectingCallback = value; }
		}
		private PositionUsingCoordinatesSelectingDelegate m_oPositionUsingCoordinatesSelectingCallback;

		private void m_oStepControl_PositionUsingCoordinatesSelecting(object sender, ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e)
		{
			// Forwards the step's request with the wizard as sender; it is dropped when no
			// callback is set.
			if (this.m_oPositionUsingCoordinatesSelectingCallback != null) {
				this.m_oPositionUsingCoordinatesSelectingCallback(this, e);
			}
		}

		private void m_oStepControl_ProfileScreenChanged(object sender, ProfileScreenSelector.ProfileScreenChangedEventArgs e)
		{
			// Changes raised by a step take the same path as the wizard's own revert
			// notifications, including the bring-to-front handling.
			this.CallProfileScreenChanged(e);
		}

		#endregion

		public delegate void ExecuteDelegate();
		/// <summary>
		/// Set by ShowAndExecute and invoked from OnFormClosed when not null.
		/// </summary>
		private ExecuteDelegate m_oCloseCallback;
	}
}
