namespace GALRARIX.NetworkScoreboardCommon
{
  /// <summary>
  /// A scoreboard that can be started on a receiver and fed network scoreboard messages.
  /// NetworkScoreboardProxy looks these members up by name.
  /// </summary>
  public interface INetworkScoreboard
  {
    delegate void ClosedEventHandler(object sender);
    delegate void SendNetworkScoreboardMessageListDelegate(string TheNetworkScoreboardMessageList, object TheReceiver);

    event ClosedEventHandler Closed;

    bool Launch();
    void NetworkScoreboardMessageListReceived(string TheNetworkScoreboardMessageList, object TheReceiver);
    string ProgramName { get; }
    void Shutdown();
    void StartupReceiver(SendNetworkScoreboardMessageListDelegate TheSendNetworkScoreboardMessageListCallback);
    System.Threading.SynchronizationContext SyncContext { get; }
  }
}
