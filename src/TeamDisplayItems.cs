/*
 * Holds the team items (logo, name, score, sets won) that a score banner may show, limited to
 * those the config allows. Each item's sort order moves between the item and its integer option
 * through LoadSettings and SaveSettings. The sorted views turn that order into string keys for
 * display, either ascending or reversed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRARIX.ScoreBanner
{
    class TeamDisplayItems
    {
        ScoreBannerOption m_oOptions;
        ScoreBannerConfig m_oConfig;
        /// <summary>
        /// Holds only the items allowed by the config, keyed by their enum value.
        /// </summary>
        private Dictionary<GALRARIX.ScoreBanner.ScoreBannerOption.TeamItemsEnum, GALRARIX.ScoreBanner.TeamDisplayItem> Items;
        /// <summary>
        /// The full set of candidate items. Items is filtered from this set once, in the
        /// constructor.
        /// </summary>
        TeamDisplayItem[] m_oAllItems;
        public TeamDisplayItems(ScoreBannerOption TheOptions, ScoreBannerConfig TheConfig)
        {
            Items = new Dictionary<ScoreBannerOption.TeamItemsEnum, TeamDisplayItem>();

            m_oAllItems = new TeamDisplayItem[] {
                new TeamDisplayItem("Team Logo", ScoreBannerOption.TeamItemsEnum.TeamLogo),
                new TeamDisplayItem("Team Name", ScoreBannerOption.TeamItemsEnum.TeamName),
                new TeamDisplayItem("Team Score", ScoreBannerOption.TeamItemsEnum.TeamScore),
                new TeamDisplayItem("Team Sets Won", ScoreBannerOption.TeamItemsEnum.TeamSetsWon)
            };

            m_oOptions = TheOptions;
            m_oConfig = TheConfig;
            // 
            // Load the items available for this sport
            // 
            foreach(TeamDisplayItem oItem in m_oAllItems)
            {
                // AllowedTeamItems is used as a bit mask. For example, if it holds only TeamLogo
                // and TeamScore, Items ends up with exactly those two entries.
                if ((m_oConfig.AllowedTeamItems & oItem.TeamItem) != 0)
                {
                    Items.Add(oItem.TeamItem, oItem);
                }
            }

            // Sort orders are loaded only after filtering, so options for items that aren't
            // allowed are never read.
            LoadSettings();
        }

        /// <summary>
        /// Copies each allowed item's stored option into its SortOrder. Items with no option keep
        /// their current order.
        /// </summary>
        public void LoadSettings()
        {
            Dictionary<GALRARIX.ScoreBanner.ScoreBannerOption.TeamItemsEnum, GALRARIX.ScoreBanner.TeamDisplayItem>.ValueCollection.Enumerator oItemsEnum = Items.Values.GetEnumerator();
            while (oItemsEnum.MoveNext())
            {
                TeamDisplayItem oInterItem = oItemsEnum.Current;
                GALRARIX.OptionsModular.IntegerOption oOption = m_oOptions.GetTeamItemIndexOption(oInterItem.TeamItem);
                if (oOption != null)
                {
                    oInterItem.SortOrder = oOption.Value;
                }
            }
        }

        /// <summary>
        /// The reverse of LoadSettings: writes each allowed item's SortOrder back to its option and
        /// skips items that have no option.
        /// </summary>
        public void SaveSettings()
        {
            Dictionary<GALRARIX.ScoreBanner.ScoreBannerOption.TeamItemsEnum, GALRARIX.ScoreBanner.TeamDisplayItem>.ValueCollection.Enumerator oItemsEnum = Items.Values.GetEnumerator();
            while (oItemsEnum.MoveNext())
            {
                TeamDisplayItem oInterItem = oItemsEnum.Current;
                GALRARIX.OptionsModular.IntegerOption oOption = m_oOptions.GetTeamItemIndexOption(oInterItem.TeamItem);
                if (oOption != null)
                {
                    oOption.Value = oInterItem.SortOrder;
                }
            }
        }

        public SortedDictionary<string, TeamDisplayItem> ItemsSorted(bool ShowNotVisible)
        {
            SortedDictionary<string, TeamDisplayItem> oSortedItems = new SortedDictionary<string, TeamDisplayItem>();
            Dictionary<GALRARIX.ScoreBanner.ScoreBannerOption.TeamItemsEnum, GALRARIX.ScoreBanner.TeamDisplayItem>.KeyCollection.Enumerator oKeysEnum = Items.Keys.GetEnumerator();
            while (oKeysEnum.MoveNext())
            {
                ScoreBannerOption.TeamItemsEnum oItemEnum = oKeysEnum.Current;
                TeamDisplayItem oItem = Items[oItemEnum];
                // A SortOrder of 0 marks a hidden item, which is included only when ShowNotVisible
                // is set. The key joins the order and the text, for example order 2 and "Team
                // Name" give "2Team Name", and the texts differ so keys are unique.
                if (oItem.SortOrder != 0 | ShowNotVisible)
                {
                    // sort by the sort option. multiple items could have the same sort option choice, 
                    // need to Sort on the combined sort option and text option to be unique
                    oSortedItems.Add(oItem.SortOrder + oItem.DisplayText, oItem);
                }
            }

            return oSortedItems;
        }

        public SortedDictionary<string, TeamDisplayItem> ItemsSortedReversed(bool ShowNotVisible)
        {
            SortedDictionary<string, TeamDisplayItem> oSortedItems = new SortedDictionary<string, TeamDisplayItem>();
            // The count of allowed items is the base from which each item's order is subtracted to
            // reverse the sequence.
            int iHighestVisible = (Items.Keys.Count);
            Dictionary<GALRARIX.ScoreBanner.ScoreBannerOption.TeamItemsEnum, GALRARIX.ScoreBanner.TeamDisplayItem>.KeyCollection.Enumerator oKeysEnum = Items.Keys.GetEnumerator();
            while (oKeysEnum.MoveNext())
            {
                ScoreBannerOption.TeamItemsEnum oItemEnum = oKeysEnum.Current;
                TeamDisplayItem oItem = Items[oItemEnum];
                if (oItem.SortOrder != 0 | ShowNotVisible)
                {
                    // With four allowed items, order 1 for "Team Logo" gives the key "3Team Logo"
                    // and order 3 gives "1…". A hidden item (order 0) gets "4…".
                    oSortedItems.Add((iHighestVisible - oItem.SortOrder) + oItem.DisplayText, oItem);
                }
            }

            return oSortedItems;
        }

    }
}
