namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// An item whose state is mirrored to the same item on the other scoreboard computers.
    /// </summary>
    public interface INetworkStateTarget
    {
        delegate void StateChangedEventHandler(INetworkStateTarget sender);

        event StateChangedEventHandler StateChanged;

        string Name { get; }

        object State { get; set; }
    }
}
