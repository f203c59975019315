/*
 * Lays the banner out in fixed banner units and then scales it to fit the client area, centring it
 * so that the form's chroma-key colour shows around it. ApplyOptions records which main items and
 * team items appear and in what order. LayoutBanner then computes the scale, sizes the title and
 * the item row, places each team's items inside its panel through LayoutTeam, and rescales every
 * font. Layout does nothing until InitializeScoreBanner has been called; after that, option
 * changes, client-size changes and time-out count changes each run it again. The remaining methods
 * only push texts, pictures, colours and lit lights to the designer controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.Common;

namespace GALRARIX.ScoreBanner
{
	/// <summary>
	/// The score banner: a strip of the items the options choose, in their order, drawn at the scale that fits the
	/// window; the rest of the window shows the chroma-key colour. Its keys are passed on as KeyDownFiltered /
	/// KeyUpFilitered (a modifier key alone is no scoreboard action and is left out).
	/// </summary>
	partial class frmScoreBanner
	{
		public delegate void KeyDownFilteredEventHandler(object sender, KeyEventArgs e);
		public event KeyDownFilteredEventHandler KeyDownFiltered;
		public delegate void KeyUpFiliteredEventHandler(object sender, KeyEventArgs e);
		public event KeyUpFiliteredEventHandler KeyUpFilitered;

		// sizes in banner units; the banner is drawn at the scale that fits it into the window
		private const int ITEM_HEIGHT = 60;
		private const int TITLE_HEIGHT = 24;
		private const int TIMEOUTS_HEIGHT = 14;
		/// <summary>
		/// Gap between items and around the edge; pnlBanner's back colour shows through these gaps,
		/// which is how SetColorSeparators colours them.
		/// </summary>
		private const int SEPARATOR = 2;

		/// <summary>
		/// Each main item's control; any item left out of m_oMainItems is hidden by LayoutBanner.
		/// </summary>
		private Dictionary<ScoreBannerOption.MainItemsEnum, Control> m_oMainControls;
		private Dictionary<ScoreBannerOption.TeamItemsEnum, Control> m_oTeamControlsHome;
		private Dictionary<ScoreBannerOption.TeamItemsEnum, Control> m_oTeamControlsVisitor;
		/// <summary>
		/// Banner-unit widths for the main items; TeamHome and TeamVisitor have no entry, because
		/// their width comes from TeamWidth.
		/// </summary>
		private Dictionary<ScoreBannerOption.MainItemsEnum, int> m_oMainWidths = new Dictionary<ScoreBannerOption.MainItemsEnum, int> { { ScoreBannerOption.MainItemsEnum.ScoreboardLogo, 60 }, { ScoreBannerOption.MainItemsEnum.SetsWonBothTeams, 90 }, { ScoreBannerOption.MainItemsEnum.Period, 50 }, { ScoreBannerOption.MainItemsEnum.PeriodTime, 110 }, { ScoreBannerOption.MainItemsEnum.ShotClock, 70 }, { ScoreBannerOption.MainItemsEnum.DownAndDistance, 150 } };
		private Dictionary<ScoreBannerOption.TeamItemsEnum, int> m_oTeamWidths = new Dictionary<ScoreBannerOption.TeamItemsEnum, int> { { ScoreBannerOption.TeamItemsEnum.TeamLogo, 60 }, { ScoreBannerOption.TeamItemsEnum.TeamName, 160 }, { ScoreBannerOption.TeamItemsEnum.TeamScore, 70 }, { ScoreBannerOption.TeamItemsEnum.TeamSetsWon, 40 } };
		// font height of each label in banner units
		private Dictionary<Label, int> m_oFontSizes;

		/// <summary>
		/// The order in which ApplyOptions says the items are drawn; while it is empty, the banner
		/// is only its border.
		/// </summary>
		private List<ScoreBannerOption.MainItemsEnum> m_oMainItems = new List<ScoreBannerOption.MainItemsEnum>();
		private List<ScoreBannerOption.TeamItemsEnum> m_oTeamItemsHome = new List<ScoreBannerOption.TeamItemsEnum>();
		private List<ScoreBannerOption.TeamItemsEnum> m_oTeamItemsVisitor = new List<ScoreBannerOption.TeamItemsEnum>();
		private bool m_ShowTitle;
		private bool m_ShowTimeouts;
		/// <summary>
		/// False until InitializeScoreBanner runs, so size changes raised before then (for example,
		/// while the designer sets up the form) do not lay anything out.
		/// </summary>
		private bool m_Initialized;
		/// <summary>
		/// Pixels per banner unit, set by LayoutBanner and used by every Sc call.
		/// </summary>
		private double m_dblScale = 1;

		public frmScoreBanner() : base()
		{
			// This call is required by the designer.
			InitializeComponent();

			m_oMainControls = new Dictionary<ScoreBannerOption.MainItemsEnum, Control> { { ScoreBannerOption.MainItemsEnum.ScoreboardLogo, picScoreboardLogo }, { ScoreBannerOption.MainItemsEnum.TeamHome, pnlTeamHome }, { ScoreBannerOption.MainItemsEnum.TeamVisitor, pnlTeamVisitor }, { ScoreBannerOption.MainItemsEnum.SetsWonBothTeams, pnlSetsWon }, { ScoreBannerOption.MainItemsEnum.Period, lblPeriod }, { ScoreBannerOption.MainItemsEnum.PeriodTime, lblTime }, { ScoreBannerOption.MainItemsEnum.ShotClock, lblShotClock }, { ScoreBannerOption.MainItemsEnum.DownAndDistance, lblDownAndDistance } };
			m_oTeamControlsHome = new Dictionary<ScoreBannerOption.TeamItemsEnum, Control> { { ScoreBannerOption.TeamItemsEnum.TeamLogo, picTeamLogoHome }, { ScoreBannerOption.TeamItemsEnum.TeamName, lblNameHome }, { ScoreBannerOption.TeamItemsEnum.TeamScore, lblScoreHome }, { ScoreBannerOption.TeamItemsEnum.TeamSetsWon, lblSetsWonHome } };
			m_oTeamControlsVisitor = new Dictionary<ScoreBannerOption.TeamItemsEnum, Control> { { ScoreBannerOption.TeamItemsEnum.TeamLogo, picTeamLogoVisitor }, { ScoreBannerOption.TeamItemsEnum.TeamName, lblNameVisitor }, { ScoreBannerOption.TeamItemsEnum.TeamScore, lblScoreVisitor }, { ScoreBannerOption.TeamItemsEnum.TeamSetsWon, lblSetsWonVisitor } };
			m_oFontSizes = new Dictionary<Label, int> { { lblTitle, 16 }, { lblNameHome, 26 }, { lblNameVisitor, 26 }, { lblScoreHome, 38 }, { lblScoreVisitor, 38 }, { lblSetsWonHome, 26 }, { lblSetsWonVisitor, 26 }, { lblSetsWonText, 12 }, { lblSetsWonBothHome, 28 }, { lblSetsWonBothVisitor, 28 }, { lblPeriod, 32 }, { lblTime, 38 }, { lblShotClock, 40 }, { lblDownAndDistance, 26 } };
		}

		public void InitializeScoreBanner()
		{
			// Layout is allowed only from this point on, and runs once now for the current options
			// and size.
			m_Initialized = true;
			LayoutBanner();
		}

		public void ApplyOptions(ScoreBannerOption TheOptions, SBDisplayItems TheSBDisplayItems, TeamDisplayItems TheTeamDisplayItems, ShownFields TheShownFields)
		{
			// The main items in the order of the sorted display-item collection.
			m_oMainItems = TheSBDisplayItems.ItemsSorted(false).Values.Select(TheItem => TheItem.MainItem).ToList();
			m_oTeamItemsHome = TheTeamDisplayItems.ItemsSorted(false).Values.Select(TheItem => TheItem.TeamItem).ToList();
			// When mirroring, the visitor takes the reversed order so that the two teams' items
			// mirror each other; otherwise both teams share the same list.
			m_oTeamItemsVisitor = TheOptions.MirrorTeamDisplayOrder.Value ? TheTeamDisplayItems.ItemsSortedReversed(false).Values.Select(TheItem => TheItem.TeamItem).ToList() : m_oTeamItemsHome;
			// A field with no entry in TheShownFields counts as hidden.
			m_ShowTitle = ShownFieldVisible(TheShownFields, ScoreBannerOption.OtherItemsEnum.Title);
			m_ShowTimeouts = ShownFieldVisible(TheShownFields, ScoreBannerOption.OtherItemsEnum.Timeouts);
			lblSetsWonText.Text = TheOptions.TextSetsWon.Value;
			TopMost = TheOptions.AlwaysOnTop.Value;
			// The item set and its order decide the banner's total width, so the whole layout is
			// redone.
			LayoutBanner();
		}

		private static bool ShownFieldVisible(ShownFields TheShownFields, ScoreBannerOption.OtherItemsEnum TheItem)
		{
			SFItem oItem;
			return TheShownFields.Items().TryGetValue(TheItem, out oItem) && oItem.Visible;
		}

		private int TeamWidth(List<ScoreBannerOption.TeamItemsEnum> TheItems)
		{
			// Adds each width plus a separator, then removes the last separator. For example, logo
			// 60, name 160 and score 70 give 290 + 3×2 − 2 = 294; an empty list gives 0.
			return TheItems.Sum(TheItem => m_oTeamWidths[TheItem] + SEPARATOR) - (TheItems.Count > 0 ? SEPARATOR : 0);
		}

		private int MainItemWidth(ScoreBannerOption.MainItemsEnum TheItem)
		{
			switch (TheItem)
			{
				case ScoreBannerOption.MainItemsEnum.TeamHome:
					return TeamWidth(m_oTeamItemsHome);
				case ScoreBannerOption.MainItemsEnum.TeamVisitor:
					return TeamWidth(m_oTeamItemsVisitor);
				default:
					// Every other item needs an entry in m_oMainWidths, or the indexer throws.
					return m_oMainWidths[TheItem];
			}
		}

		private int Sc(int BannerUnits)
		{
			// Rounds to the nearest pixel; at scale 1.5, 60 units become 90 pixels.
			return (int)Math.Round(BannerUnits * m_dblScale);
		}

		// bounds in pixels of a rectangle given in banner units; neighbours meet without gaps
		private Rectangle Sc(int X, int Y, int Width, int Height)
		{
			// Both edges are rounded from banner-unit positions, so adjacent rectangles share a
			// rounded edge. At scale 1.5, an item at X 2 with width 60 spans pixels 3 to 93, and
			// the next item at X 64 starts at 96.
			return Rectangle.FromLTRB(Sc(X), Sc(Y), Sc(X + Width), Sc(Y + Height));
		}

		private void LayoutBanner()
		{
			if (!m_Initialized)
			{
				return;
			}
			// A leading separator, then each item followed by its own separator. For example, a
			// logo (60) and two teams of 294 give 2 + 62 + 296 + 296 = 656.
			int iWidth = SEPARATOR + m_oMainItems.Sum(TheItem => MainItemWidth(TheItem) + SEPARATOR);
			// Top of the item row: below the edge separator and, when shown, the title plus its
			// separator; with a title this is 28.
			int iTop = SEPARATOR + (m_ShowTitle ? TITLE_HEIGHT + SEPARATOR : 0);
			// Item row plus the bottom separator; with a title this gives 28 + 60 + 2 = 90.
			int iHeight = iTop + ITEM_HEIGHT + SEPARATOR;
			// The smaller ratio, so both dimensions fit. A 1312×120 client with a 656×90 banner
			// gives min(2, 1.333) = 1.333.
			m_dblScale = Math.Min(ClientSize.Width / (double)iWidth, ClientSize.Height / (double)iHeight);
			// A zero-sized client (for example, when the form is minimized) gives scale 0.
			// Returning here leaves the controls where they were instead of giving them zero sizes
			// and fonts.
			if (m_dblScale <= 0)
			{
				return;
			}

			pnlBanner.SuspendLayout();
			// Centred; the space left on either side shows the form's BackColor, the chroma key.
			pnlBanner.Bounds = new Rectangle((ClientSize.Width - Sc(iWidth)) / 2, (ClientSize.Height - Sc(iHeight)) / 2, Sc(iWidth), Sc(iHeight));
			lblTitle.Visible = m_ShowTitle;
			// The title spans the full width less the separator on each side.
			lblTitle.Bounds = Sc(SEPARATOR, SEPARATOR, iWidth - 2 * SEPARATOR, TITLE_HEIGHT);
			int iLeft = SEPARATOR;
			foreach (KeyValuePair<ScoreBannerOption.MainItemsEnum, Control> oPair in m_oMainControls)
			{
				oPair.Value.Visible = m_oMainItems.Contains(oPair.Key);
			}
			foreach (ScoreBannerOption.MainItemsEnum lItem in m_oMainItems)
			{
				// Items run left to right from the left separator, each advancing iLeft by its
				// width plus one separator, matching the total in iWidth.
				m_oMainControls[lItem].Bounds = Sc(iLeft, iTop, MainItemWidth(lItem), ITEM_HEIGHT);
				iLeft += MainItemWidth(lItem) + SEPARATOR;
			}
			// Team items are placed in their panel's own coordinates, starting at 0.
			LayoutTeam(m_oTeamItemsHome, m_oTeamControlsHome, shpHome);
			LayoutTeam(m_oTeamItemsVisitor, m_oTeamControlsVisitor, shpVisitor);
			// The sets-won block splits into the caption on the top third (0 to 20 units) and the
			// two counts below (20 to 60), each half of the 90-unit width, that is 45.
			lblSetsWonText.Bounds = Sc(0, 0, m_oMainWidths[ScoreBannerOption.MainItemsEnum.SetsWonBothTeams], ITEM_HEIGHT / 3);
			lblSetsWonBothHome.Bounds = Sc(0, ITEM_HEIGHT / 3, m_oMainWidths[ScoreBannerOption.MainItemsEnum.SetsWonBothTeams] / 2, ITEM_HEIGHT - ITEM_HEIGHT / 3);
			lblSetsWonBothVisitor.Bounds = Sc(m_oMainWidths[ScoreBannerOption.MainItemsEnum.SetsWonBothTeams] / 2, ITEM_HEIGHT / 3, m_oMainWidths[ScoreBannerOption.MainItemsEnum.SetsWonBothTeams] / 2, ITEM_HEIGHT - ITEM_HEIGHT / 3);
			foreach (KeyValuePair<Label, int> oPair in m_oFontSizes)
			{
				// Each font is scaled from its banner-unit height, with a floor of 1 pixel so that
				// a tiny scale still gives a valid font.
				oPair.Key.Font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(oPair.Value * m_dblScale, 1), FontStyle.Bold, GraphicsUnit.Pixel);
			}
			pnlBanner.ResumeLayout();
		}

		// the team's items side by side in the team panel; the time-outs light under the name
		private void LayoutTeam(List<ScoreBannerOption.TeamItemsEnum> TheItems, Dictionary<ScoreBannerOption.TeamItemsEnum, Control> TheControls, ShapeList TheTimeouts)
		{
			// No leading separator, matching TeamWidth, which counts only the gaps between items.
			int iLeft = 0;
			foreach (KeyValuePair<ScoreBannerOption.TeamItemsEnum, Control> oPair in TheControls)
			{
				oPair.Value.Visible = TheItems.Contains(oPair.Key);
			}
			foreach (ScoreBannerOption.TeamItemsEnum lItem in TheItems)
			{
				TheControls[lItem].Bounds = Sc(iLeft, 0, m_oTeamWidths[lItem], ITEM_HEIGHT);
				iLeft += m_oTeamWidths[lItem] + SEPARATOR;
			}
			// The name control is always in the dictionary, so the lights can be placed against it
			// even when it is hidden.
			Control oName = TheControls[ScoreBannerOption.TeamItemsEnum.TeamName];
			// Lights appear only when time-outs are shown and the team's name is one of its items.
			TheTimeouts.Visible = m_ShowTimeouts && TheItems.Contains(ScoreBannerOption.TeamItemsEnum.TeamName);
			// Bottom padding keeps the name's text out of the strip the lights cover.
			oName.Padding = new Padding(0, 0, 0, TheTimeouts.Visible ? Sc(TIMEOUTS_HEIGHT) : 0);
			// Each light is 16×8 banner units, kept at least 1 pixel each way.
			TheTimeouts.ShapeSize = new Size(Math.Max(Sc(16), 1), Math.Max(Sc(TIMEOUTS_HEIGHT - 6), 1));
			// Centred under the name, with the top 12 units above the name's bottom; at scale 1,
			// the 8-unit lights leave 4 units clear below.
			TheTimeouts.Location = new Point(oName.Left + (oName.Width - TheTimeouts.Width) / 2, oName.Bottom - Sc(TIMEOUTS_HEIGHT - 2));
			// The lights overlap the name label, so they are brought to the front to be drawn over
			// it.
			TheTimeouts.BringToFront();
		}

		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);
			// Any change in client size changes the fitting scale, so the banner is laid out
			// again.
			LayoutBanner();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!IsModifierKey(e.KeyCode))
			{
				KeyDownFiltered?.Invoke(this, e);
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (!IsModifierKey(e.KeyCode))
			{
				KeyUpFilitered?.Invoke(this, e);
			}
		}

		private static bool IsModifierKey(Keys TheKey)
		{
			// Keys.Menu is the Alt key; together with Shift, Ctrl and both Windows keys, these are
			// the keys left out of the filtered events.
			return TheKey == Keys.ShiftKey || TheKey == Keys.ControlKey || TheKey == Keys.Menu || TheKey == Keys.LWin || TheKey == Keys.RWin;
		}

		private static void SetColors(Color TheColor, bool IsForeColor, params Control[] TheControls)
		{
			foreach (Control oControl in TheControls)
			{
				if (IsForeColor)
				{
					oControl.ForeColor = TheColor;
				}
				else
				{
					oControl.BackColor = TheColor;
				}
			}
		}

		public void SetColorBackground(Color TheColor)
		{
			SetColors(TheColor, false, lblTitle, picScoreboardLogo, pnlTeamHome, pnlTeamVisitor, picTeamLogoHome, picTeamLogoVisitor);
		}

		public void SetColorChromaKeyBackground(Color TheColor)
		{
			// Only the area around pnlBanner shows this colour.
			BackColor = TheColor;
		}

		public void SetColorSeparators(Color TheColor)
		{
			// The separators are pnlBanner's own background showing through the gaps between its
			// child controls.
			pnlBanner.BackColor = TheColor;
		}

		public void SetColorTitleForecolor(Color TheColor)
		{
			lblTitle.ForeColor = TheColor;
		}

		public void SetColorPeriodForecolor(Color TheColor)
		{
			lblPeriod.ForeColor = TheColor;
		}

		public void SetColorPeriodBackcolor(Color TheColor)
		{
			lblPeriod.BackColor = TheColor;
		}

		public void SetColorTimeForecolor(Color TheColor)
		{
			lblTime.ForeColor = TheColor;
		}

		public void SetColorTimeBackcolor(Color TheColor)
		{
			lblTime.BackColor = TheColor;
		}

		public void SetColorShotClockForecolor(Color TheColor)
		{
			lblShotClock.ForeColor = TheColor;
		}

		public void SetColorShotClockBackcolor(Color TheColor)
		{
			lblShotClock.BackColor = TheColor;
		}

		public void SetColorDownAndDistanceForecolor(Color TheColor)
		{
			lblDownAndDistance.ForeColor = TheColor;
		}

		public void SetColorDownAndDistanceBackcolor(Color TheColor)
		{
			lblDownAndDistance.BackColor = TheColor;
		}

		public void SetColorSetsWonForecolor(Color TheColor)
		{
			SetColors(TheColor, true, lblSetsWonText, lblSetsWonBothHome, lblSetsWonBothVisitor, lblSetsWonHome, lblSetsWonVisitor);
		}

		public void SetColorSetsWonBackcolor(Color TheColor)
		{
			SetColors(TheColor, false, pnlSetsWon, lblSetsWonText, lblSetsWonBothHome, lblSetsWonBothVisitor, lblSetsWonHome, lblSetsWonVisitor);
		}

		public void SetColorNameForecolorHome(Color TheColor)
		{
			lblNameHome.ForeColor = TheColor;
		}

		public void SetColorNameBackcolorHome(Color TheColor)
		{
			// The light strip takes the name's back colour so that it blends with the name area it
			// overlaps.
			SetColors(TheColor, false, lblNameHome, shpHome);
		}

		public void SetColorScoreForecolorHome(Color TheColor)
		{
			lblScoreHome.ForeColor = TheColor;
		}

		public void SetColorScoreBackcolorHome(Color TheColor)
		{
			lblScoreHome.BackColor = TheColor;
		}

		public void SetColorTolLitColorHome(Color TheColor)
		{
			shpHome.ForeColor = TheColor;
		}

		public void SetColorTolUnlitColorHome(Color TheColor)
		{
			shpHome.UnlitColor = TheColor;
		}

		public void SetColorNameForecolorVisitor(Color TheColor)
		{
			lblNameVisitor.ForeColor = TheColor;
		}

		public void SetColorNameBackcolorVisitor(Color TheColor)
		{
			SetColors(TheColor, false, lblNameVisitor, shpVisitor);
		}

		public void SetColorScoreForecolorVisitor(Color TheColor)
		{
			lblScoreVisitor.ForeColor = TheColor;
		}

		public void SetColorScoreBackcolorVisitor(Color TheColor)
		{
			lblScoreVisitor.BackColor = TheColor;
		}

		public void SetColorTolLitColorVisitor(Color TheColor)
		{
			shpVisitor.ForeColor = TheColor;
		}

		public void SetColorTolUnlitColorVisitor(Color TheColor)
		{
			shpVisitor.UnlitColor = TheColor;
		}

		// TOLs: the time-outs left, lit from the first light
		public void SetTOLs(long TOLsHome, long TOLsVisitor)
		{
			// Lights are numbered from 1, and light i is lit when i ≤ the count left. With 3
			// lights and 2 left, lights 1 and 2 are lit; a count of 0 or less leaves all of them
			// unlit.
			for (int i = 1; i <= shpHome.ShapeCount; i++)
			{
				shpHome[i] = i <= TOLsHome;
			}
			for (int i = 1; i <= shpVisitor.ShapeCount; i++)
			{
				shpVisitor[i] = i <= TOLsVisitor;
			}
		}

		public void SetTOLCount(long TOLs)
		{
			shpHome.ShapeCount = TOLs;
			shpVisitor.ShapeCount = TOLs;
			// The light count can change the ShapeList's width, and its centring under the name
			// depends on that width.
			LayoutBanner();
		}

		public void SetPictures(string ScoreboardLogo, string TeamLogoHome, string TeamLogoVisitor)
		{
			LoadPicture(picScoreboardLogo, ScoreboardLogo);
			LoadPicture(picTeamLogoHome, TeamLogoHome);
			LoadPicture(picTeamLogoVisitor, TeamLogoVisitor);
		}

		// a copy of the picture, so that the file is not held open
		private static void LoadPicture(PictureBox ThePicture, string TheFilePath)
		{
			// The old image is detached and disposed before anything new is loaded, so a failed or
			// empty load leaves the picture blank.
			Image oOldImage = ThePicture.Image;
			ThePicture.Image = null;
			if (oOldImage != null)
			{
				oOldImage.Dispose();
			}
			// An empty path or a missing file leaves the picture empty.
			if (string.IsNullOrEmpty(TheFilePath) || !File.Exists(TheFilePath))
			{
				return;
			}
			using (Image oImage = Image.FromFile(TheFilePath))
			{
				// The Bitmap is built before the using block disposes the loaded image, which
				// releases the file.
				ThePicture.Image = new Bitmap(oImage);
			}
		}

		public void SetText(string Title, string TeamNameHome, string TeamNameVisitor)
		{
			lblTitle.Text = Title;
			lblNameHome.Text = TeamNameHome;
			lblNameVisitor.Text = TeamNameVisitor;
		}

		public void SetScores(string ScoreHome, string ScoreVisitor)
		{
			lblScoreHome.Text = ScoreHome;
			lblScoreVisitor.Text = ScoreVisitor;
		}

		public void SetSetsWonHome(string SetsWon)
		{
			// The count goes both to the per-team label and to that team's half of the combined
			// sets-won block.
			lblSetsWonHome.Text = SetsWon;
			lblSetsWonBothHome.Text = SetsWon;
		}

		public void SetSetsWonVisitor(string SetsWon)
		{
			lblSetsWonVisitor.Text = SetsWon;
			lblSetsWonBothVisitor.Text = SetsWon;
		}

		public void SetPeriod(string PeriodNumber)
		{
			lblPeriod.Text = PeriodNumber;
		}

		public void SetPeriodTime(string PeriodTime)
		{
			lblTime.Text = PeriodTime;
		}

		public void SetShotClockTime(string ShotClockTime)
		{
			lblShotClock.Text = ShotClockTime;
		}

		public void SetDownAndDistance(string DownAndDistance)
		{
			lblDownAndDistance.Text = DownAndDistance;
		}
	}
}
