/*
 * Shows one profile screen as a single row: a sentence of plain text and clickable links saying
 * which computer the screen appears on and how it is positioned, plus warning, edit and remove
 * buttons. Link clicks and button clicks go to the ProfileScreenListCallbacks given at
 * construction, each with the wizard step to open. The row rebuilds its text and warning whenever
 * the scoreboard, profile screen, screen destination or remote receiver client raises a change
 * event. These subscriptions are made and dropped by the setters of the wrapped fields, so
 * assigning null to them detaches the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.ScoreboardConnection;
using GALRARIX.Scoreboard;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// A user control for one profile screen entry. It keeps no copy of the description and
	/// recomputes it from the profile screen on every update.
	/// </summary>
	[DesignerGenerated()]
	internal class ctlProfileScreenListItem : UserControl
	{
		
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Assigning null through these properties unsubscribes the row from the
					// scoreboard, profile screen, destination and client events, so those objects
					// stop calling a disposed control.
					m_oScoreboard = null;
					m_oProfileScreen = null;
					m_oScreenDestination = null;
					m_oClient = null;
				}
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Runs even if releasing the components throws, so the base control is always
				// disposed.
				base.Dispose(disposing);
			}
		}
		
		private IContainer components;
		/// <summary>
		/// Lays out one row of four auto-sized columns: the connection panel (holding the warning
		/// button, hidden until a warning exists), the info link label, the edit button and the
		/// remove button. Assigning the controls through their properties here also attaches their
		/// click handlers.
		/// </summary>
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tlpMain = new TableLayoutPanel();
			btnRemove = new Button();
			btnEdit = new Button();
			lblInfo = new LinkLabel();
			pnlConnection = new Panel();
			btnWarning = new Button();
			ttInfo = new ToolTip(components);
			tlpMain.SuspendLayout();
			pnlConnection.SuspendLayout();
			SuspendLayout();
			//
			//tlpMain
			//
			tlpMain.AutoSize = true;
			tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tlpMain.ColumnCount = 4;
			tlpMain.ColumnStyles.Add(new ColumnStyle());
			tlpMain.ColumnStyles.Add(new ColumnStyle());
			tlpMain.ColumnStyles.Add(new ColumnStyle());
			tlpMain.ColumnStyles.Add(new ColumnStyle());
			tlpMain.Controls.Add(btnRemove, 3, 0);
			tlpMain.Controls.Add(btnEdit, 2, 0);
			tlpMain.Controls.Add(lblInfo, 1, 0);
			tlpMain.Controls.Add(pnlConnection, 0, 0);
			tlpMain.Dock = DockStyle.Fill;
			tlpMain.Location = new Point(0, 0);
			tlpMain.Margin = new Padding(0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 1;
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25.0f));
			tlpMain.Size = new Size(103, 25);
			tlpMain.TabIndex = 0;
			//
			//btnRemove
			//
			btnRemove.Image = My.Resources.Resources.Remove;
			btnRemove.Location = new Point(78, 0);
			btnRemove.Margin = new Padding(0);
			btnRemove.Name = "btnRemove";
			btnRemove.Size = new Size(25, 25);
			btnRemove.TabIndex = 3;
			ttInfo.SetToolTip(btnRemove, "Remove screen");
			btnRemove.UseVisualStyleBackColor = true;

			//
			//btnEdit
			//
			btnEdit.Image = My.Resources.Resources.Edit;
			btnEdit.Location = new Point(53, 0);
			btnEdit.Margin = new Padding(0);
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new Size(25, 25);
			btnEdit.TabIndex = 2;
			ttInfo.SetToolTip(btnEdit, "Edit screen");
			btnEdit.UseVisualStyleBackColor = true;

			//
			//lblInfo
			//
			lblInfo.Anchor = AnchorStyles.Left;
			lblInfo.AutoSize = true;
			lblInfo.Location = new Point(28, 6);
			lblInfo.Margin = new Padding(3, 0, 0, 0);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(25, 13);
			lblInfo.TabIndex = 1;
			lblInfo.TabStop = true;
			lblInfo.Text = "Info";
			lblInfo.TextAlign = ContentAlignment.MiddleLeft;
			//
			//pnlConnection
			//
			pnlConnection.Controls.Add(btnWarning);
			pnlConnection.Location = new Point(0, 0);
			pnlConnection.Margin = new Padding(0);
			pnlConnection.Name = "pnlConnection";
			pnlConnection.Size = new Size(25, 25);
			pnlConnection.TabIndex = 0;
			//
			//btnWarning
			//
			btnWarning.Dock = DockStyle.Fill;
			btnWarning.FlatAppearance.BorderColor = SystemColors.Window;
			btnWarning.FlatAppearance.BorderSize = 0;
			btnWarning.FlatStyle = FlatStyle.Flat;
			btnWarning.Image = My.Resources.Resources.Warning;
			btnWarning.Location = new Point(0, 0);
			btnWarning.Margin = new Padding(0);
			btnWarning.Name = "btnWarning";
			btnWarning.Size = new Size(25, 25);
			btnWarning.TabIndex = 0;
			btnWarning.UseVisualStyleBackColor = true;
			btnWarning.Visible = false;
			//
			//ctlProfileScreenListItem
			//
			AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(tlpMain);
			Margin = new Padding(0, 1, 0, 1);
			Name = "ctlProfileScreenListItem";
			Size = new Size(103, 25);
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			pnlConnection.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		internal TableLayoutPanel tlpMain;
		private Button _btnWarning;

		internal Button btnWarning
		{
			get
			{
				return _btnWarning;
			}
			// Synchronized locks the instance while the old control is swapped out, so the
			// unsubscribe, the assignment and the subscribe happen as one step.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A fresh delegate is created on every set. Removing it still detaches the earlier
				// subscription, because delegates with the same target and method compare equal.
				EventHandler value_btnWarning_Click = new EventHandler(btnWarning_Click);
				if (_btnWarning != null)
				{
					_btnWarning.Click -= value_btnWarning_Click;
				}
				_btnWarning = value;
				if (_btnWarning != null)
				{
					_btnWarning.Click += value_btnWarning_Click;
				}
			}
		}
		private LinkLabel _lblInfo;

		internal LinkLabel lblInfo
		{
			get
			{
				return _lblInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value_lblInfo_LinkClicked = new LinkLabelLinkClickedEventHandler(lblInfo_LinkClicked);
				if (_lblInfo != null)
				{
					_lblInfo.LinkClicked -= value_lblInfo_LinkClicked;
				}
				_lblInfo = value;
				if (_lblInfo != null)
				{
					_lblInfo.LinkClicked += value_lblInfo_LinkClicked;
				}
			}
		}
		private Button _btnEdit;

		internal Button btnEdit
		{
			get
			{
				return _btnEdit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_btnEdit_Click = new EventHandler(btnEdit_Click);
				if (_btnEdit != null)
				{
					_btnEdit.Click -= value_btnEdit_Click;
				}
				_btnEdit = value;
				if (_btnEdit != null)
				{
					_btnEdit.Click += value_btnEdit_Click;
				}
			}
		}
		private Button _btnRemove;

		internal Button btnRemove
		{
			get
			{
				return _btnRemove;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_btnRemove_Click = new EventHandler(btnRemove_Click);
				if (_btnRemove != null)
				{
					_btnRemove.Click -= value_btnRemove_Click;
				}
				_btnRemove = value;
				if (_btnRemove != null)
				{
					_btnRemove.Click += value_btnRemove_Click;
				}
			}
		}
		internal Panel pnlConnection;
		internal ToolTip ttInfo;
		private BaseNetworkScoreboard _m_oScoreboard;

		private BaseNetworkScoreboard m_oScoreboard
		{
			get
			{
				return _m_oScoreboard;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The row listens for display changes of every destination and filters them in the
				// handler.
				BaseNetworkScoreboard.DestinationDisplaysUpdatedEventHandler value_m_oScoreboard_DestinationDisplaysUpdated = new BaseNetworkScoreboard.DestinationDisplaysUpdatedEventHandler(m_oScoreboard_DestinationDisplaysUpdated);
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.DestinationDisplaysUpdated -= value_m_oScoreboard_DestinationDisplaysUpdated;
				}
				_m_oScoreboard = value;
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.DestinationDisplaysUpdated += value_m_oScoreboard_DestinationDisplaysUpdated;
				}
			}
		}
		private ProfileScreen _m_oProfileScreen;

		private ProfileScreen m_oProfileScreen
		{
			get
			{
				return _m_oProfileScreen;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ProfileScreen.FormStateChangedEventHandler value_m_oProfileScreen_FormStateChanged = new ProfileScreen.FormStateChangedEventHandler(m_oProfileScreen_FormStateChanged);
				if (_m_oProfileScreen != null)
				{
					_m_oProfileScreen.FormStateChanged -= value_m_oProfileScreen_FormStateChanged;
				}
				_m_oProfileScreen = value;
				if (_m_oProfileScreen != null)
				{
					_m_oProfileScreen.FormStateChanged += value_m_oProfileScreen_FormStateChanged;
				}
			}
		}
		private ScreenDestination _m_oScreenDestination;

		private ScreenDestination m_oScreenDestination
		{
			get
			{
				return _m_oScreenDestination;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ScreenDestination.UpdatedForDisplaysEventHandler value_m_oScreenDestination_UpdatedForDisplays = new ScreenDestination.UpdatedForDisplaysEventHandler(m_oScreenDestination_UpdatedForDisplays);
				if (_m_oScreenDestination != null)
				{
					_m_oScreenDestination.UpdatedForDisplays -= value_m_oScreenDestination_UpdatedForDisplays;
				}
				_m_oScreenDestination = value;
				if (_m_oScreenDestination != null)
				{
					_m_oScreenDestination.UpdatedForDisplays += value_m_oScreenDestination_UpdatedForDisplays;
				}
			}
		}
		/// <summary>
		/// A plain field with no event wiring; every user action in the row is forwarded to it.
		/// </summary>
		private ProfileScreenListCallbacks m_oCallbacks;
		private ScoreboardConnectionReceiverClient _m_oClient;

		private ScoreboardConnectionReceiverClient m_oClient
		{
			get
			{
				return _m_oClient;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Both connect and disconnect are handled, so the warning button appears and
				// disappears with the connection state.
				ScoreboardConnectionReceiverClient.DisconnectedEventHandler value_m_oClient_Disconnected = new ScoreboardConnectionReceiverClient.DisconnectedEventHandler(m_oClient_Disconnected);
				ScoreboardConnectionReceiverClient.ConnectedEventHandler value_m_oClient_Connected = new ScoreboardConnectionReceiverClient.ConnectedEventHandler(m_oClient_Connected);
				if (_m_oClient != null)
				{
					_m_oClient.Disconnected -= value_m_oClient_Disconnected;
					_m_oClient.Connected -= value_m_oClient_Connected;
				}
				_m_oClient = value;
				if (_m_oClient != null)
				{
					_m_oClient.Disconnected += value_m_oClient_Disconnected;
					_m_oClient.Connected += value_m_oClient_Connected;
				}
			}
		}

		/// <summary>
		/// InitializeComponent must run first because UpdateDisplay writes into lblInfo, tlpMain
		/// and btnWarning. TheProfileScreen must not be null, because its ScreenDestination is read
		/// at once.
		/// </summary>
		public ctlProfileScreenListItem(BaseNetworkScoreboard TheScoreboard, ProfileScreen TheProfileScreen, ProfileScreenListCallbacks TheCallbacks)
		{
			InitializeComponent();
			m_oScoreboard = TheScoreboard;
			m_oProfileScreen = TheProfileScreen;
			m_oScreenDestination = m_oProfileScreen.ScreenDestination;
			m_oCallbacks = TheCallbacks;
			// Only remote destinations supply a receiver client. For any other destination
			// m_oClient stays null, so GetWarningReason can never report NotConnected.
			if (m_oProfileScreen.ScreenDestination != null && m_oProfileScreen.ScreenDestination.Destination is DestinationRemote)
			{
				m_oClient = ((DestinationRemote)m_oProfileScreen.ScreenDestination.Destination).Receiver;
			}
			UpdateDisplay();
		}

		/// <summary>
		/// Joins the pieces into one label text and records a link range for each link piece, then
		/// sets the warning button from the current warning reason.
		/// </summary>
		private void UpdateDisplay()
		{
			string sText = "";
			List<LinkLabel.Link> oLinks = new List<LinkLabel.Link>();
			List<DisplayPiece> colDisplayPieces = GetDisplayPieces();

			foreach (DisplayPiece oCurPiece in colDisplayPieces)
			{
				if (oCurPiece is DisplayPieceLink)
				{
					DisplayPieceLink oCurLink = (DisplayPieceLink)oCurPiece;
					// The link starts at the text length before its piece is appended. Example:
					// after "Appears on " (11 characters), a destination named "PC1" becomes a
					// link with start 11 and length 3, carrying its wizard step as link data.
					oLinks.Add(new LinkLabel.Link(sText.Length, oCurLink.Text.Length, oCurLink.LinkStep));
				}
				sText += oCurPiece.Text;
			}

			// Layout is suspended while the text, links and warning change, so the table resizes
			// only once.
			tlpMain.SuspendLayout();
			LinkLabel oCurLabel = lblInfo;
			oCurLabel.Text = sText;
			// Old links are cleared first because their ranges refer to the previous text.
			oCurLabel.Links.Clear();
			foreach (LinkLabel.Link oCurLink in oLinks)
			{
				oCurLabel.Links.Add(oCurLink);
			}
			oCurLabel = null;

			// For None the button is hidden and its old tooltip is left in place.
			switch (GetWarningReason())
			{
			case WarningReasonEnum.None:
				btnWarning.Visible = false;
				break;
			case WarningReasonEnum.NotConnected:
				ttInfo.SetToolTip(btnWarning, "The destination for this screen is not connected.  Click to edit the destination.");
				btnWarning.Visible = true;
				break;
			case WarningReasonEnum.ScreenOutOfBounds:
				ttInfo.SetToolTip(btnWarning, "This screen has been hidden because it is off of the visible displays.  Click to show it and edit its position.");
				btnWarning.Visible = true;
				break;
			}
			tlpMain.ResumeLayout();
		}

		/// <summary>
		/// A plain text fragment of the description.
		/// </summary>
		private class DisplayPiece
		{
			private string _Text;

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

			public DisplayPiece(string TheText)
			{
				Text = TheText;
			}
		}

		/// <summary>
		/// A fragment shown as a link. LinkStep becomes the link data that lblInfo_LinkClicked
		/// reads back.
		/// </summary>
		private class DisplayPieceLink : DisplayPiece
		{

			private frmProfileScreenWizard.StepEnum _LinkStep;
			public frmProfileScreenWizard.StepEnum LinkStep
			{
				get
				{
					return _LinkStep;
				}
				set
				{
					_LinkStep = value;
				}
			}

			public DisplayPieceLink(string TheText, frmProfileScreenWizard.StepEnum TheLinkStep) : base(TheText)
			{
				LinkStep = TheLinkStep;
			}
		}

		/// <summary>
		/// Builds the sentence "Appears on &lt;destination&gt; positioned ...", whose wording
		/// depends on FormStateMode. Each variable part links to the wizard step that edits it.
		/// </summary>
		private List<DisplayPiece> GetDisplayPieces()
		{
			List<DisplayPiece> colDisplayPieces = new List<DisplayPiece>();
			colDisplayPieces.Add(new DisplayPiece("Appears on "));
			colDisplayPieces.Add(new DisplayPieceLink(GetDestinationName(), frmProfileScreenWizard.StepEnum.Destination));

			ProfileScreen oProfileScreen = m_oProfileScreen;
			string sFormat;
			switch (oProfileScreen.FormStateMode.Value)
			{
			case FormState.FormStateModeEnum.Interactive:
				{
					string sFullScreenOrMaximizedOnScreen = GetInteractiveFullScreenOrMaximizedOnScreen();
					if (!string.IsNullOrEmpty(sFullScreenOrMaximizedOnScreen))
					{
						sFullScreenOrMaximizedOnScreen = " on " + sFullScreenOrMaximizedOnScreen;
					}

					// Precedence is full screen, then maximized, then the live CurrentBounds, with
					// the stored FormBounds used when CurrentBounds is empty. Example: FormBounds
					// 800x600 at (100,50) with empty CurrentBounds gives "800 x 600 at 100, 50".
					if (oProfileScreen.IsFullScreen.Value)
					{
						sFormat = "Full Screen" + sFullScreenOrMaximizedOnScreen;
					}
					else if (oProfileScreen.IsMaximized.Value)
					{
						sFormat = "Maximized" + sFullScreenOrMaximizedOnScreen;
					}
					else if (oProfileScreen.CurrentBounds == Rectangle.Empty)
					{
						sFormat = FormatBounds(oProfileScreen.FormBounds);
					}
					else
					{
						sFormat = FormatBounds(oProfileScreen.CurrentBounds);
					}

					colDisplayPieces.Add(new DisplayPiece(" positioned "));
					colDisplayPieces.Add(new DisplayPieceLink("Interactively", frmProfileScreenWizard.StepEnum.PositioningType));
					colDisplayPieces.Add(new DisplayPiece(" ("));
					colDisplayPieces.Add(new DisplayPieceLink(sFormat, frmProfileScreenWizard.StepEnum.SpecificPositioning));
					colDisplayPieces.Add(new DisplayPiece(")"));
				}
				break;
			case FormState.FormStateModeEnum.Display:
				{
					// GetDestinationByID may return null; the display is then described by the
					// location of DisplayBounds instead of by a display name.
					DestinationBase oDestination = m_oScoreboard.GetDestinationByID(oProfileScreen.DestinationID.Value);
					if (oProfileScreen.IsFullScreen.Value)
					{
						sFormat = "Full Screen";
					}
					else
					{
						sFormat = FormatBounds(oProfileScreen.FormBounds);
					}

					colDisplayPieces.Add(new DisplayPiece(" positioned on "));
					colDisplayPieces.Add(new DisplayPieceLink("Specific Display", frmProfileScreenWizard.StepEnum.PositioningType));
					colDisplayPieces.Add(new DisplayPiece(" on "));

					string sDisplayName;
					if (oDestination == null)
					{
						sDisplayName = "Display at " + FormatPoint(oProfileScreen.DisplayBounds.Location) + " (" + sFormat + ")";
					}
					else
					{
						sDisplayName = oDestination.GetDisplayNameFromBounds(oProfileScreen.DisplayBounds) + " (" + sFormat + ")";
					}

					colDisplayPieces.Add(new DisplayPieceLink(sDisplayName, frmProfileScreenWizard.StepEnum.SpecificPositioning));
				}
				break;
			case FormState.FormStateModeEnum.Desktop:
				{
					colDisplayPieces.Add(new DisplayPiece(" positioned on "));
					colDisplayPieces.Add(new DisplayPieceLink("Entire Desktop", frmProfileScreenWizard.StepEnum.PositioningType));
					colDisplayPieces.Add(new DisplayPiece(" ("));
					colDisplayPieces.Add(new DisplayPieceLink(FormatBounds(oProfileScreen.FormBounds), frmProfileScreenWizard.StepEnum.SpecificPositioning));
					colDisplayPieces.Add(new DisplayPiece(")"));
				}
				break;
			// An unrecognised mode adds only plain text, so no link is offered for positioning.
			default:
				colDisplayPieces.Add(new DisplayPiece(" positioned using an unknown method"));
				break;
			}

			oProfileScreen = null;

			return colDisplayPieces;
		}

		/// <summary>
		/// Falls back to "Unknown Computer" when no destination has the profile screen's
		/// DestinationID.
		/// </summary>
		private string GetDestinationName()
		{
			DestinationBase oDestination = m_oScoreboard.GetDestinationByID(m_oProfileScreen.DestinationID.Value);
			if (oDestination == null)
			{
				return "Unknown Computer";
			}
			else
			{
				return oDestination.DisplayName;
			}
		}

		/// <summary>
		/// Describes the same positioning as GetDisplayPieces, but as plain text without links,
		/// e.g. "Entire Desktop (1920 x 1080 at 0, 0)".
		/// </summary>
		private string GetDisplayLocation()
		{
			ProfileScreen oProfileScreen = m_oProfileScreen;
			string sFormat;
			switch (oProfileScreen.FormStateMode.Value)
			{
			case FormState.FormStateModeEnum.Interactive:
				{
					string sFullScreenOrMaximizedOnScreen = GetInteractiveFullScreenOrMaximizedOnScreen();
					if (!string.IsNullOrEmpty(sFullScreenOrMaximizedOnScreen))
					{
						sFullScreenOrMaximizedOnScreen = " on " + sFullScreenOrMaximizedOnScreen;
					}

					if (oProfileScreen.IsFullScreen.Value)
					{
						sFormat = "Full Screen" + sFullScreenOrMaximizedOnScreen;
					}
					else if (oProfileScreen.IsMaximized.Value)
					{
						sFormat = "Maximized" + sFullScreenOrMaximizedOnScreen;
					}
					else if (oProfileScreen.CurrentBounds == Rectangle.Empty)
					{
						sFormat = FormatBounds(oProfileScreen.FormBounds);
					}
					else
					{
						sFormat = FormatBounds(oProfileScreen.CurrentBounds);
					}

					return "Interactive (" + sFormat + ")";
				}
			case FormState.FormStateModeEnum.Display:
				{
					DestinationBase oDestination = m_oScoreboard.GetDestinationByID(oProfileScreen.DestinationID.Value);
					if (oProfileScreen.IsFullScreen.Value)
					{
						sFormat = "Full Screen";
					}
					else
					{
						sFormat = FormatBounds(oProfileScreen.FormBounds);
					}

					if (oDestination == null)
					{
						return "Display at " + FormatPoint(oProfileScreen.DisplayBounds.Location) + " (" + sFormat + ")";
					}
					else
					{
						return oDestination.GetDisplayNameFromBounds(oProfileScreen.DisplayBounds) + " (" + sFormat + ")";
					}
				}
			case FormState.FormStateModeEnum.Desktop:
				{
					return "Entire Desktop (" + FormatBounds(oProfileScreen.FormBounds) + ")";
				}
			default:
				{
					return "Unknown Location";
				}
			}
		}

		/// <summary>
		/// Example: a 640x480 rectangle at (-10, 20) formats as "640 x 480 at -10, 20".
		/// </summary>
		private string FormatBounds(Rectangle TheBounds)
		{
			return FormatSize(TheBounds.Size) + " at " + FormatPoint(TheBounds.Location);
		}

		private string FormatSize(Size TheSize)
		{
			return TheSize.Width + " x " + TheSize.Height;
		}

		private string FormatPoint(Point ThePoint)
		{
			return ThePoint.X + ", " + ThePoint.Y;
		}

		/// <summary>
		/// Names the display that the live window overlaps most. It returns an empty string when
		/// CurrentBounds is empty or the destination is unknown, and callers then omit the " on "
		/// suffix.
		/// </summary>
		private string GetInteractiveFullScreenOrMaximizedOnScreen()
		{
			ProfileScreen oProfileScreen = m_oProfileScreen;
			if (oProfileScreen.CurrentBounds == Rectangle.Empty)
			{
				return "";
			}
			else
			{
				DestinationBase oDestination = m_oScoreboard.GetDestinationByID(oProfileScreen.DestinationID.Value);
				if (oDestination == null)
				{
					return "";
				}

				Display oDisplay = oDestination.GetDisplayWithMostOverlap(oProfileScreen.CurrentBounds);
				// The condition accepts only displays whose bounds equal those of the best-overlap
				// display. When no such display was found, every display is rejected.
				return oDestination.GetDisplayNameMatchingCondition(delegate(Display CurDisplay)
				{
					if (oDisplay == null || CurDisplay.Bounds != oDisplay.Bounds)
					{
						return false;
					}
					return true;
				}, oProfileScreen.CurrentBounds.Location);
			}
		}


		private void lblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData holds the boxed StepEnum stored by UpdateDisplay; it is converted to an
			// integer and cast back to the enum.
			frmProfileScreenWizard.StepEnum eLinkStep = (frmProfileScreenWizard.StepEnum)Conversions.ToInteger(e.Link.LinkData);
			m_oCallbacks.OnEditScreen(m_oProfileScreen, eLinkStep);
		}

		/// <summary>
		/// Reasons for showing the warning button. Only one is shown at a time, chosen by
		/// GetWarningReason.
		/// </summary>
		enum WarningReasonEnum
		{
			None,
			NotConnected,
			ScreenOutOfBounds
		}

		private void btnWarning_Click(object sender, EventArgs e)
		{
			// The reason is recomputed at click time rather than remembered, so the action matches
			// the current state. None does nothing.
			WarningReasonEnum eReason = GetWarningReason();
			switch (eReason)
			{
			case WarningReasonEnum.NotConnected:
				{
					m_oCallbacks.OnConnection(m_oProfileScreen);
				}
				break;
			case WarningReasonEnum.ScreenOutOfBounds:
				{
					m_oCallbacks.OnEditScreen(m_oProfileScreen, frmProfileScreenWizard.StepEnum.SpecificPositioning);
				}
				break;
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Passes StepEnum.None rather than a specific step, unlike the link clicks and the
			// warning button.
			m_oCallbacks.OnEditScreen(m_oProfileScreen, frmProfileScreenWizard.StepEnum.None);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			m_oCallbacks.OnRemoveScreen(m_oProfileScreen);
		}

		/// <summary>
		/// Connection changes alter the warning reason, so the row is rebuilt.
		/// </summary>
		private void m_oClient_Connected(ScoreboardConnectionReceiverClient sender)
		{
			UpdateDisplay();
		}

		private void m_oClient_Disconnected(ScoreboardConnectionReceiverClient sender)
		{
			UpdateDisplay();
		}

		private void m_oScoreboard_DestinationDisplaysUpdated(GALRARIX.NetworkScoreboard.BaseNetworkScoreboard sender, DestinationBase TheDestination)
		{
			// The event fires for any destination. Only changes to this screen's own destination,
			// compared by reference, trigger a redraw.
			if (m_oProfileScreen.ScreenDestination != null && m_oProfileScreen.ScreenDestination.Destination == TheDestination)
			{
				UpdateDisplay();
			}
		}

		/// <summary>
		/// A change of form state can alter both the positioning text and the out-of-bounds
		/// warning, so the whole row is rebuilt.
		/// </summary>
		private void m_oProfileScreen_FormStateChanged(ProfileScreen sender)
		{
			UpdateDisplay();
		}

		/// <summary>
		/// Connection loss takes precedence over an out-of-bounds screen, so when both apply only
		/// the NotConnected warning is shown.
		/// </summary>
		private WarningReasonEnum GetWarningReason()
		{
			if (m_oClient != null && !m_oClient.IsConnected)
			{
				return WarningReasonEnum.NotConnected;
			}
			else if (m_oProfileScreen != null && m_oProfileScreen.ScreenDestination != null && m_oProfileScreen.ScreenDestination.IsScreenOutOfBounds)
			{
				return WarningReasonEnum.ScreenOutOfBounds;
			}
			else
			{
				return WarningReasonEnum.None;
			}
		}

		private void m_oScreenDestination_UpdatedForDisplays(ScreenDestination sender)
		{
			UpdateDisplay();
		}
	}
}
