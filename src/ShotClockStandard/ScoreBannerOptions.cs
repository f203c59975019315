/*
 * Holds the score banner's settings as option objects, maps each flag-enum item to its index or
 * visibility option, and records which items a given shot clock setup allows. SBDisplayItems takes
 * both the options and the config. It keeps only the main display items whose flag is in the
 * allowed mask, and copies each kept item's index option into its SortOrder when it is built. A
 * caller can then change SortOrder values and call SaveSettings to write them back into the same
 * option objects. ItemsSorted gives a fresh ordered view of the items for display, leaving out
 * items whose order is zero unless asked for them.
 */
namespace GALRARIX.ScoreBanner
{
    using System.Collections.Generic;
    using System.Drawing;
    using GALRARIX.OptionsModular;

    /// <summary>Options descriptor object for Score Banner details.</summary>
    internal class ScoreBannerOption : BaseOptionObject
    {
        /// <summary>
        /// Each member is its own bit, so a set of items is several flags joined with | and tested
        /// with &amp;; All is 1|2|4|8 = 15.
        /// </summary>
        [System.Flags]
        public enum TeamItemsEnum
        {
            None = 0,
            TeamLogo = 1 << 0,
            TeamName = 1 << 1,
            TeamScore = 1 << 2,
            TeamSetsWon = 1 << 3,
            All = TeamLogo | TeamName | TeamScore | TeamSetsWon
        }

        /// <summary>
        /// All covers bits 0 to 7, so it equals 255, and one byte's worth of bits holds every main
        /// item.
        /// </summary>
        [System.Flags]
        public enum MainItemsEnum
        {
            None = 0,
            ScoreboardLogo = 1 << 0,
            TeamHome = 1 << 1,
            TeamVisitor = 1 << 2,
            Period = 1 << 3,
            PeriodTime = 1 << 4,
            ShotClock = 1 << 5,
            DownAndDistance = 1 << 6,
            SetsWonBothTeams = 1 << 7,
            All = ScoreboardLogo | TeamHome | TeamVisitor | Period | PeriodTime | ShotClock | DownAndDistance | SetsWonBothTeams
        }

        [System.Flags]
        public enum OtherItemsEnum
        {
            None = 0,
            Title = 1 << 0,
            Timeouts = 1 << 1,
            All = Title | Timeouts
        }

        #region Custom option settings.

        /// <summary>
        /// The main index values below become SBDisplayItem.SortOrder through LoadSettings. A main
        /// item whose index is 0 drops out of ItemsSorted unless ShowNotVisible is true.
        /// </summary>
        public IntegerOption TeamIndexTeamLogo = new IntegerOption(1);
        public IntegerOption TeamIndexTeamName = new IntegerOption(2);
        public IntegerOption TeamIndexTeamScore = new IntegerOption(3);
        public IntegerOption TeamIndexTeamSetsWon = new IntegerOption(0);
        /// <summary>
        /// The defaults run 1 to 8, so every main item shows in this order: logo, home, sets won,
        /// visitor, period, time, shot clock, down and distance.
        /// </summary>
        public IntegerOption MainIndexScoreboardLogo = new IntegerOption(1);
        public IntegerOption MainIndexTeamHome = new IntegerOption(2);
        public IntegerOption MainIndexSetsWonBothTeams = new IntegerOption(3);
        public IntegerOption MainIndexTeamVisitor = new IntegerOption(4);
        public IntegerOption MainIndexPeriod = new IntegerOption(5);
        public IntegerOption MainIndexPeriodTime = new IntegerOption(6);
        public IntegerOption MainIndexShotClock = new IntegerOption(7);
        public IntegerOption MainIndexDownAndDistance = new IntegerOption(8);
        /// <summary>
        /// These two flags are reached through GetOtherItemShownOption, keyed by
        /// OtherItemsEnum.Title and OtherItemsEnum.Timeouts.
        /// </summary>
        public BooleanOption ShownFieldsTitle = new BooleanOption(false);
        public BooleanOption ShownFieldsTimeouts = new BooleanOption(false);
        public BooleanOption MirrorTeamDisplayOrder = new BooleanOption(false);
        public BooleanOption AlwaysOnTop = new BooleanOption(false);

