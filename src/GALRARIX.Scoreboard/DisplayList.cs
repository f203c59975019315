/*
 * Builds a DisplayList with one Display per entry of Screen.AllScreens, in the order given, using
 * each screen's DeviceName and Bounds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.Common;
namespace GALRARIX.Scoreboard
{
class DisplayList : List<Display>
	{
		public DisplayList()
		{
		}

		public static DisplayList GetLocalDisplays()
		{
			DisplayList NewList;

			NewList = new DisplayList();
			foreach (Screen TheScreen in Screen.AllScreens)
			{
				Display TheDisplay;

				TheDisplay = new Display();
				TheDisplay.Bounds = TheScreen.Bounds;
				TheDisplay.Name = TheScreen.DeviceName;
				NewList.Add(TheDisplay);
			}
			return NewList;
		}
	}
}
