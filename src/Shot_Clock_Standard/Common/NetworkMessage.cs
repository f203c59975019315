/*
 * Pairs a message kind with an untyped payload, so a receiver reads MessageType to decide what
 * Data holds. The list type simply groups several messages.
 */
namespace GALRARIX.NetworkScoreboardCommon
{
  /// <summary>
  /// Data container for network messages.
  /// </summary>
  public class NetworkMessage
  {
    public enum MessageTypeEnum
    {
      Initialize = 1,
      StartScoreboard = 2,
      NetworkScoreboard = 3
    }
    public MessageTypeEnum MessageType;
    public object Data;
  }

  /// <summary>
  /// List of NetworkMessage objects
  /// </summary>
  public class NetworkMessageList : System.Collections.Generic.List<NetworkMessage>
  {
  }
}
