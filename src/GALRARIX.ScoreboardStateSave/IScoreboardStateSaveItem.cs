/*
 * Items raise StateChanged with themselves as sender, are told apart by Name, and expose their
 * state as a BaseOptionObject to read and assign.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreboardStateSave
{
    /// <summary>
    /// An item whose state is saved when the scoreboard closes and restored when it starts.
    /// </summary>
    public interface IScoreboardStateSaveItem
    {
        delegate void StateChangedEventHandler(IScoreboardStateSaveItem sender);

        event StateChangedEventHandler StateChanged;

        string Name { get; }

        BaseOptionObject State { get; set; }
    }
}
