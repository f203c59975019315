/*
 * Builds the set of optional banner items that the config allows and copies each item's shown flag
 * between the options and those items. The constructor filters and then loads, callers change
 * Visible on the items from Items(), and SaveSettings writes the flags back.
 */
using System.Collections.Generic;


using GALRARIX.OptionsModular;


namespace GALRARIX.ScoreBanner
{
	class ShownFields
	{
		private ScoreBannerOption m_oOptions;
		private ScoreBannerConfig m_oConfig;

		private Dictionary<ScoreBannerOption.OtherItemsEnum, SFItem> m_oItemsTable = new Dictionary<ScoreBannerOption.OtherItemsEnum, SFItem>();

		private SFItem[] m_oAllItems = {new SFItem("Scoreboard Title", ScoreBannerOption.OtherItemsEnum.Title), new SFItem("Timeouts", ScoreBannerOption.OtherItemsEnum.Timeouts)};

		public ShownFields(ScoreBannerOption TheOptions, ScoreBannerConfig TheConfig)
		{
			m_oOptions = TheOptions;
			m_oConfig = TheConfig;

			foreach (SFItem TheItem in m_oAllItems)
			{
				// This is a bitwise test, so an item is kept only if its enum value shares a bit
				// with the allowed mask; a mask of zero leaves the table empty.
				if ((m_oConfig.AllowedOtherItems & TheItem.OtherItem) != 0)
				{
					m_oItemsTable.Add(TheItem.OtherItem, TheItem);
				}
			}
			LoadSettings();
		}

		public void LoadSettings()
		{
			foreach (SFItem TheItem in m_oItemsTable.Values)
			{
				BooleanOption TheSetting = m_oOptions.GetOtherItemShownOption(TheItem.OtherItem);
				// An item with no matching option keeps its current Visible value, which is false
				// on first load.
				if (TheSetting != null)
				{
					TheItem.Visible = TheSetting.Value;
				}
			}
		}

		public void SaveSettings()
		{
			foreach (SFItem TheItem in m_oItemsTable.Values)
			{
				BooleanOption TheSetting = m_oOptions.GetOtherItemShownOption(TheItem.OtherItem);
				if (TheSetting != null)
				{
					TheSetting.Value = TheItem.Visible;
				}
			}
		}

		/// <summary>
		/// Returns the live table rather than a copy.
		/// </summary>
		public Dictionary<ScoreBannerOption.OtherItemsEnum, SFItem> Items()
		{
			return m_oItemsTable;
		}
	}
}
