// Stand-in for the vendor's UniKey USB dongle library (Unikey.Net.dll): the last error of the protocol calls.
namespace Unikey.Net.ErrorHandler
{
	public static class ErrorCodeHandler
	{
		public const long ERROR_NO_UNIKEY = 3;

		private static long m_lLastError;

		public static long ErrorHandler_GetLastError()
		{
			return m_lLastError;
		}

		internal static long SetLastError(long TheError)
		{
			m_lLastError = TheError;
			return TheError;
		}
	}
}
