/*
 * Groups a scoreboard name, a version and a dictionary of per-field options. All three are created
 * in the constructor, so none is null afterwards.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.DataOutput
{
    internal class DataOption : BaseOptionObject
    {
        public StringOption Scoreboard;
        public StringOption Version;
        public OptionDictionary<BaseOptionObject> ScoreboardFields;

        public DataOption()
        {
            Scoreboard = new StringOption();
            Version = new StringOption();
            ScoreboardFields = new OptionDictionary<BaseOptionObject>();
        }
    }
}
