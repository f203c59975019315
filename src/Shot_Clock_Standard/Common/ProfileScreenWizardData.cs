/*
 * Holds state shared across the steps of a wizard: the scoreboard, the profile, the wizard form
 * itself, and the group and screen being edited. A second group and screen pair is kept as the
 * original values. Every property is a plain get/set over its field with no validation, so whoever
 * fills it decides when each value is valid.
 */
namespace GALRARIX.NetworkScoreboard
{
  internal class ProfileScreenWizardData
  {
    private BaseNetworkScoreboard _Scoreboard;
    private Profile _Profile;
    private frmProfileScreenWizard _ProfileScreenWizard;
    private object _ScreenRemoved;
    private ProfileScreenTypeGroup _ProfileScreenTypeGroup;
    private ProfileScreen _ProfileScreen;
    /// <summary>
    /// The original values are stored separately from the current pair, and nothing here copies one
    /// into the other.
    /// </summary>
    private ProfileScreenTypeGroup _OriginalProfileScreenTypeGroup;
    private ProfileScreen _OriginalProfileScreen;
    public ProfileScreenWizardData()
    {
      // ScreenRemoved is typed object, so this stores a boxed false. Readers must cast it back to
      // bool, and it stays non-null unless a caller sets it so.
      this.ScreenRemoved = false;
    }
    public BaseNetworkScoreboard Scoreboard
    {
      get
      {
        return this._Scoreboard;
      }
      set
      {
        this._Scoreboard = value;
      }
    }
    public Profile Profile
    {
      get
      {
        return this._Profile;
      }
      set
      {
        this._Profile = value;
      }
    }
    public frmProfileScreenWizard ProfileScreenWizard
    {
      get
      {
        return this._ProfileScreenWizard;
      }
      set
      {
        this._ProfileScreenWizard = value;
      }
    }
    public object ScreenRemoved
    {
      get
      {
        return this._ScreenRemoved;
      }
      set
      {
        this._ScreenRemoved = value;
      }
    }
    public ProfileScreenTypeGroup ProfileScreenTypeGroup
    {
      get
      {
        return this._ProfileScreenTypeGroup;
      }
      set
      {
        this._ProfileScreenTypeGroup = value;
      }
    }
    public ProfileScreen ProfileScreen
    {
      get
      {
        return this._ProfileScreen;
      }
      set
      {
        this._ProfileScreen = value;
      }
    }
    public ProfileScreenTypeGroup OriginalProfileScreenTypeGroup
    {
      get
      {
        return this._OriginalProfileScreenTypeGroup;
      }
      set
      {
        this._OriginalProfileScreenTypeGroup = value;
      }
    }
    public ProfileScreen OriginalProfileScreen
    {
      get
      {
        return this._OriginalProfileScreen;
      }
      set
      {
        this._OriginalProfileScreen = value;
      }
    }
  }
}
