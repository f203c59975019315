/*
 * Extends the request values with a signature string and a message string, so a response also
 * carries every request field.
 */
namespace GALRARIX.Registration
{
    class RemoteRegistrationResponseData : RemoteRegistrationRequestData
    {
        /// <summary>
        /// Both strings stay null until they are set.
        /// </summary>
        string m_sSignature;
        string m_sMessage;

        public RemoteRegistrationResponseData()
        {

        }

        public string Signature
        {
            get { return m_sSignature; }
            set { m_sSignature = value; }
        }

        public string Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }
    }
}
