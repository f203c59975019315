/*
 * Token content that returns a stored string, which starts empty, and lets ContentRequested
 * handlers substitute another string on each request.
 */
namespace GALRARIX.HttpRemote2
{
    class TokenContentString : ITokenContent
    {
        string m_sContent;

        public delegate void ContentRequestedEventHandler(TokenContentString sender, ref string Content);
        public event ContentRequestedEventHandler ContentRequested;

        public TokenContentString()
        {
            m_sContent = "";
        }

        /// <summary>
        /// The ref parameter is only read; the caller's variable is left unchanged.
        /// </summary>
        public TokenContentString(ref string NewContent)
            : this()
        {
            m_sContent = NewContent;
        }

        public string Content
        {
            get { return m_sContent; }
            set { m_sContent = value; }
        }

        /// <summary>
        /// A handler's change through the ref argument affects only the returned text, never the
        /// stored Content.
        /// </summary>
        public string GetContent()
        {
            string TheContent = m_sContent;
            ContentRequestedEventHandler Handler = ContentRequested;
            if (Handler != null)
            {
                Handler(this, ref TheContent);
            }
            return TheContent;
        }
    }
}
