/*
 * Holds one main banner item as a fixed label and enum value, plus a sort position that callers
 * set and that starts at zero.
 */
namespace GALRARIX.ScoreBanner
{
	class SBDisplayItem
	{
		private string m_sDisplayText;
		private ScoreBannerOption.MainItemsEnum m_lMainItem;
		private int m_iSortOrder;

		public SBDisplayItem(string DisplayText, ScoreBannerOption.MainItemsEnum MainItem)
		{
			m_sDisplayText = DisplayText;
			m_lMainItem = MainItem;
		}

		public string DisplayText
		{
			get
			{
				return m_sDisplayText;
			}
		}

		public ScoreBannerOption.MainItemsEnum MainItem
		{
			get
			{
				return m_lMainItem;
			}
		}

		public int SortOrder
		{
			get
			{
				return m_iSortOrder;
			}
			set
			{
				m_iSortOrder = value;
			}
		}

		/// <summary>
		/// Formatting the item as a string shows its label.
		/// </summary>
		public override string ToString()
		{
			return m_sDisplayText;
		}
	}
}