        public StringOption TextSetsWon = new StringOption("SETS WON");
        public ColorOption ColorBackground = new ColorOption(Color.FromArgb(64, 64, 64));
        public ColorOption ColorChromaKeyBackground = new ColorOption(Color.Green);
        public ColorOption ColorSeparators = new ColorOption(Color.White);
        public ColorOption ColorTitleForeColor = new ColorOption(Color.White);
        public ColorOption ColorPeriodForeColor = new ColorOption(Color.Black);
        public ColorOption ColorPeriodBackColor = new ColorOption(Color.White);
        public ColorOption ColorTimeForeColor = new ColorOption(Color.Black);
        public ColorOption ColorTimeBackColor = new ColorOption(Color.White);
        public ColorOption ColorShotClockForeColor = new ColorOption(Color.White);
        public ColorOption ColorShotClockBackColor = new ColorOption(Color.Red);
        public ColorOption ColorDownAndDistanceForeColor = new ColorOption(Color.White);
        public ColorOption ColorDownAndDistanceBackColor = new ColorOption(Color.Black);
        public ColorOption ColorSetsWonForeColor = new ColorOption(Color.White);
        public ColorOption ColorSetsWonBackColor = new ColorOption(Color.Black);
        public ColorOption ColorNameForeColorHome = new ColorOption(Color.White);
        public ColorOption ColorNameBackColorHome = new ColorOption(Color.Black);
        public ColorOption ColorScoreForeColorHome = new ColorOption(Color.White);
        public ColorOption ColorScoreBackColorHome = new ColorOption(Color.Black);
        public ColorOption ColorTolLitColorHome = new ColorOption(Color.Yellow);
        public ColorOption ColorTolUnlitColorHome = new ColorOption(Color.Black);
        public ColorOption ColorNameForeColorVisitor = new ColorOption(Color.White);
        public ColorOption ColorNameBackColorVisitor = new ColorOption(Color.Black);
        public ColorOption ColorScoreForeColorVisitor = new ColorOption(Color.White);
        public ColorOption ColorScoreBackColorVisitor = new ColorOption(Color.Black);
        public ColorOption ColorTolLitColorVisitor = new ColorOption(Color.Yellow);
        public ColorOption ColorTolUnlitColorVisitor = new ColorOption(Color.Black);
        #endregion

        #region Methods
        /// <summary>
        /// Only a single-bit value matches a case. None, All or a mix such as TeamLogo|TeamName = 3
        /// falls to default and returns null, so callers must check for null.
        /// </summary>
        public IntegerOption GetTeamItemIndexOption(ScoreBannerOption.TeamItemsEnum TheTeamItem)
        {
            switch (TheTeamItem)
            {
                case TeamItemsEnum.TeamLogo:
                    return this.TeamIndexTeamLogo;
                case TeamItemsEnum.TeamName:
                    return this.TeamIndexTeamName;
                case TeamItemsEnum.TeamScore:
                    return this.TeamIndexTeamScore;
                case TeamItemsEnum.TeamSetsWon:
                    return this.TeamIndexTeamSetsWon;
                default:
                    return null;
            }
        }

