/*
 * Holds a UniKey dongle's handle and hardware ID as given, and logs off from that dongle through
 * the library using its handle.
 */
using Unikey.Net.Apis;

namespace GALRARIX.Unikeys
{
	internal class Dongle
	{
		private long m_lHandle;
		private long m_lHardwareID;

		public Dongle(long Handle, long HardwareID)
		{
			m_lHandle = Handle;
			m_lHardwareID = HardwareID;
		}

		public long Handle
		{
			get
			{
				return m_lHandle;
			}
		}

		public long HardwareID
		{
			get
			{
				return m_lHardwareID;
			}
		}

		public void LogOff()
		{
			UnikeyAppApis.UniKey_Logoff(ref m_lHandle);
		}
	}
}
