/*
 * Pairs an optional banner item's label and enum value with a Visible flag that ShownFields loads
 * from the options and saves back to them; the flag starts false, and ToString yields the label.
 */
namespace GALRARIX.ScoreBanner
{
	class SFItem
	{
		private string m_sDisplayText;
		private ScoreBannerOption.OtherItemsEnum m_lOtherItem;
		private bool m_Visible;

		public SFItem(string DisplayText, ScoreBannerOption.OtherItemsEnum OtherItem)
		{
			m_sDisplayText = DisplayText;
			m_lOtherItem = OtherItem;
		}

		public string DisplayText
		{
			get
			{
				return m_sDisplayText;
			}
		}

		public ScoreBannerOption.OtherItemsEnum OtherItem
		{
			get
			{
				return m_lOtherItem;
			}
		}

		public override string ToString()
		{
			return m_sDisplayText;
		}

		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}
	}
}
