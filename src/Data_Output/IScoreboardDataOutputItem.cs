using GALRARIX.OptionsModular;

namespace GALRARIX.DataOutput
{
    /// <summary>
    /// An item whose state the data output sends out under its name.
    /// </summary>
    public interface IScoreboardDataOutputItem
    {
        delegate void StateChangedEventHandler(IScoreboardDataOutputItem sender);

        event StateChangedEventHandler StateChanged;

        string Name { get; }

        BaseOptionObject State { get; }
    }
}
