/*
 * Describes one accepted TcpClient as a receiver on the server side. Its IsConnected flag is not
 * read from the socket but set through SetIsConnected by other code in this assembly. Address and
 * Port come from the socket's remote endpoint and fall back to an empty string and 0 when it
 * cannot be read.
 */
using Microsoft.VisualBasic;
using System;
using System.Net.Sockets;

namespace GALRARIX.ScoreboardConnection
{
    class ScoreboardConnectionReceiverServer : ScoreboardConnectionReceiverBase
    {
        // Private Attributes
        private TcpClient m_oClient;
        private bool m_IsConnected = false;

        // Public Constructors
        public ScoreboardConnectionReceiverServer(TcpClient TheClient)
        {
            m_oClient = TheClient;
        }

        // Public Poroperties
        public TcpClient Client
        {
            get
            {
                return m_oClient;
            }
        }
        internal void SetIsConnected(bool NewIsConnected)
        {
            this.m_IsConnected = NewIsConnected;
        }
        public bool IsConnected
        {
            get
            {
                return this.m_IsConnected;
            }
        }
        public string Address
        {
            get
            {
                var IPEndPoint = this.GetIPEndPoint();
                if ((IPEndPoint == null))
                {
                    return "";

                }
                return IPEndPoint.Address.ToString();
            }
        }
        public int Port
        {
            get
            {
                var IPEndPoint = this.GetIPEndPoint();
                if ((IPEndPoint == null))
                {
                    return 0;

                }
                return IPEndPoint.Port;
            }
        }

        // Private Methods
        private System.Net.IPEndPoint GetIPEndPoint()
        {
            try
            {
                // A null endpoint casts to null and is handled by the callers; an endpoint of
                // another type, or a socket that throws when read, ends in the catch and also
                // yields null.
                return (System.Net.IPEndPoint)this.m_oClient.Client.RemoteEndPoint;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
