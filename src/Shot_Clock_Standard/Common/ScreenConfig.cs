/*
 * Describes screens and where they are shown, and chains change notifications outward. A FormState
 * raises FormStateChanged to the ScreenConfig holding it, which re-raises the event with itself as
 * sender. A ScreenDestination holding that ScreenConfig re-raises it again with itself as sender,
 * so listeners on a destination hear about form state changes two levels down. Each holder wires
 * its handler in a property setter that first detaches from the old value, so swapping the held
 * object moves the subscription. ReplaceProfileScreen and the list types are plain data holders
 * with no logic.
 */
namespace GALRARIX.NetworkScoreboard
{
  /// <summary>
  /// Provide an encapsulation of the idea of a screen position using profile screen type, form state information, etc.
  /// </summary>
  public class ReplaceProfileScreen
  {
    private bool _Enabled;
    private string _ScreenTypeId;
    private GALRARIX.Scoreboard.FormState.FormStateModeEnum _FormStateMode;
    /// <summary>
    /// Rectangle is a value type, so setting or reading a bounds property copies it, and changing a
    /// returned rectangle leaves the stored one unchanged.
    /// </summary>
    private System.Drawing.Rectangle _ClientBounds;
    private bool _IsMaximized;
    private bool _IsFullScreen;
    private System.Drawing.Rectangle _DisplayBounds;
    private System.Drawing.Rectangle _CurrentBounds;
    public ReplaceProfileScreen()
    {
    }
    public bool Enabled
    {
      get
      {
        return _Enabled;
      }
      set
      {
        _Enabled = value;
      }
    }
    public string ScreenTypeId
    {
      get
      {
        return _ScreenTypeId;
      }
      set
      {
        _ScreenTypeId = value;
      }
    }
    public GALRARIX.Scoreboard.FormState.FormStateModeEnum FormStateMode
    {
      get
      {
        return _FormStateMode;
      }
      set
      {
        _FormStateMode = value;
      }
    }
    public System.Drawing.Rectangle ClientBounds
    {
      get
      {
        return _ClientBounds;
      }
      set
      {
        _ClientBounds = value;
      }
    }
    public bool IsMaximized
    {
      get
      {
        return _IsMaximized;
      }
      set
      {
        _IsMaximized = value;
      }
    }
    public bool IsFullScreen
    {
      get
      {
        return _IsFullScreen;
      }
      set
      {
        _IsFullScreen = value;
      }
    }
    public System.Drawing.Rectangle DisplayBounds
    {
      get
      {
        return _DisplayBounds;
      }
      set
      {
        _DisplayBounds = value;
      }
    }
    public System.Drawing.Rectangle CurrentBounds
    {
      get
      {
        return _CurrentBounds;
      }
      set
      {
        _CurrentBounds = value;
      }
    }
  }

  /// <summary>
  /// List of ReplaceProfileScreen objects
  /// </summary>
  public class ReplaceProfileScreenList : System.Collections.Generic.List<ReplaceProfileScreen>
  {
    public ReplaceProfileScreenList()
    {
    }
  }

  internal class ScreenConfig
  {
    public string Guid;
    public ProfileScreenType ProfileScreenType;
    public string ProfileScreenTypeID;
    private GALRARIX.Scoreboard.FormState _FormState;
    public virtual GALRARIX.Scoreboard.FormState FormState
    {
      get
      {
        return _FormState;
      }
      set
      {
        // Detaching from the previous FormState first stops a replaced form state from still
        // raising this object's event. Assigning null just detaches.
        if (_FormState != null)
        {
          _FormState.FormStateChanged -= _FormState_FormStateChanged;
        }
        _FormState = value;
        if (_FormState != null)
        {
          _FormState.FormStateChanged += _FormState_FormStateChanged;
        }
      }
    }
    public string CalculatedScreenName
    {
      get
      {
        // Falls back to the literal "Unknown" when no ProfileScreenType is set.
        // ProfileScreenTypeID alone is never used for the name.
        if (this.ProfileScreenType != null)
        {
          return this.ProfileScreenType.Name;
        }
        return "Unknown";
      }
    }
    public delegate void FormStateChangedEventHandler(ScreenConfig sender);
    public event FormStateChangedEventHandler FormStateChanged;
    public ScreenConfig Clone()
    {
      ScreenConfig NewObject;
      // MemberwiseClone is shallow. The copy shares the same FormState and ProfileScreenType
      // objects and starts with the same FormStateChanged subscribers. However, that FormState is
      // still wired only to the original's handler, so the copy forwards nothing until a FormState
      // is assigned to it through the property.
      NewObject = (ScreenConfig)this.MemberwiseClone();
      return NewObject;
    }
    private void _FormState_FormStateChanged(GALRARIX.Scoreboard.FormState sender)
    {
      FormStateChangedEventHandler handler = FormStateChanged;
      if (handler != null)
      {
        handler(this);
      }
    }
  }

