/*
 * Holds one team banner item as a fixed label and enum value, plus a sort position that callers
 * set and that starts at zero; ToString yields the label, so formatting the item as a string shows
 * it.
 */
namespace GALRARIX.ScoreBanner
{
	class TeamDisplayItem
	{
		private string m_sDisplayText;
		private ScoreBannerOption.TeamItemsEnum m_lTeamItem;
		private int m_iSortOrder;

		public TeamDisplayItem(string DisplayText, ScoreBannerOption.TeamItemsEnum TeamItem)
		{
			m_sDisplayText = DisplayText;
			m_lTeamItem = TeamItem;
		}

		public string DisplayText
		{
			get
			{
				return m_sDisplayText;
			}
		}

		public ScoreBannerOption.TeamItemsEnum TeamItem
		{
			get
			{
				return m_lTeamItem;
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

		public override string ToString()
		{
			return m_sDisplayText;
		}
	}
}
