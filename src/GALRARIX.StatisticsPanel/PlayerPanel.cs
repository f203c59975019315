/*
 * Shows one player's name, number, fouls and points as a label and three LED numbers in a table,
 * scaled to fill the panel. Each appearance setter stores its value and calls ApplySettings, which
 * lays the fields out at a reference height of 100, measures the table, fits that size into the
 * panel, lays the fields out again at the matching height and centres the table. SuspendUpdate and
 * ResumeUpdate bracket a batch of setters so the layout runs once at the end. The text setters
 * write straight to the child controls without any relayout; only Fouls also recolours itself
 * against the threshold.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Common;
using GALRARIX.LED;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace GALRARIX.StatisticsPanel
{
	internal partial class PlayerPanel : UserControl
	{
		/// <summary>
		/// The appearance setters all store the field and then rerun ApplySettings, which is
		/// deferred while updates are suspended.
		/// </summary>
		public Color ItemBackgroundColor
		{
			get
			{
				return m_oItemBackgroundColor;
			}

			set
			{
				m_oItemBackgroundColor = value;
				ApplySettings();
			}
		}

		public LEDTypeEnum DigitType
		{
			get
			{
				return m_lDigitType;
			}

			set
			{
				m_lDigitType = value;
				ApplySettings();
			}
		}

		public bool PlayerNameVisible
		{
			get
			{
				return m_PlayerNameVisible;
			}

			set
			{
				m_PlayerNameVisible = value;
				ApplySettings();
			}
		}

		public long PlayerNameCharacterCount
		{
			get
			{
				return m_lPlayerNameCharacterCount;
			}

			set
			{
				m_lPlayerNameCharacterCount = value;
				ApplySettings();
			}
		}

		public Color PlayerNameColor
		{
			get
			{
				return m_oPlayerNameColor;
			}

			set
			{
				m_oPlayerNameColor = value;
				ApplySettings();
			}
		}

		public Font PlayerNameFont
		{
			get
			{
				return m_oPlayerNameFont;
			}

			set
			{
				// A null font is ignored, so ApplySettings never assigns a null font to the label.
				if (value is null)
					return;
				m_oPlayerNameFont = value;
				ApplySettings();
			}
		}

		public string PlayerName
		{
			get
			{
				return lblPlayerName.Text;
			}

			// Text goes straight to the label; sizes do not depend on it, so no relayout runs.
			set
			{
				lblPlayerName.Text = value;
			}
		}

		public bool PlayerNumberVisible
		{
			get
			{
				return m_PlayerNumberVisible;
			}

			set
			{
				m_PlayerNumberVisible = value;
				ApplySettings();
			}
		}

		public long PlayerNumberMaxValue
		{
			get
			{
				return m_lPlayerNumberMaxValue;
			}

			set
			{
				m_lPlayerNumberMaxValue = value;
				ApplySettings();
			}
		}

		public Color PlayerNumberColor
		{
			get
			{
				return m_oPlayerNumberColor;
			}

			set
			{
				m_oPlayerNumberColor = value;
				ApplySettings();
			}
		}

		public string PlayerNumber
		{
			get
			{
				return lednPlayerNumber.Text;
			}

			set
			{
				lednPlayerNumber.Text = value;
			}
		}

		public bool FoulsVisible
		{
			get
			{
				return m_FoulsVisible;
			}

			set
			{
				m_FoulsVisible = value;
				ApplySettings();
			}
		}

		public long FoulsMaxValue
		{
			get
			{
				return m_lFoulsMaxValue;
			}

			set
			{
				m_lFoulsMaxValue = value;
				ApplySettings();
			}
		}

		public Color FoulsColor
		{
			get
			{
				return m_oFoulsColor;
			}

			set
			{
				m_oFoulsColor = value;
				ApplySettings();
			}
		}

		public Color FoulsThresholdColor
		{
			get
			{
				return m_oFoulsThresholdColor;
			}

			set
			{
				m_oFoulsThresholdColor = value;
				ApplySettings();
			}
		}

		public long FoulsThresholdAmount
		{
			get
			{
				return m_lFoulsThresholdAmount;
			}

			set
			{
				m_lFoulsThresholdAmount = value;
				ApplySettings();
			}
		}

		public string Fouls
		{
			get
			{
				return lednFouls.Text;
			}

			set
			{
				// The colour is rechecked so it follows the fouls count across the threshold.
				lednFouls.Text = value;
				UpdateFoulsColor();
			}
		}

		public bool PointsVisible
		{
			get
			{
				return m_PointsVisible;
			}

			set
			{
				m_PointsVisible = value;
				ApplySettings();
			}
		}

		public long PointsMaxValue
		{
			get
			{
				return m_lPointsMaxValue;
			}

			set
			{
				m_lPointsMaxValue = value;
				ApplySettings();
			}
		}

		public Color PointsColor
		{
			get
			{
				return m_oPointsColor;
			}

			set
			{
				m_oPointsColor = value;
				ApplySettings();
			}
		}

		public string Points
		{
			get
			{
				return lednPoints.Text;
			}

			set
			{
				lednPoints.Text = value;
			}
		}

		public Label PlayerNameLabel
		{
			get
			{
				return lblPlayerName;
			}
		}

		/// <summary>
		/// The bounds getters give each field's rectangle in this panel's client coordinates.
		/// </summary>
		public Rectangle PlayerNameBounds
		{
			get
			{
				return GetBoundsOnControl(lblPlayerName);
			}
		}

		public Rectangle PlayerNumberBounds
		{
			get
			{
				return GetBoundsOnControl(lednPlayerNumber);
			}
		}

		public Rectangle FoulsBounds
		{
			get
			{
				return GetBoundsOnControl(lednFouls);
			}
		}

		public Rectangle PointsBounds
		{
			get
			{
				return GetBoundsOnControl(lednPoints);
			}
		}

		/// <summary>
		/// Size of the fitted table from the last fit; it stays zero until a fit with a positive
		/// measured size completes.
		/// </summary>
		public Size ContentSize
		{
			get
			{
				return m_oContentSize;
			}
		}

		private Rectangle GetBoundsOnControl(Control TheControl)
		{
			// The child's origin goes to screen space and back into this panel, which also works
			// for fields nested inside the table.
			var oRetVal = new Rectangle(PointToClient(TheControl.PointToScreen(Point.Empty)), TheControl.Size);
			return oRetVal;
		}

		private void ApplySettings()
		{
			// While suspended, only record that a relayout is owed; ResumeUpdate runs it once the
			// count is back to zero.
			if (m_lSuspendUpdate > 0L)
			{
				m_UpdatePending = true;
				return;
			}

			// Layout is held while the properties change, so the table recalculates once on
			// ResumeLayout(true).
			tlpFields.SuspendLayout();

			// Player name
			lblPlayerName.BackColor = m_oItemBackgroundColor;
			lblPlayerName.ForeColor = m_oPlayerNameColor;
			lblPlayerName.Font = m_oPlayerNameFont;
			lblPlayerName.Visible = m_PlayerNameVisible;

			// Player number
			lednPlayerNumber.BackColor = m_oItemBackgroundColor;
			lednPlayerNumber.DigitType = m_lDigitType;
			lednPlayerNumber.MaxValue = m_lPlayerNumberMaxValue;
			lednPlayerNumber.ForeColor = m_oPlayerNumberColor;
			lednPlayerNumber.Visible = m_PlayerNumberVisible;

			// Fouls
			lednFouls.BackColor = m_oItemBackgroundColor;
			lednFouls.DigitType = m_lDigitType;
			lednFouls.MaxValue = m_lFoulsMaxValue;
			lednFouls.Visible = m_FoulsVisible;
			// NOTE: Set the color after any settings that update it
			UpdateFoulsColor();

			// Points
			lednPoints.BackColor = m_oItemBackgroundColor;
			lednPoints.DigitType = m_lDigitType;
			lednPoints.MaxValue = m_lPointsMaxValue;
			lednPoints.ForeColor = m_oPointsColor;
			lednPoints.Visible = m_PointsVisible;

			// Overall
			SizeToHeight(100);
			// The fields were just sized at the reference height of 100, so the measurement below
			// gives the table's size at that scale.
			tlpFields.ResumeLayout(true);

			// Resize the control to fit the minimum size
			Size oMinSize = GetContentSize();
			Size oBoundsSize = Size;
			// If the measured width or height is not positive, the fit is skipped: the fields stay
			// at the reference height and ContentSize and the pending flag keep their values.
			if (oMinSize.Width > 0 && oMinSize.Height > 0)
			{
				Size oNewSize = CommonFunctions.ZoomSizeInSize(oMinSize, oBoundsSize);
				m_oContentSize = oNewSize;
				tlpFields.SuspendLayout();
				// The new height is a percentage of the reference: measured 150 high and fitted 75
				// high gives floor(75 / 150 * 100) = 50, so the fields are laid out again at
				// height 50.
				SizeToHeight(checked((int)(Math.Round(Math.Floor((double)oNewSize.Height / oMinSize.Height * 100)))));
				tlpFields.ResumeLayout(true);
				CenterContent();
				m_UpdatePending = false;
			}
		}

		private void SizeToHeight(int TheHeight)
		{
			// The name width grows with the character count: at height 100 and 12 characters it is
			// floor(42 + 660) = 702.
			lblPlayerName.Size = new Size((int)Math.Round(Math.Floor(TheHeight * 0.42 + m_lPlayerNameCharacterCount * TheHeight * 0.55)), TheHeight);
			lblPlayerName.Margin = GetMarginForHeight(TheHeight);

			// NOTE: Autosize (not GrowShrink) does not reduce padding in TableLayoutPanel, so I'll change size myslef
			SizeLedNumberToHeight(TheHeight, lednPlayerNumber);
			SizeLedNumberToHeight(TheHeight, lednFouls);
			SizeLedNumberToHeight(TheHeight, lednPoints);
		}

		private void SizeLedNumberToHeight(int TheHeight, LEDNumber TheLedNumber)
		{
			// At height 100 this gives font size 81, paddings 9, spacing 13 and margin 33; the
			// font size never drops below 1.
			TheLedNumber.FontSize = (int)Math.Round(Math.Max(Math.Floor(0.8181818181818182d * TheHeight), 1d));
			TheLedNumber.PaddingHoriz = (int)Math.Round(Math.Floor(0.1111111111111111d * TheLedNumber.FontSize));
			TheLedNumber.PaddingVertical = (int)Math.Round(Math.Floor(0.1111111111111111d * TheLedNumber.FontSize));
			TheLedNumber.Spacing = (int)Math.Round(Math.Floor(0.16666666666666666d * TheLedNumber.FontSize));
			TheLedNumber.Margin = GetMarginForHeight(TheHeight);
		}

		private Padding GetMarginForHeight(int TheHeight)
		{
			// One margin for all four sides, a third of the height rounded down.
			var oRetVal = new Padding((int)Math.Round(Math.Floor(TheHeight * 0.3333333333333333d)));
			return oRetVal;
		}

		private void CenterContent()
		{
			// Only the table moves; the panel keeps its size.
			tlpFields.Location = CommonFunctions.CenterBoundsInBounds(tlpFields.Bounds, ClientRectangle).Location;
		}

		private Size GetContentSize()
		{
			// NOTE: Width is good but Height needs some adjustment
			Size oRetVal = tlpFields.Size;
			// With a name margin of 33 per side (66 in all), the height drops by 52.8, rounded.
			oRetVal.Height = (int)Math.Round(oRetVal.Height - lblPlayerName.Margin.Vertical * 0.8);
			return oRetVal;
		}

		public void SizeToContentSize()
		{
			// The flag stops OnSizeChanged from running ApplySettings again, which would fit the
			// content to the new size a second time.
			m_IgnoreSizeChanged = true;
			Size = m_oContentSize;
			CenterContent();
			m_IgnoreSizeChanged = false;
		}

		private void UpdateFoulsColor()
		{
			bool BelowThreshold = true;
			// Empty text counts as below the threshold; otherwise Val reads the leading number, so
			// with threshold 5, "4" keeps the normal colour and "5" turns to the threshold colour.
			if (Operators.CompareString(lednFouls.Text, "", false) != 0)
			{
				BelowThreshold = Conversion.Val(lednFouls.Text) < m_lFoulsThresholdAmount;
			}

			if (BelowThreshold)
			{
				lednFouls.ForeColor = m_oFoulsColor;
			}
			else
			{
				lednFouls.ForeColor = m_oFoulsThresholdColor;
			}
		}

		/// <summary>
		/// ApplySettings runs after InitializeComponent because it writes to the child controls.
		/// </summary>
		public PlayerPanel() : base()
		{

			// Defaults
			m_oItemBackgroundColor = Color.Black;
			m_lDigitType = LEDTypeEnum.Segments;
			m_PlayerNameVisible = true;
			m_lPlayerNameCharacterCount = 12L;
			m_oPlayerNameColor = Color.White;
			m_oPlayerNameFont = new Font("Arial", 12f, FontStyle.Bold);
			m_PlayerNumberVisible = true;
			m_lPlayerNumberMaxValue = 99L;
			m_oPlayerNumberColor = Color.Orange;
			m_FoulsVisible = true;
			m_lFoulsMaxValue = 9L;
			m_oFoulsColor = Color.Orange;
			m_oFoulsThresholdColor = Color.Red;
			m_lFoulsThresholdAmount = 5L;
			m_PointsVisible = true;
			m_lPointsMaxValue = 99L;
			m_oPointsColor = Color.Orange;

			// This call is required by the designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.
			ApplySettings();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Any resize fits the content again, except the one made by SizeToContentSize.
			if (!m_IgnoreSizeChanged)
			{
				ApplySettings();
			}
		}

		/// <summary>
		/// Calls nest; each needs a matching ResumeUpdate.
		/// </summary>
		public void SuspendUpdate()
		{
			// Suspends the updating, for multiple property sets
			m_lSuspendUpdate = checked(m_lSuspendUpdate + 1L);
		}

		public void ResumeUpdate()
		{
			m_lSuspendUpdate = checked(m_lSuspendUpdate - 1L);
			// Applies only when the outermost resume brings the count to zero and some setter was
			// deferred meanwhile.
			if (m_lSuspendUpdate == 0L && m_UpdatePending)
			{
				ApplySettings();
			}
		}
		private Color m_oItemBackgroundColor;

		private LEDTypeEnum m_lDigitType;
		/// <summary>
		/// Returning false keeps WinForms scaling away from the children, which SizeToHeight sizes
		/// itself.
		/// </summary>
		protected override bool ScaleChildren
		{
			get
			{
				return false;
			}
		}

		private bool m_PlayerNameVisible;
		private long m_lPlayerNameCharacterCount;
		private Color m_oPlayerNameColor;
		private Font m_oPlayerNameFont;
		private bool m_PlayerNumberVisible;
		private long m_lPlayerNumberMaxValue;
		private Color m_oPlayerNumberColor;
		private bool m_FoulsVisible;
		private long m_lFoulsMaxValue;
		private Color m_oFoulsColor;
		private Color m_oFoulsThresholdColor;
		private long m_lFoulsThresholdAmount;
		private bool m_PointsVisible;
		private long m_lPointsMaxValue;
		private Color m_oPointsColor;

		/// <summary>
		/// Nesting depth of SuspendUpdate calls.
		/// </summary>
		private long m_lSuspendUpdate;
		/// <summary>
		/// Set when ApplySettings was requested while suspended.
		/// </summary>
		private bool m_UpdatePending;
		private Size m_oContentSize;
		private bool m_IgnoreSizeChanged;
	}
}
