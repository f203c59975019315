/*
 * Lets the user pick a screen design for a profile screen by laying out one name-and-screenshot
 * column per available ProfileScreenType in a horizontally scrolling table. On step entry it
 * builds a ScreenTypeControls for each type, adds it to the table and checks the one whose ID
 * matches the profile screen's current type. Clicking a design checks it, unchecks the rest,
 * scrolls to it and writes its ID back. Scrolling moves in whole design widths, taken as the table
 * width divided by the number of designs. On exit, a changed type removes the old screen from the
 * scoreboard and raises a Remove change.
 */
using Microsoft.VisualBasic;
using GALRARIX.NetworkScoreboard.My;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	internal partial class ctlProfileScreenWizardStep2
	{

		/// <summary>
		/// One entry per design, in the order the types were enumerated; a position in this list is
		/// the design index used by the scroll methods.
		/// </summary>
		private System.Collections.Generic.List<ctlProfileScreenWizardStep2.ScreenTypeControls> m_oScreenTypeControls = new System.Collections.Generic.List<ctlProfileScreenWizardStep2.ScreenTypeControls>();
		/// <summary>
		/// Position of the design that matched on entry, or -1 when none matched; read on Load to
		/// bring that design into view.
		/// </summary>
		private int m_iFoundScreenIndex = -1;

		public ctlProfileScreenWizardStep2()
		{
			this.Load += this.ctlProfileScreenWizardStep2_Load;

			//This call is required by the designer.
			InitializeComponent();
		}

	protected override void StepEnterInternal()
	{
		int TheScreenTypeIndex = -1;

		base.StepEnterInternal();

		//From here until pnlScroll.ResumeLayout call below: Do not trigger
		//layout events until we're done
		this.pnlScroll.SuspendLayout();

		//Allow the design table panel to size itself automatically
		//After we populate it
		this.tlpScreenDesigns.AutoSize = true;

		foreach (ProfileScreenType TheProfileScreenType in Data.ProfileScreenTypeGroup.ProfileScreenTypes)
		{
			TheScreenTypeIndex += 1;

			ScreenTypeControls TheControls = new ScreenTypeControls(TheProfileScreenType);
			m_oScreenTypeControls.Add(TheControls);

			// Setting Table places this design's label and picture into a column of the table.
			TheControls.Table = this.tlpScreenDesigns;

			// Checking here, before Checked is subscribed below, highlights the match without
			// running ScreenTypeChecked, so entering the step neither scrolls nor rewrites the ID.
			if (TheProfileScreenType.ID == Data.ProfileScreen.ScreenTypeID.Value) {
				TheControls.IsChecked = true;
				m_iFoundScreenIndex = TheScreenTypeIndex;
			}

			TheControls.Checked += this.ScreenTypeChecked;
		}

		//If we dind't find a match between the ProfileScreen and the list of available types...
		if (m_iFoundScreenIndex < 0)
		{
			//Reset the screen type ID to none
			Data.ProfileScreen.ScreenTypeID.Value = "";
		}

		//Position screens at upper left of scroll area
		this.tlpScreenDesigns.Location = Point.Empty;

		//Allow the resizing and the layout events to occur again
		this.pnlScroll.ResumeLayout();
	}

	protected override void StepExitInternal(bool IsForward)
	{
		//Check if they selected a different screen
		base.StepExitInternal(IsForward);
		// Compares the chosen ID with the one held on entry; leaving in either direction counts,
		// since IsForward is only passed to the base.
		if (Data.ProfileScreen.ScreenTypeID.Value != Data.OriginalProfileScreen.ScreenTypeID.Value)
		{
			//If they did, remove the old screen from all scoreboards. We'll
			//create a new one on final exit
			Data.Scoreboard.ProfileScreenRemoveForProfileScreen(Data.ProfileScreen);
			Data.ScreenRemoved = true;
			this.OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));
		}
	}

	private void ScreenTypeChecked(ScreenTypeControls sender)
	{
		//Deselect all others
		foreach (ScreenTypeControls TheControls in m_oScreenTypeControls)
		{
			// Setting IsChecked to false never raises Checked, so this loop cannot re-enter
			// ScreenTypeChecked.
			if (TheControls != sender)
			{
				TheControls.IsChecked = false;
			}
		}

		//Select this one
		ScrollToScreenType(sender.ProfileScreenType);
		Data.ProfileScreen.ScreenTypeID.Value = sender.ProfileScreenType.ID;

		//And then Enable or disable the continue button appropriately
		CheckCanContinue();
	}

	public override bool CanContinue
	{
		get
		{
			// False until a design is checked, and also after an entry that found no match,
			// because the ID was then reset to empty.
			return !string.IsNullOrEmpty(Data.ProfileScreen.ScreenTypeID.Value);
		}
	}

	private void pnlScroll_Layout(object sender, LayoutEventArgs e)
	{
		var panel = this.tlpScreenDesigns;
		int TheLeft;
		int TheTop;

		//Center screenshots horizontally
		//Start at left if scroll area not wide enough to hold it
		if (panel.Width > pnlScroll.ClientSize.Width)
		{
			TheLeft = 0;
		}
		else
		{
			// Splits the spare width evenly on both sides; e.g. a client width of 561 and a table
			// 230 wide give (561 - 230) / 2 = 165.5, which Math.Round takes to 166.
			TheLeft = (int)Math.Round((pnlScroll.ClientSize.Width - panel.Width) / 2.0);
		}
		panel.Left = TheLeft;

		//Center screenshots vertically
		//Start at top if scroll area not tall enough to hold it
		if (panel.Height > pnlScroll.ClientSize.Height)
		{
			TheTop = 0;
		}
		else
		{
			TheTop = (int)Math.Round((pnlScroll.ClientSize.Height - panel.Height) / 2.0);
		}
		panel.Top = TheTop;

		panel = null;

		// Makes the scroll bar's small step one design width.
		this.pnlScroll.HorizontalScroll.SmallChange = GetScreenTypeWidth();
	}

		private void btnLeft_Click(object sender, EventArgs e)
		{
			this.ScrollDirection(-1);
		}

		private void btnRight_Click(object sender, EventArgs e)
		{
			this.ScrollDirection(1);
		}

		private void ScrollToFoundScreenType()
		{
			if (m_iFoundScreenIndex >= 0)
			{
				this.ScrollToScreenIndex(m_iFoundScreenIndex);
			}
		}

		private void ScrollToScreenType(ProfileScreenType TheScreenType)
		{
			int TheScreenIndex = 0;

			foreach(ScreenTypeControls TheControls in m_oScreenTypeControls) {
				if (TheScreenType == TheControls.ProfileScreenType)
				{
					this.ScrollToScreenIndex(TheScreenIndex);
					break;
				}
				TheScreenIndex += 1;
			}
		}

		private void ScrollToScreenIndex(int TheScreenIndex)
		{
			// Centres the design in the visible area: its left edge minus half the room left
			// around it. With designs 230 wide and a client width of 561, index 2 gives 460 -
			// 165.5 = 294.5, which rounds to 294; index 0 asks for a negative position.
			this.pnlScroll.AutoScrollPosition = new Point((int)Math.Round(TheScreenIndex * this.GetScreenTypeWidth() - (this.pnlScroll.ClientSize.Width - this.GetScreenTypeWidth()) / 2.0), 0);
		}

		private void ScrollDirection(int TheDirection)
		{
			// Pages by as many whole designs as fit in the visible width, in the sign of
			// TheDirection; e.g. 561 / 230 floors to 2, so each arrow moves two designs.
			// TheDirection must be non-zero; the arrows pass only -1 or 1.
			this.ScrollByScreenTypes((int)Math.Round(Math.Floor(this.pnlScroll.ClientSize.Width / (double)this.GetScreenTypeWidth()) * TheDirection / Math.Abs(TheDirection)));
		}

		private void ScrollByScreenTypes(int Distance)
		{
			// The AutoScrollPosition getter returns the offset negated while the setter takes it
			// positive, hence the 0 minus; e.g. scrolled 100 across, a Distance of 2 with designs
			// 230 wide asks for 100 + 460 = 560.
			this.pnlScroll.AutoScrollPosition = new Point(0 - this.pnlScroll.AutoScrollPosition.X + Distance * this.GetScreenTypeWidth(), 0);
		}

		/// <summary>
		/// Assumes all columns are equally wide; e.g. a table 690 wide holding three designs gives
		/// 230.
		/// </summary>
		private int GetScreenTypeWidth()
		{
			// no designs yet while the designer lays the step out (Mono raises Layout there)
			return (int)Math.Round(this.tlpScreenDesigns.Width / (double)Math.Max(1, this.m_oScreenTypeControls.Count));
		}

		private void ctlProfileScreenWizardStep2_Load(object sender, EventArgs e)
		{
			// Does nothing unless StepEnterInternal has already found a matching design.
			this.ScrollToFoundScreenType();
		}

		/// <summary>
		/// Owns the name label and bordered picture of one design and places them as one column of
		/// a TableLayoutPanel; it tracks the checked state and raises Checked when the user picks
		/// the design.
		/// </summary>
		private class ScreenTypeControls
		{

		private System.Windows.Forms.Label m_oNameLabel = null;
		private System.Windows.Forms.Panel _m_oPictureContainer;
		/// <summary>
		/// This property and m_oPicture both move their Click handler to each newly assigned
		/// control, so clicks on the padding and on the screenshot both check this design.
		/// </summary>
		private System.Windows.Forms.Panel m_oPictureContainer
		{
			get
			{
				return _m_oPictureContainer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = m_oPictureContainer_Click;
				if (_m_oPictureContainer != null)
				{
					_m_oPictureContainer.Click -= value_Click;
				}
				_m_oPictureContainer = value;
				if (_m_oPictureContainer != null)
				{
					_m_oPictureContainer.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.PictureBox _m_oPicture;
		private System.Windows.Forms.PictureBox m_oPicture
		{
			get
			{
				return _m_oPicture;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = m_oPicture_Click;
				if (_m_oPicture != null)
				{
					_m_oPicture.Click -= value_Click;
				}
				_m_oPicture = value;
				if (_m_oPicture != null)
				{
					_m_oPicture.Click += value_Click;
				}
			}
		}
		private TableLayoutPanel m_oTable = null;
			private ProfileScreenType m_oProfileScreenType = null;
			private bool m_IsChecked = false;

			public delegate void CheckedEventHandler(ScreenTypeControls sender);
			public event CheckedEventHandler Checked;

			public ScreenTypeControls(ProfileScreenType TheProfileScreenType)
			{
				m_oProfileScreenType = TheProfileScreenType;

			m_oNameLabel = new Label();
			this.m_oNameLabel.Text = m_oProfileScreenType.Name;
			this.m_oNameLabel.Font = new Font(this.m_oNameLabel.Font, FontStyle.Bold);
			this.m_oNameLabel.TextAlign = ContentAlignment.BottomCenter;
			this.m_oNameLabel.AutoSize = true;
			// Caps the label at the 230-pixel width of the picture container, so long names wrap
			// instead of widening the column.
			this.m_oNameLabel.MaximumSize = new Size(230, 0);
			this.m_oNameLabel.Dock = DockStyle.Fill;
			this.m_oNameLabel.Padding = new Padding(5);
			this.m_oNameLabel.Margin = new Padding(0);

			m_oPicture = new PictureBox();
			this.m_oPicture.SizeMode = PictureBoxSizeMode.Zoom;
			this.m_oPicture.Dock = DockStyle.Fill;
			this.m_oPicture.BackColor = Color.DarkGray;
			this.m_oPicture.BorderStyle = BorderStyle.FixedSingle;
			// A type without a screenshot shows the dark grey background instead.
			if (!(m_oProfileScreenType.Screenshot == null)) {
				this.m_oPicture.Image = m_oProfileScreenType.Screenshot;
			}

			m_oPictureContainer = new Panel();
			this.m_oPictureContainer.BackColor = Color.FromKnownColor(KnownColor.Control);
			this.m_oPictureContainer.BorderStyle = BorderStyle.FixedSingle;
			this.m_oPictureContainer.Padding = new Padding(7);
			this.m_oPictureContainer.Margin = new Padding(0);
			this.m_oPictureContainer.Size = new Size(230, 138);
			this.m_oPictureContainer.Controls.Add(this.m_oPicture);
		}

			public ProfileScreenType ProfileScreenType
			{
				get
				{
					return m_oProfileScreenType;
				}
			}

			public TableLayoutPanel Table
			{
				get
				{
					return m_oTable;
				}
				set
				{
					// Assigning the same table again is a no-op, so its controls are not added to
					// it twice.
					if (value == this.m_oTable)
					{
						return;
					}

					if (m_oTable != null)
					{
						this.m_oTable.Controls.Remove(this.m_oNameLabel);
						this.m_oTable.Controls.Remove(this.m_oPictureContainer);
						// Gives back the column this design held in the old table.
						this.m_oTable.ColumnCount -= 1;
					}

					this.m_oTable = value;

					if (m_oTable != null)
					{
						this.m_oTable.Controls.Add(this.m_oNameLabel);
						this.m_oTable.Controls.Add(this.m_oPictureContainer);
						// The table has just placed the container in a free cell; that column
						// becomes this design's column, and both controls are then pinned to it,
						// label in row 0 and picture in row 1.
						var TheColumnIndex = this.m_oTable.GetPositionFromControl(this.m_oPictureContainer).Column;
						this.m_oTable.SetCellPosition(this.m_oNameLabel, new TableLayoutPanelCellPosition(TheColumnIndex, 0));
						this.m_oTable.SetCellPosition(this.m_oPictureContainer, new TableLayoutPanelCellPosition(TheColumnIndex, 1));
						// Grows the column count when the assigned column lies past it.
						if (TheColumnIndex >= this.m_oTable.ColumnCount)
						{
							this.m_oTable.ColumnCount += 1;
						}
						if (this.m_oTable.ColumnStyles.Count < this.m_oTable.ColumnCount)
						{
							this.m_oTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
						}
						// Overrides any existing style for the column, including the table's
						// initial fixed 230-pixel one, so each column fits its content.
						this.m_oTable.ColumnStyles[TheColumnIndex].SizeType = SizeType.AutoSize;
					}
				}
			}

			public bool IsChecked
			{
				get
				{
					return m_IsChecked;
				}
				set
				{
					// Only a real change recolours the container or raises Checked, so setting
					// true twice notifies once.
					if (value == this.m_IsChecked)
					{
						return;
					}

					this.m_IsChecked = value;
					if (m_IsChecked)
					{
						this.m_oPictureContainer.BackColor = Color.Orange;
						// Checked fires only on becoming checked; unchecking just restores the
						// default colour.
						CheckedEventHandler TheHandler = this.Checked;
						if (TheHandler != null)
						{
							TheHandler(this);
						}
					}
					else
					{
						this.m_oPictureContainer.BackColor = Color.FromKnownColor(KnownColor.Control);
					}
				}
			}

			private void m_oPictureContainer_Click(object sender, EventArgs e)
			{
				// Selection is never undone here; a design is unchecked only when
				// ScreenTypeChecked clears the others.
				this.IsChecked = true;
			}

			private void m_oPicture_Click(object sender, EventArgs e)
			{
				this.IsChecked = true;
			}
	}
	}
}
