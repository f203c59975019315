/*
 * Holds the displays of one place where screens can be shown and their combined bounds. It also
 * maps a window's bounds to a display or a display name.
 */
using System.Drawing;
using GALRARIX.Scoreboard;

namespace GALRARIX.NetworkScoreboard
{
  /// <summary>
  /// A place screens are shown: this computer's displays or a receiver's.
  /// </summary>
  internal abstract class DestinationBase
  {
    private DisplayList m_oDisplays = new DisplayList();
    private bool m_Launched;
    public delegate void DisplaysUpdatedEventHandler(DestinationBase sender);
    public event DisplaysUpdatedEventHandler DisplaysUpdated;
    // declared here alone: Mono's ComboBox reads DisplayMember of every item through the first item's property
    public string DisplayName
    {
      get
      {
        return GetDisplayName();
      }
    }
    /// <summary>
    /// Each destination type supplies its own name for DisplayName.
    /// </summary>
    protected abstract string GetDisplayName();
    public DisplayList Displays
    {
      get
      {
        return m_oDisplays;
      }
    }
    public bool Launched
    {
      get
      {
        return m_Launched;
      }
      set
      {
        m_Launched = value;
      }
    }
    /// <summary>
    /// Starts from the first display rather than Rectangle.Empty, because a union with Empty would
    /// pull in the origin. Displays at (0,0,1920,1080) and (1920,0,1280,1024) give (0,0,3200,1080);
    /// no displays give Empty.
    /// </summary>
    public Rectangle ScreenBounds
    {
      get
      {
        Rectangle Bounds = Rectangle.Empty;
        foreach (Display TheDisplay in m_oDisplays)
        {
          Bounds = Bounds.IsEmpty ? TheDisplay.Bounds : Rectangle.Union(Bounds, TheDisplay.Bounds);
        }
        return Bounds;
      }
    }
    public void SetDisplays(DisplayList TheDisplays)
    {
      m_oDisplays = TheDisplays;
      // Raised after the new list is in place, so handlers read the new displays.
      DisplaysUpdated?.Invoke(this);
    }
    public Display GetDisplayWithMostOverlap(Rectangle TheBounds)
    {
      Display Best = null;
      long BestArea = 0;
      foreach (Display TheDisplay in m_oDisplays)
      {
        Rectangle Overlap = Rectangle.Intersect(TheDisplay.Bounds, TheBounds);
        // Areas are multiplied as long to avoid int overflow. Only a strictly larger area wins, so
        // ties keep the earlier display and no overlap at all returns null.
        if ((long)Overlap.Width * Overlap.Height > BestArea)
        {
          BestArea = (long)Overlap.Width * Overlap.Height;
          Best = TheDisplay;
        }
      }
      return Best;
    }
    public string GetDisplayNameFromBounds(Rectangle TheBounds)
    {
      return GetDisplayNameMatchingCondition((Display TheDisplay) => TheDisplay.Bounds == TheBounds, TheBounds.Location);
    }
    public string GetDisplayNameMatchingCondition(System.Predicate<Display> TheCondition, Point TheLocation)
    {
      for (int i = 0; i < m_oDisplays.Count; i++)
      {
        if (TheCondition(m_oDisplays[i]))
        {
          // Names are 1-based by list position, so the second display is "Display 2". With no
          // match the location is used, as in "Display at 0, 1080".
          return "Display " + (i + 1).ToString();
        }
      }
      return "Display at " + TheLocation.X.ToString() + ", " + TheLocation.Y.ToString();
    }
  }
}