  internal class ScreenConfigList : System.Collections.Generic.List<ScreenConfig>
  {
  }

  internal class ScreenDestination
  {
    private ScreenConfig _m_oScreenConfig;
    private ScreenConfig m_oScreenConfig
    {
      get
      {
        return _m_oScreenConfig;
      }
      // Going through this private setter, including from the constructor, is what subscribes to
      // the config's FormStateChanged. Writing the backing field directly would skip that
      // forwarding.
      set
      {
        if (_m_oScreenConfig != null)
        {
          _m_oScreenConfig.FormStateChanged -= m_oScreenConfig_FormStateChanged;
        }
        _m_oScreenConfig = value;
        if (_m_oScreenConfig != null)
        {
          _m_oScreenConfig.FormStateChanged += m_oScreenConfig_FormStateChanged;
        }
      }
    }
    private DestinationBase m_oDestination;
    public delegate void FormStateChangedEventHandler(ScreenDestination sender);
    public delegate void UpdatedForDisplaysEventHandler(ScreenDestination sender);
    public event FormStateChangedEventHandler FormStateChanged;
    public event UpdatedForDisplaysEventHandler UpdatedForDisplays;
    /// <summary>
    /// Raises UpdatedForDisplays with this destination as sender. Nothing else in this class raises
    /// it.
    /// </summary>
    public void RaiseUpdatedForDisplays()
    {
      UpdatedForDisplaysEventHandler handler = UpdatedForDisplays;
      if (handler != null)
      {
        handler(this);
      }
    }
    public ScreenDestination(DestinationBase TheDestination, ScreenConfig TheScreenConfig)
    {
      m_Launched = false;
      m_oDestination = TheDestination;
      m_oScreenConfig = TheScreenConfig;
    }
    public DestinationBase Destination
    {
      get
      {
        return m_oDestination;
      }
    }
    public ScreenConfig ScreenConfig
    {
      get
      {
        return m_oScreenConfig;
      }
    }
    public bool HasDestinationAndFormState
    {
      get
      {
        // True only when there is a destination and HasFormState finds both a ScreenConfig and its
        // FormState.
        if ((this.Destination == null) || (HasFormState == false)) return false;
        return true;
      }
    }
    public bool HasFormState
    {
      get
      {
        if (this.ScreenConfig == null) return false;
        if (this.ScreenConfig.FormState == null) return false;
        return true;
      }
    }
    private void m_oScreenConfig_FormStateChanged(ScreenConfig sender)
    {
      FormStateChangedEventHandler handler = FormStateChanged;
      if (handler != null)
      {
        handler(this);
      }
    }
    private bool m_Launched;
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
    public bool IsScreenOutOfBounds
    {
      get
      {
        // Reports true only when the destination has launched but this screen itself has not, and
        // a missing destination counts as not out of bounds. For example, Launched false with
        // Destination.Launched true gives true.
        if (m_Launched == true) return false;
        if (this.Destination == null) return false;
        if (this.Destination.Launched == false) return false;
        return true;
      }
    }
  }

  internal class ScreenDestinationCollectionReadOnly : System.Collections.ObjectModel.ReadOnlyCollection<ScreenDestination>
  {
    /// <summary>
    /// The read-only wrapper is a view over the given list, so later changes to that list show
    /// through it.
    /// </summary>
    public ScreenDestinationCollectionReadOnly(ScreenDestinationList list) : base(list)
    {
    }
  }

  internal class ScreenDestinationList : System.Collections.Generic.List<ScreenDestination>
  {
  }
}
