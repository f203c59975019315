/*
 * Holds the parsed parts of one incoming HTTP request (method, version, headers, raw URL and body
 * as text and bytes) together with the TcpClient it arrived on. Internal setters let the
 * connection code fill it in, while public read-only properties expose it to handlers. Several
 * values are derived on every read rather than stored: Url joins the Host header with the raw URL,
 * QueryString parses that Url, Username and Password decode the Authorization header, and
 * ContentLength parses its header. The Host, Authorization and Content-Length entries must
 * therefore be in Headers before those properties are read.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace GALRARIX.HttpConnection
{
    public class HttpServerRequest
    {
        private string m_sMethod = "";
        private Version m_oVersion = new Version(0, 0);
        private NameValueCollection m_oHeaders = new NameValueCollection();
        private NameValueCollection m_oQueryString = new NameValueCollection();
        private string m_sRawUrl = "";
        private object m_FirstBodyAdd = true;
        private string m_sBody = "";
        private byte[] m_oBodyBytes = new byte[0];
        private TcpClient m_oClient;

        internal HttpServerRequest(ref TcpClient NewClient)
        {
            m_oClient = NewClient;
        }

        internal void SetMethod(ref string NewMethod)
        {
            m_sMethod = NewMethod;
        }

        public string Method
        {
            get
            {
                return m_sMethod;
            }
        }

        internal void SetVersion(ref Version NewVersion)
        {
            m_oVersion = NewVersion;
        }

        public Version Version
        {
            get
            {
                return m_oVersion;
            }
        }

        public NameValueCollection Headers
        {
            get
            {
                return m_oHeaders;
            }
        }

        public NameValueCollection QueryString
        {
            get
            {
                Uri oUrl;
                string sQuery;

                oUrl = Url;
                // A missing or relative Url has no query component to parse, so an empty
                // collection is returned instead.
                if (oUrl == null || !oUrl.IsAbsoluteUri)
                {
                    return new NameValueCollection();
                }

                sQuery = oUrl.Query;

                // Uri.Query includes the leading question mark, which ParseQueryString skips;
                // ?x=1&y=2 gives x=1 and y=2. Each read builds a new collection, so edits made to
                // it are not kept.
                if (sQuery != "")
                {
                    return HttpUtility.ParseQueryString(sQuery);
                }
                else
                {
                    return new NameValueCollection();
                }
            }
        }

        internal void SetRawUrl(ref string NewRawUrl)
        {
            m_sRawUrl = NewRawUrl;
        }

        public string RawUrl
        {
            get
            {
                return m_sRawUrl;
            }
        }

        public Uri Url
        {
            get
            {
                Uri oUrl;
                string sHost;

                try
                {
                    // A raw URL written as an absolute URI cannot be parsed as relative and
                    // throws, so Url returns null for that form.
                    oUrl = new Uri(m_sRawUrl, UriKind.Relative);
                }
                catch (Exception)
                {
                    return null;
                }

                sHost = m_oHeaders.Get("Host");
                if (sHost != null)
                {
                    try
                    {
                        oUrl = new Uri("http://" + sHost + m_sRawUrl);
                    }
                    catch (Exception)
                    {
                    }
                }

                return oUrl;
            }
        }

        internal void SetBody(ref string NewBody)
        {
            m_sBody = NewBody;
        }

        public string Body
        {
            get
            {
                return m_sBody;
            }
        }

        internal void SetBodyBytes(byte[] Bytes)
        {
            m_oBodyBytes = Bytes;
        }

        public byte[] BodyBytes
        {
            get
            {
                return m_oBodyBytes;
            }
        }

        internal TcpClient Client
        {
            get
            {
                return m_oClient;
            }
        }

        public IPEndPoint RemoteEndPoint
        {
            get
            {
                // Returns null when there is no client or no underlying socket; otherwise the
                // socket's remote endpoint is cast to IPEndPoint, which is what TCP sockets
                // report.
                if (m_oClient == null) return null;
                if (m_oClient.Client == null) return null;
                return (IPEndPoint)m_oClient.Client.RemoteEndPoint;
            }
        }

        public string Username
        {
            get
            {
                string sUsername;
                string sPassword = "";

                sUsername = "";
                // Each read decodes the Authorization header again and gives an empty string when
                // it carries no usable Basic credentials.
                GetUserPass(ref sUsername, ref sPassword);

                return sUsername;
            }
        }

        public string Password
        {
            get
            {
                string sUsername;
                string sPassword = "";

                sUsername = "";
                // Uses the same decoding as Username; the password may contain colons because only
                // the first colon separates it from the name.
                GetUserPass(ref sUsername, ref sPassword);

                return sPassword;
            }
        }

        /// <summary>
        /// Both outputs start empty and stay empty for a missing header, a scheme other than Basic
        /// (matched case-sensitively), invalid Base64, or decoded text without a colon.
        /// </summary>
        private void GetUserPass(ref string RetUsername, ref string RetPassword)
        {
            string sAuth;
            string[] sParts;

            RetUsername = "";
            RetPassword = "";

            sAuth = m_oHeaders.Get("Authorization");
            if (sAuth == null)
            {
                return;
            }

            sParts = sAuth.Split(' ');

            // The header needs a scheme and a token separated by a space. Only the first two
            // space-separated parts are looked at.
            if (sParts.Length - 1 >= 1)
            {
                string sAuthType = sParts[0];
                string sAuthData = sParts[1];

                switch (sAuthType)
                {
                    case "Basic":
                        try
                        {
                            // The token is Base64, and the decoded bytes are read as UTF-8. A
                            // decoding failure breaks out with both outputs still empty.
                            sAuthData = Encoding.UTF8.GetString(Convert.FromBase64String(sAuthData));
                        }
                        catch (Exception)
                        {
                            break;
                        }
                        // Splitting into at most two parts keeps later colons in the password:
                        // user:pa:ss gives user and pa:ss.
                        sParts = sAuthData.Split(new[] { ':' }, 2);
                        if (sParts.Length - 1 >= 1)
                        {
                            RetUsername = sParts[0];
                            RetPassword = sParts[1];
                        }
                        break;
                }
            }
        }

        public long ContentLength
        {
            get
            {
                string sLengthField;
                long lLength;

                sLengthField = m_oHeaders.Get("Content-Length");
                // A missing header (null), non-numeric text or a value beyond the long range fails
                // TryParse and yields 0.
                if (long.TryParse(sLengthField, out lLength))
                {
                    return lLength;
                }

                return 0;
            }
        }
    }
}
