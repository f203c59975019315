/*
 * Bundles one request with the response that answers it, so handler code reads the incoming data
 * and fills in the reply through one object.
 */
namespace GALRARIX.HttpConnection
{
    public class HttpServerContext
    {
        private HttpServerRequest m_oRequest;
        private HttpServerResponse m_oResponse;

        /// <summary>
        /// Only internal code builds a context, and it keeps the two references as given.
        /// </summary>
        internal HttpServerContext(ref HttpServerRequest TheRequest, ref HttpServerResponse TheResponse)
        {
            m_oRequest = TheRequest;
            m_oResponse = TheResponse;
        }

        public HttpServerRequest Request
        {
            get
            {
                return m_oRequest;
            }
        }

        public HttpServerResponse Response
        {
            get
            {
                return m_oResponse;
            }
        }
    }
}
