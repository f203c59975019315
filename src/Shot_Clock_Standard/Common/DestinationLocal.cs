/*
 * Destination made from this computer's own displays; it counts as launched from construction, and
 * its list name is fixed.
 */
namespace GALRARIX.NetworkScoreboard
{
  /// <summary>
  /// The displays of this computer.
  /// </summary>
  internal class DestinationLocal : DestinationBase
  {
    public DestinationLocal()
    {
      SetDisplays(GALRARIX.Scoreboard.DisplayList.GetLocalDisplays());
      Launched = true;
    }
    protected override string GetDisplayName()
    {
      return "This Computer";
    }
  }
}
