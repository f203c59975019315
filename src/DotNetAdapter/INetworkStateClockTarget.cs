namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// A clock whose state is mirrored; <see cref="ScoreboardNetworkConnection.SyncClocks"/> sends these together.
    /// </summary>
    public interface INetworkStateClockTarget : INetworkStateTarget
    {
    }
}
