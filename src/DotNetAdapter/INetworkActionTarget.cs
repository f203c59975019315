namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// An item whose actions run on the scoreboard computer that owns the state.
    /// </summary>
    public interface INetworkActionTarget
    {
        delegate void ActionTriggeredEventHandler(INetworkActionTarget sender, object Payload, ref bool Cancel);

        event ActionTriggeredEventHandler ActionTriggered;

        string Name { get; }

        void TriggerAction(object Payload);
    }
}
