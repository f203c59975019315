/*
 * Holds a piece of page content together with the extension that describes its kind.
 */
namespace GALRARIX.HttpRemote2
{
    public class PageBindingContent
    {
        string m_sContent;
        string m_sContentExtension;

        /// <summary>
        /// The ref parameters are only read; nothing is written back to the caller's variables.
        /// </summary>
        public PageBindingContent(ref string NewContent, ref string NewContentExtension)
        {
            m_sContent = "";
            m_sContentExtension = "";
            m_sContent = NewContent;
            m_sContentExtension = NewContentExtension;
        }

        public string Content
        {
            get { return m_sContent; }
            set { m_sContent = value; }
        }

        public string ContentExtension
        {
            get { return m_sContentExtension; }
            set { m_sContentExtension = value; }
        }
    }
}
