/*
 * Holds a screen type's fixed ID, display name, Type and optional screenshot, all set once by a
 * constructor, plus a reference to its owning group that is assigned separately afterwards.
 */
using System;
using System.Drawing;

namespace GALRARIX.NetworkScoreboard
{
	public class ProfileScreenType
	{
		private string m_sID;

		private string m_sName;

		private Type m_oType;

		private Image m_oScreenshot;

		private ProfileScreenTypeGroup m_oProfileScreenTypeGroup;

		public string ID
		{
			get
			{
				return this.m_sID;
			}
		}

		public string Name
		{
			get
			{
				return this.m_sName;
			}
		}

		public Type Type
		{
			get
			{
				return this.m_oType;
			}
		}

		public Image Screenshot
		{
			get
			{
				return this.m_oScreenshot;
			}
		}

		/// <summary>
		/// The group is not a constructor argument, so ProfileScreenTypeGroup returns null until
		/// this is called.
		/// </summary>
		internal void SetProfileScreenTypeGroup(ProfileScreenTypeGroup TheProfileScreenTypeGroup)
		{
			this.m_oProfileScreenTypeGroup = TheProfileScreenTypeGroup;
		}

		public ProfileScreenTypeGroup ProfileScreenTypeGroup
		{
			get
			{
				return this.m_oProfileScreenTypeGroup;
			}
		}

		/// <summary>
		/// Delegates to the four-argument constructor, leaving Screenshot null.
		/// </summary>
		public ProfileScreenType(string TheID, string TheName, Type TheType) : this(TheID, TheName, TheType, null)
		{
		}

		public ProfileScreenType(string TheID, string TheName, Type TheType, Image TheScreenshot)
		{
			this.m_sID = TheID;
			this.m_sName = TheName;
			this.m_oType = TheType;
			this.m_oScreenshot = TheScreenshot;
		}
	}
}
