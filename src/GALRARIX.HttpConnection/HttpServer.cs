/*
 * Runs a small HTTP server on top of NetServer. Each connected TcpClient gets a ClientInfo that
 * accumulates its raw bytes and their ASCII text. Every arrival reparses that whole buffer from
 * the start. Once the request line, the headers, the blank line and at least ContentLength
 * characters of body are present, ClientRequest is raised with a context that holds a fresh
 * response. SendResponse fills in default headers, writes the status line, headers and body, then
 * disconnects the client. m_oClients is the only per-connection state, and entries are matched by
 * TcpClient reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using GALRARIX.NetworkConnection;

namespace GALRARIX.HttpConnection
{
    internal class HttpServer
    {
        private NetServer _m_oServer;
        private string m_sRealm;

        /// <summary>
        /// Handlers get the context by ref, and each raised request gets its own response object.
        /// </summary>
        public delegate void ClientRequestEventHandler(ref HttpServerContext Context);
        private ClientRequestEventHandler ClientRequestEvent;
        public event ClientRequestEventHandler ClientRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ClientRequestEvent = (ClientRequestEventHandler)Delegate.Combine(ClientRequestEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ClientRequestEvent = (ClientRequestEventHandler)Delegate.Remove(ClientRequestEvent, value);
            }
        }

        /// <summary>
        /// The setter moves the three NetServer handlers from the old server to the new one. It is
        /// synchronized on this instance.
        /// </summary>
        private NetServer m_oServer
        {
            get
            {
                return _m_oServer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oServer != null)
                {
                    _m_oServer.DataReceivedBytes -= m_oServer_DataReceivedBytes;
                    _m_oServer.ClientDisonnected -= m_oServer_ClientDisonnected;
                    _m_oServer.ClientConnected -= m_oServer_ClientConnected;
                }

                _m_oServer = value;

                if (_m_oServer != null)
                {
                    _m_oServer.DataReceivedBytes += m_oServer_DataReceivedBytes;
                    _m_oServer.ClientDisonnected += m_oServer_ClientDisonnected;
                    _m_oServer.ClientConnected += m_oServer_ClientConnected;
                }
            }
        }

        /// <summary>
        /// Per-connection buffer that keeps the raw bytes and the ASCII text of everything received
        /// so far. Because ASCII is one byte per character, a character index in Data is also a
        /// byte index in Bytes.
        /// </summary>
        private class ClientInfo
        {
            private TcpClient m_oClient;
            private MemoryStream m_oBytes;
            private StringBuilder m_oData;
            private StreamReader m_oReader;

            public ClientInfo(ref TcpClient Client)
            {
                m_oBytes = new MemoryStream();
                m_oData = new StringBuilder();
                m_oReader = new StreamReader(m_oBytes, new ASCIIEncoding(), false);
                m_oClient = Client;
            }

            /// <summary>
            /// Appends the new bytes at the end, rewinds to where the previous read stopped,
            /// decodes only the new part into m_oData, then moves the stream back to the end for
            /// the next write.
            /// </summary>
            public void AddBytes(byte[] Bytes)
            {
                long lPosition;

                lPosition = m_oBytes.Position;

                m_oBytes.Write(Bytes, 0, Bytes.Length);

                m_oBytes.Position = lPosition;

                m_oData.Append(m_oReader.ReadToEnd());

                m_oBytes.Position = m_oBytes.Length;
            }

            public byte[] Bytes
            {
                get
                {
                    return m_oBytes.ToArray();
                }
            }

            public string Data
            {
                get
                {
                    return m_oData.ToString();
                }
            }

            public TcpClient Client
            {
                get
                {
                    return m_oClient;
                }
            }
        }

        private List<ClientInfo> m_oClients;

        public HttpServer()
        {
            m_oServer = new NetServer(null);

            m_sRealm = "";

            m_oClients = new List<ClientInfo>();
        }

        /// <summary>
        /// Joins each key and value as "Name: value" separated by CRLF, with no trailing CRLF. For
        /// example, A=1 and B=2 give "A: 1\r\nB: 2". An empty collection gives "".
        /// </summary>
        private string HeadersToString(ref NameValueCollection Headers)
        {
            int i;
            string[] sOut;

            if (Headers.Count < 1)
            {
                return "";
            }

            sOut = new string[Headers.Count];

            for (i = 0; i <= Headers.Count - 1; i++)
            {
                sOut[i] = Headers.GetKey(i) + ": " + Headers[i];
            }

            return string.Join("\r\n", sOut);
        }

        public string Realm
        {
            get
            {
                return m_sRealm;
            }
            set
            {
                m_sRealm = value;
            }
        }

        public IPEndPoint Start(ref IPEndPoint Endpoint)
        {
            return m_oServer.Start(ref Endpoint);
        }

        /// <summary>
        /// ObjectDisposedException from stopping is swallowed, so calling this on a server that is
        /// already disposed does not throw.
        /// </summary>
        public void StopServer()
        {
            if (m_oServer == null)
            {
                return;
            }

            try
            {
                m_oServer.StopServer();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void m_oServer_ClientConnected(ref TcpClient NewClient)
        {
            ClientInfo oNewClientInfo;

            oNewClientInfo = new ClientInfo(ref NewClient);

            m_oClients.Add(oNewClientInfo);
        }

        private void m_oServer_ClientDisonnected(ref TcpClient OldClient)
        {
            ClientInfo oClientInfo;

            oClientInfo = FindClient(ref OldClient);
            if (oClientInfo == null)
            {
                return;
            }

            m_oClients.Remove(oClientInfo);
        }

        /// <summary>
        /// Data for a client that was never registered is dropped. Otherwise the full buffer is
        /// reparsed, and a request is raised only once parsing succeeds.
        /// </summary>
        private void m_oServer_DataReceivedBytes(ref TcpClient Client, byte[] Bytes)
        {
            ClientInfo oClientInfo;
            HttpServerRequest oRequest;

            oClientInfo = FindClient(ref Client);
            if (oClientInfo == null)
            {
                return;
            }

            oClientInfo.AddBytes(Bytes);

            oRequest = ParseRequestData(ref oClientInfo);

            if (oRequest != null)
            {
                RaiseRequest(ref oRequest);
            }
        }

        private ClientInfo FindClient(ref TcpClient Client)
        {
            foreach (ClientInfo oInfo in m_oClients)
            {
                if (oInfo.Client == Client)
                {
                    return oInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a fresh request each time from the full accumulated text. It returns null while
        /// the headers or body are still incomplete, or when the request line is malformed.
        /// </summary>
        private HttpServerRequest ParseRequestData(ref ClientInfo Info)
        {
            int lPos = 0;
            bool bHasSetBody = false;
            TcpClient oClient;
            HttpServerRequest oRequest;
            string sData;
            long lLineNumber;
            int lPos2 = 0;

            oClient = Info.Client;
            oRequest = new HttpServerRequest(ref oClient);

            sData = Info.Data;

            lLineNumber = 0;

            do
            {
                if (!bHasSetBody)
                {
                    string sLine = "";

                    //find where the next break is
                    lPos2 = sData.IndexOf("\r\n", lPos);

                    //if there is data....
                    if (lPos2 >= 0)
                    {
                        //get the line
                        sLine = sData.Substring(lPos, lPos2 - lPos);
                    }
                    else
                    {
                        //if not, we should have it all at least
                        sLine = sData.Substring(lPos);
                    }

                    lLineNumber += 1;

                    //the first line, the request line, is special
                    if (lLineNumber == 1)
                    {
                        // A first line that does not have at least three space-separated parts
                        // rejects the whole buffer.
                        if (!ParseRequestLine(ref sLine, ref oRequest))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        //otherwise, it should be a header line
                        if (sLine == "")
                        {
                            //or, a blank line, without data, which means we're
                            //(possibly) done
                            bHasSetBody = true;
                        }
                        else
                        {
                            //so parse it
                            ParseHeaderLine(ref sLine, ref oRequest);
                        }
                    }

                    // This skips past the CRLF just read, so the next pass starts at the following
                    // line. After the blank line, lPos points at the first body character.
                    lPos = lPos2 + "\r\n".Length;
                }
                else
                {
                    //now, try to see if we have a body!

                    //first, check to see if we have enough data
                    if (sData.Length - lPos < oRequest.ContentLength)
                    {
                        //if not, we can't parse!
                        break;
                    }

                    //first, the raw bytes
                    byte[] oBytes = Info.Bytes;

                    //if they actually gave us a position...
                    if (lPos <= oBytes.Length)
                    {
                        // The body is everything after the headers in the buffer, including any
                        // bytes beyond ContentLength. It is copied from the raw bytes at the same
                        // offset as in the text.
                        byte[] oBodyBytes = new byte[oBytes.Length - lPos];

                        //get their data
                        Array.Copy(oBytes, lPos, oBodyBytes, 0, oBytes.Length - lPos);

                        //put it into the request
                        oRequest.SetBodyBytes(oBodyBytes);
                    }

                    //then the string data...
                    string sBody = sData.Substring(lPos);
                    oRequest.SetBody(ref sBody);

                    return oRequest;
                }

                //do not go past the end
            } while (lPos2 >= 0);

            // The loop ends here when no CRLF remains before the blank line is found, meaning the
            // headers are not complete yet.
            return null;
        }

        private bool ParseRequestLine(ref string LineData, ref HttpServerRequest Request)
        {
            string[] sParts;
            Version oVersion;

            // "GET /x HTTP/1.1" gives method "GET", raw URL "/x" and version 1.1.
            sParts = LineData.Split(' ');

            if (sParts.Length < 3)
            {
                return false;
            }

            Request.SetMethod(ref sParts[0]);

            Request.SetRawUrl(ref sParts[1]);

            oVersion = ParseRequestVersion(sParts[2]);
            Request.SetVersion(ref oVersion);

            return true;
        }

        /// <summary>
        /// "HTTP/1.1" splits into "HTTP" and "1.1", giving Version 1.1. A string with no slash, or
        /// an unparsable number, gives null, and that null is still stored on the request.
        /// </summary>
        private Version ParseRequestVersion(string VersionString)
        {
            string[] sParts;

            sParts = VersionString.Split('/');

            if (sParts.Length - 1 < 1)
            {
                return null;
            }

            try
            {
                return new Version(sParts[1]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool ParseHeaderLine(ref string LineData, ref HttpServerRequest Request)
        {
            int lPos;
            string sName;
            string sValue;

            //seek the ':'
            lPos = LineData.IndexOf(':');

            if (lPos < 0)
            {
                return false; //not found, not a header line
            }

            // Only the first colon splits the line, so "Host: a:80" gives the name "Host" and the
            // value "a:80". Set replaces any earlier value for the same name.
            sName = LineData.Substring(0, lPos).Trim(' ');
            sValue = LineData.Substring(lPos + 1).Trim(' ');

            Request.Headers.Set(sName, sValue);

            return false;
        }

        private void RaiseRequest(ref HttpServerRequest Request)
        {
            HttpServerResponse oResponse;
            HttpServerContext oContext;
            HttpServer oServer = this;
            TcpClient oClient = Request.Client;

            oResponse = new HttpServerResponse(ref oServer, ref oClient);
            oContext = new HttpServerContext(ref Request, ref oResponse);

            ClientRequestEventHandler oHandler = ClientRequestEvent;
            if (oHandler != null)
            {
                oHandler(ref oContext);
            }
        }

        /// <summary>
        /// Returns false without sending when the response has no client. Otherwise the string part
        /// of the response is ASCII-encoded and sent first, then BodyBytes, and finally the client
        /// is disconnected.
        /// </summary>
        internal bool SendResponse(ref HttpServerResponse Response)
        {
            string sRet;
            TcpClient oClient;
            byte[] oHeaderBytes;

            if (Response.Client == null) return false;

            ProcessResponseBeforeSending(ref Response);

            sRet = "";
            // "D" gives the numeric code and "G" gives the enum name, so 404 is written as
            // "HTTP/1.1 404 NotFound".
            sRet = sRet + "HTTP/1.1 " + Response.StatusCode.ToString("D") + " " + Response.StatusCode.ToString("G") + "\r\n";

            if (Response.Headers.Count > 0)
            {
                NameValueCollection oHeaders = Response.Headers;
                sRet = sRet + HeadersToString(ref oHeaders) + "\r\n";
            }

            // The blank line that ends the header block. It is needed even when there are no
            // headers.
            sRet = sRet + "\r\n";

            sRet = sRet + Response.Body;

            oClient = Response.Client;
            oHeaderBytes = Encoding.ASCII.GetBytes(sRet);
            m_oServer.SendDataBytes(ref oClient, ref oHeaderBytes);

            // Errors while sending BodyBytes, for example when there are none, are ignored. The
            // client is still disconnected afterwards.
            try
            {
                oClient = Response.Client;
                byte[] oBytes = Response.BodyBytes;
                m_oServer.SendDataBytes(ref oClient, ref oBytes);
                Response.BodyBytes = oBytes;
            }
            catch (Exception)
            {
            }

            oClient = Response.Client;
            m_oServer.DisconnectClient(ref oClient);

            return true;
        }

        /// <summary>
        /// Content-Length is the length of the Body string plus the BodyBytes length. With ASCII
        /// output, characters and bytes count the same. If reading BodyBytes throws, only the
        /// string is counted. A value set by the handler is kept.
        /// </summary>
        private void ProcessResponseBeforeSending(ref HttpServerResponse Response)
        {
            long lLength;

            //find the data length

            lLength = Response.Body.Length;
            try
            {
                lLength = lLength + Response.BodyBytes.Length;
            }
            catch (Exception)
            {
            }

            //make sure they have a content-length
            if (Response.Headers.Get("Content-Length") == null)
            {
                Response.Headers.Set("Content-Length", lLength.ToString());
            }

            //make sure that if it's a 401, they have set WWW-Authenticate and
            //a realm
            if ((Response.StatusCode == HttpStatusCode.Unauthorized)
                && (Response.Headers.Get("WWW-Authenticate") == null))
            {
                Response.Headers.Add("WWW-Authenticate", "Basic realm=\"" + m_sRealm + "\"");
            }

            if (Response.Headers.Get("Content-Type") == null)
            {
                Response.Headers.Set("Content-Type", "text/html");
            }

            // Always set, because SendResponse disconnects the client after every response.
            Response.Headers.Set("Connection", "close");
        }
    }
}
