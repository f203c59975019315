/*
 * Converts strings to bytes with the platform's default Encoding.
 */
using System.Text;


namespace Unikey.Net.Utility
{
	internal static class Helper
	{
		internal static byte[] StringToByteArray(string aString)
		{
			return Encoding.Default.GetBytes(aString);
		}
	}
}
