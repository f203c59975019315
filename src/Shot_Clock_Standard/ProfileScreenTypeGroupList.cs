/*
 * Builds named groups of profile screen types, each type belonging to at most one group, plus a
 * fixed list of such groups. Both classes copy the given array into a private list at construction
 * and expose only read-only views. As a result, membership cannot change through these classes
 * after construction.
 */
namespace GALRARIX.NetworkScoreboard
{
  public class ProfileScreenTypeGroup
  {
    private string m_sName;
    private string m_sDescription;
    private System.Collections.Generic.List<ProfileScreenType> m_oProfileScreenTypes;
    public ProfileScreenTypeGroup(string TheName, string TheDescription, params ProfileScreenType[] TheProfileScreenTypes)
    {
      m_oProfileScreenTypes = new System.Collections.Generic.List<ProfileScreenType>();
      m_sName = TheName;
      m_sDescription = TheDescription;
      m_oProfileScreenTypes.AddRange(TheProfileScreenTypes);
      foreach (ProfileScreenType oProfileScreenType in m_oProfileScreenTypes)
      {
        // A type already in a group throws, including one passed twice to this constructor. Types
        // earlier in the array have by then been given this group and keep it.
        if (oProfileScreenType.ProfileScreenTypeGroup != null) throw new System.Exception("Profile screen type \"" + oProfileScreenType.Name + "\" being added to profile screen type group \"" + m_sName + "\" is already contained in profile screen type group \"" + oProfileScreenType.ProfileScreenTypeGroup.Name + "\".");
        oProfileScreenType.SetProfileScreenTypeGroup(this);
      }
    }
    public string Name
    {
      get
      {
        return m_sName;
      }
    }
    public string Description
    {
      get
      {
        return m_sDescription;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<ProfileScreenType> ProfileScreenTypes
    {
      get
      {
        // AsReadOnly returns a wrapper over the live list rather than a copy.
        return m_oProfileScreenTypes.AsReadOnly();
      }
    }
  }

  public class ProfileScreenTypeGroupList
  {
    private System.Collections.Generic.List<ProfileScreenTypeGroup> m_oProfileScreenTypeGroups;
    public ProfileScreenTypeGroupList(ProfileScreenTypeGroup[] TheProfileScreenTypeGroups)
    {
      m_oProfileScreenTypeGroups = new System.Collections.Generic.List<ProfileScreenTypeGroup>();
      m_oProfileScreenTypeGroups.AddRange(TheProfileScreenTypeGroups);
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<ProfileScreenTypeGroup> ProfileScreenTypeGroups
    {
      get
      {
        return m_oProfileScreenTypeGroups.AsReadOnly();
      }
    }
  }
}
