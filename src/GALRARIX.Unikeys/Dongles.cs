using System.Collections.Generic;
using Unikey.Net.Apis;

namespace GALRARIX.Unikeys
{
	internal static class Dongles
	{
		//Finds the UniKey dongles plugged in and logs on to each with the given passwords
		//(P3 and P4 zero: user logon; otherwise vendor logon). Returns the dongles logged on to.
		public static Dongle[] LogonKeys(ushort P1, ushort P2, ushort P3, ushort P4)
		{
			List<Dongle> oDongles = new List<Dongle>();
			long[] lHandles;
			long[] lHardwareIDs;
			long lCount = 0;

			if (UnikeyAppApis.UniKey_Find(out lHandles, out lHardwareIDs, ref lCount) != 0)
			{
				return oDongles.ToArray();
			}
			for (int i = 0; i < lCount && i < lHandles.Length; i++)
			{
				long lResult;
				if (P3 == 0 && P4 == 0)
				{
					lResult = UnikeyAppApis.UniKey_User_Logon(lHandles[i], P1, P2);
				}
				else
				{
					lResult = UnikeyAppApis.UniKey_Vender_Logon(lHandles[i], P1, P2, P3, P4);
				}
				if (lResult == 0)
				{
					oDongles.Add(new Dongle(lHandles[i], lHardwareIDs[i]));
				}
			}
			return oDongles.ToArray();
		}
	}
}
