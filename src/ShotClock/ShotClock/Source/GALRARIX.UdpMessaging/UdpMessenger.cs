/*
 * Sends UTF-8 text as UDP datagrams from one bound local end point. CreateLocalEndPoint must be
 * called before SendData.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GALRARIX.UdpMessaging
{
	/// <summary>
	/// Sends text messages as UDP datagrams from a local end point.
	/// </summary>
	internal class UdpMessenger
	{
		private UdpClient m_oClient;

		public void CreateLocalEndPoint(IPEndPoint TheLocalEndPoint)
		{
			// Any earlier client is closed first, so only one local end point is bound at a time.
			DestroyLocalEndPoint();
			m_oClient = new UdpClient(TheLocalEndPoint);
		}

		public void SendData(IPEndPoint TheRemoteEndPoint, string TheData)
		{
			byte[] Bytes = Encoding.UTF8.GetBytes(TheData);
			m_oClient.Send(Bytes, Bytes.Length, TheRemoteEndPoint);
		}

		public void DestroyLocalEndPoint()
		{
			if (m_oClient == null)
			{
				return;
			}

			m_oClient.Close();
			// Cleared so that a second call does nothing.
			m_oClient = null;
		}
	}
}