        /// <summary>
        /// LoadSettings and SaveSettings call this for each kept item and skip a null result. A
        /// combined flag value would therefore leave that item's SortOrder unchanged.
        /// </summary>
        public IntegerOption GetMainItemIndexOption(ScoreBannerOption.MainItemsEnum TheMainItem)
        {
            switch (TheMainItem)
            {
                case MainItemsEnum.ScoreboardLogo:
                    return this.MainIndexScoreboardLogo;
                case MainItemsEnum.TeamHome:
                    return this.MainIndexTeamHome;
                case MainItemsEnum.TeamVisitor:
                    return this.MainIndexTeamVisitor;
                case MainItemsEnum.Period:
                    return this.MainIndexPeriod;
                case MainItemsEnum.PeriodTime:
                    return this.MainIndexPeriodTime;
                case MainItemsEnum.ShotClock:
                    return this.MainIndexShotClock;
                case MainItemsEnum.DownAndDistance:
                    return this.MainIndexDownAndDistance;
                case MainItemsEnum.SetsWonBothTeams:
                    return this.MainIndexSetsWonBothTeams;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same pattern as the index lookups: a single flag returns its BooleanOption, and anything
        /// else returns null.
        /// </summary>
        public BooleanOption GetOtherItemShownOption(ScoreBannerOption.OtherItemsEnum TheOtherItem)
        {
            switch (TheOtherItem)
            {
                case OtherItemsEnum.Title:
                    return this.ShownFieldsTitle;
                case OtherItemsEnum.Timeouts:
                    return this.ShownFieldsTimeouts;
                default:
                    return null;
            }
        }
        #endregion
    }

    // This encapsulates the configuration of the scoreboard:
    // Which items of team, main and other displays are supported,
    // and other uniquely named items.
    internal class ScoreBannerConfig
    {
        #region Members
        /// <summary>
        /// These three masks are the allowed sets. SBDisplayItems uses only the main-item mask to
        /// filter its items; the team and other masks are stored and exposed unchanged.
        /// </summary>
        private ScoreBannerOption.TeamItemsEnum m_lAllowedTeamItems;
        private ScoreBannerOption.MainItemsEnum m_lAllowedMainItems;
        private ScoreBannerOption.OtherItemsEnum m_lAllowedOtherItems;
        /// <summary>
        /// The title-case name becomes the display text of the ShotClock item in SBDisplayItems.
        /// That text is also part of the ItemsSorted key.
        /// </summary>
        private string m_sShotClockNameTitleCase;
        private string m_sShotClockNameSentenceCase;
        #endregion

        #region Constructor
        /// <summary>
        /// Values are stored as given, with no checks, and the properties below are get-only, so a
        /// config cannot change after it is built.
        /// </summary>
        public ScoreBannerConfig(ScoreBannerOption.TeamItemsEnum TheAllowedTeamItems,
                                 ScoreBannerOption.MainItemsEnum TheAllowedMainItems,
                                 ScoreBannerOption.OtherItemsEnum TheAllowedOtherItems,
                                 string TheShotClockNameTitleCase,
                                 string TheShotClockNameSentenceCase)
        {
            this.m_lAllowedTeamItems = TheAllowedTeamItems;
            this.m_lAllowedMainItems = TheAllowedMainItems;
            this.m_lAllowedOtherItems = TheAllowedOtherItems;
            this.m_sShotClockNameTitleCase = TheShotClockNameTitleCase;
            this.m_sShotClockNameSentenceCase = TheShotClockNameSentenceCase;
        }
        #endregion

        #region Properties
        public ScoreBannerOption.TeamItemsEnum AllowedTeamItems { get {return this.m_lAllowedTeamItems;} }
        public ScoreBannerOption.MainItemsEnum AllowedMainItems { get{return this.m_lAllowedMainItems;} }
        public ScoreBannerOption.OtherItemsEnum AllowedOtherItems { get{return this.m_lAllowedOtherItems;} }
        public string ShotClockNameTitleCase { get{return this.m_sShotClockNameTitleCase;} }
        public string ShotClockNameSentenceCase { get{return this.m_sShotClockNameSentenceCase;} }
        #endregion
    }

    internal class SBDisplayItems
    {

        #region Members
        private ScoreBannerOption m_oOptions;
        private ScoreBannerConfig m_oConfig;
        /// <summary>
        /// Holds the allowed subset of m_oAllItems, keyed by each item's flag. Every array entry
        /// has a distinct flag, so the Add calls in the constructor never hit a duplicate key.
        /// </summary>
        private Dictionary<ScoreBannerOption.MainItemsEnum, SBDisplayItem> Items;
        private SBDisplayItem[] m_oAllItems;
        #endregion

        #region Constructor
        public SBDisplayItems(ScoreBannerOption TheOptions, ScoreBannerConfig TheConfig)
        {
            Items = new Dictionary<ScoreBannerOption.MainItemsEnum, SBDisplayItem>();
            m_oOptions = TheOptions;
            m_oConfig = TheConfig;
            // The array order matches the default index values 1 to 8. The ShotClock text is read
            // from the config, so the config must already be assigned before this line runs.
            m_oAllItems = new SBDisplayItem[]
               {new SBDisplayItem("Scoreboard Logo", ScoreBannerOption.MainItemsEnum.ScoreboardLogo),
                new SBDisplayItem("Team 1 Information", ScoreBannerOption.MainItemsEnum.TeamHome),
                new SBDisplayItem("Sets Won - Both Teams",  ScoreBannerOption.MainItemsEnum.SetsWonBothTeams),
                new SBDisplayItem("Team 2 Information", ScoreBannerOption.MainItemsEnum.TeamVisitor),
                new SBDisplayItem("Period Number", ScoreBannerOption.MainItemsEnum.Period),
                new SBDisplayItem("Main Clock", ScoreBannerOption.MainItemsEnum.PeriodTime),
                new SBDisplayItem(m_oConfig.ShotClockNameTitleCase, ScoreBannerOption.MainItemsEnum.ShotClock),
                new SBDisplayItem("Down and Distance", ScoreBannerOption.MainItemsEnum.DownAndDistance)
               };
            // Example: with AllowedMainItems = ScoreboardLogo|TeamHome|TeamVisitor (1|2|4 = 7),
            // ShotClock gives 32 & 7 = 0 and is skipped, while TeamHome gives 2 & 7 = 2 and is
            // kept.
            foreach (SBDisplayItem Item in m_oAllItems)
            {
                // Add only the items permitted by the rules of the shot clock we are configuring.
                if ((m_oConfig.AllowedMainItems & Item.MainItem) != 0)
                    Items.Add(Item.MainItem, Item);
            }
            // This has to run after Items is filled, because LoadSettings walks only Items.Values.
            // Items that are not allowed are never loaded.
            LoadSettings();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies each kept item's stored index into its SortOrder. It overwrites any SortOrder
        /// changes made since the last SaveSettings.
        /// </summary>
        public void LoadSettings()
        {
            foreach (SBDisplayItem oItem in Items.Values)
            {
                var oIndex = m_oOptions.GetMainItemIndexOption(oItem.MainItem);
                if (oIndex != null)
                    oItem.SortOrder = oIndex.Value;
            }
        }


        /// <summary>
        /// The reverse of LoadSettings. Only options for allowed items are written, so index
        /// options for excluded items keep whatever value they had.
        /// </summary>
        public void SaveSettings()
        {
            foreach (SBDisplayItem oItem in Items.Values)
            {
                var oIndex = m_oOptions.GetMainItemIndexOption(oItem.MainItem);
                if (oIndex != null)
                    oIndex.Value = oItem.SortOrder;
            }
        }

        /// <summary>
        /// The key is the SortOrder digits followed by the display text, and keys are compared as
        /// strings. With the single-digit defaults the order follows SortOrder: "1Scoreboard Logo"
        /// comes before "2Team 1 Information". Two items with equal SortOrder still get distinct
        /// keys because their texts differ.
        /// </summary>
        public System.Collections.Generic.SortedDictionary<string, SBDisplayItem> ItemsSorted(bool ShowNotVisible)
        {
            var oSortedList = new System.Collections.Generic.SortedDictionary<string, SBDisplayItem>();
            foreach (ScoreBannerOption.MainItemsEnum oItemNo in Items.Keys)
            {
                SBDisplayItem oItem = Items[oItemNo];
                // The non-short-circuit | evaluates both sides, and neither side has effects. An
                // item is added when its SortOrder is nonzero or when hidden items are requested.
                if (oItem.SortOrder != 0 | ShowNotVisible)
                    oSortedList.Add(System.Convert.ToString(oItem.SortOrder) + oItem.DisplayText, oItem);
            }
            // A new dictionary is built on every call, but it holds the same SBDisplayItem objects
            // as Items. Changing SortOrder through this result therefore changes what SaveSettings
            // writes.
            return oSortedList;
        }
        #endregion
    }
}
