/*
 * Destination built from a profile entry. Its displays come from the entry's display list when it
 * is constructed. Its name, receiver client and entry are read from that entry each time they are
 * asked for, so later edits to the entry show through.
 */
namespace GALRARIX.NetworkScoreboard
{
  /// <summary>
  /// The displays of a receiver named in the profile.
  /// </summary>
  internal class DestinationRemote : DestinationBase
  {
    private ProfileDestination m_oProfileDestination;
    public DestinationRemote(ProfileDestination TheProfileDestination)
    {
      m_oProfileDestination = TheProfileDestination;
      SetDisplays(TheProfileDestination.Displays.ToDisplayList());
    }
    public ProfileDestination ProfileDestination
    {
      get
      {
        return m_oProfileDestination;
      }
    }
    public GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient Receiver
    {
      get
      {
        return m_oProfileDestination.Client;
      }
    }
    protected override string GetDisplayName()
    {
      return m_oProfileDestination.DisplayName;
    }
  }
}
