/*
 * Collects the reply to one request (status, headers, body as text or bytes, and HTTP version) and
 * hands itself to the owning HttpServer for sending. Handlers set the properties first and then
 * call Send. The response object itself writes nothing to the connection.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;

namespace GALRARIX.HttpConnection
{
    public class HttpServerResponse
    {
        private HttpServer m_oServer;
        private TcpClient m_oClient;
        private NameValueCollection m_oHeaders = new NameValueCollection();
        /// <summary>
        /// Defaults to 500, so a handler that never sets a status reports a server error.
        /// </summary>
        private HttpStatusCode m_lStatusCode = HttpStatusCode.InternalServerError;
        private string m_sBody = "";
        private byte[] m_BodyBytes;
        /// <summary>
        /// Replies use HTTP/1.1 unless a handler changes this.
        /// </summary>
        private Version m_oVersion = new Version(1, 1);

        internal HttpServerResponse(ref HttpServer Server, ref TcpClient Client)
        {
            m_oServer = Server;
            m_oClient = Client;
        }

        public NameValueCollection Headers
        {
            get
            {
                return m_oHeaders;
            }
            set
            {
                m_oHeaders = value;
            }
        }

        public HttpStatusCode StatusCode
        {
            get
            {
                return m_lStatusCode;
            }
            set
            {
                m_lStatusCode = value;
            }
        }

        public string Body
        {
            get
            {
                return m_sBody;
            }
            set
            {
                m_sBody = value;
            }
        }

        public byte[] BodyBytes
        {
            get
            {
                return m_BodyBytes;
            }
            set
            {
                m_BodyBytes = value;
            }
        }

        public Version Version
        {
            get
            {
                return m_oVersion;
            }
            set
            {
                m_oVersion = value;
            }
        }

        internal TcpClient Client
        {
            get
            {
                return m_oClient;
            }
        }

        public bool Send()
        {
            // Without a server there is no way to send, so Send reports false.
            if (m_oServer == null)
            {
                return false;
            }

            // A class's this cannot be passed by ref, so it is copied into a local first. The
            // result is whatever SendResponse returns.
            HttpServerResponse oResponse = this;
            return m_oServer.SendResponse(ref oResponse);
        }
    }
}
