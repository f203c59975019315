/*
 * Carries three values, a program code, a computer serial base and a check time, each exposed as a
 * plain get/set property over its own private field, with no validation.
 */
namespace GALRARIX.Registration
{
    class RemoteRegistrationRequestData
    {
        long m_lProgramCode = 0L;
        long m_lComputerSerialBase = 0L;
        /// <summary>
        /// Stays DateTime.MinValue, with unspecified kind, until a value is assigned.
        /// </summary>
        System.DateTime m_oCheckDateTime = default(System.DateTime);

        public RemoteRegistrationRequestData()
        {

        }

        public long ProgramCode
        {
            get { return m_lProgramCode; }
            set { m_lProgramCode = value; }
        }

        public long ComputerSerialBase
        {
            get { return m_lComputerSerialBase; }
            set { m_lComputerSerialBase = value; }
        }

        public System.DateTime CheckDateTime
        {
            get { return m_oCheckDateTime; }
            set { m_oCheckDateTime = value; }
        }
    }
}
