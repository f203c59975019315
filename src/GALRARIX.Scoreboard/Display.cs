/*
 * Pairs a device name with its screen rectangle. DisplayName joins them for showing, for example
 * the name followed by a space and the rectangle's text; LoadState uses Bounds as the origin in
 * Display mode.
 */
using System.Drawing;
using GALRARIX.Common;
namespace GALRARIX.Scoreboard
{
/// <summary>
/// Class to hold a representation of a display device
/// </summary>
public class Display
	{
		#region FIELDS
		public string Name;
		public Rectangle Bounds;
		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Creates an uninitialized instance
		/// </summary>
		public Display()
		{
		}

		/// <summary>
		/// Creates an instance initialized to use the passed rectangle
		/// </summary>
		public Display(Rectangle TheBounds):this()
		{
			this.Bounds = TheBounds;
		}

		#endregion
		#region PROPERTIES
		public string DisplayName
		{
			get
			{
				return this.Name + " " + this.Bounds.ToString();
			}
		}
		#endregion

	}
}
