/*
 * Base for token contents that hold a value of any type and turn it into text through the
 * subclass's ContentToString.
 */
using System;

namespace GALRARIX.HttpRemote2
{
    abstract class TokenContentGeneric<ValueType> : ITokenContent
    {
        ValueType m_oContent;

        public delegate void ContentRequestedEventHandler(TokenContentGeneric<ValueType> sender, ref ValueType Content);
        public event ContentRequestedEventHandler ContentRequested;

        public TokenContentGeneric()
        {
        }

        public TokenContentGeneric(ref ValueType NewContent)
            : this()
        {
            m_oContent = NewContent;
        }

        public ValueType Content
        {
            get { return m_oContent; }
            set { m_oContent = value; }
        }

        abstract protected string ContentToString(ValueType TheContent);

        /// <summary>
        /// Subscribers to ContentRequested may replace the value through the ref argument for this
        /// call only. The stored Content is not changed, and the possibly replaced value is the one
        /// converted to text.
        /// </summary>
        public string GetContent()
        {
            ValueType TheContent = m_oContent;
            ContentRequestedEventHandler Handler = ContentRequested;
            if (Handler != null)
            {
                Handler(this, ref TheContent);
            }
            string TheResult = ContentToString(TheContent);
            return TheResult;
        }
    }
}
