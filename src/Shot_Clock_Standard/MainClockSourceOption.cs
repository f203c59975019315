/*
 * Bundles a string source with an optional controller, display text, clock and constant running
 * state into one read-only value. Each of the four shorter constructors forwards to the next
 * longer one and fills the missing argument with null, an empty string or None, so every path ends
 * in the five-argument constructor that sets all fields. Only getters are exposed, so the values
 * stay as constructed.
 */
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using static GALRARIX.TimeComponents.Clock;

namespace Shot_Clock_Standard
{
    class MainClockSourceOption
    {

        private IStringSource m_oSource;
        private ExternalController m_oController;
        private string m_sDisplayText = "";
        private IClockSource m_oClock;
        private ConstantRunningStateEnum m_lConstantRunningState;

        /// <summary>
        /// None is the state used whenever a caller does not pass one.
        /// </summary>
        public enum ConstantRunningStateEnum
        {
            None,
            Running,
            Paused
        }

        /// <summary>
        /// Shortest form, taking only the source: the controller and clock end up null, the text
        /// empty and the state None.
        /// </summary>
        public MainClockSourceOption(IStringSource TheSource)
            : this(TheSource, null)
        {
        }
        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController)
            : this(TheSource, TheController, "")
        {
        }
        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText)
            : this(TheSource, TheController, TheDisplayText, null)
        {
        }
        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText, IClockSource TheClock)
            : this(TheSource, TheController, TheDisplayText, TheClock, ConstantRunningStateEnum.None)
        {
        }
        /// <summary>
        /// Stores each argument as given, with no checks; a null display text replaces the field's
        /// empty-string initializer and stays null.
        /// </summary>
        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText, IClockSource TheClock, ConstantRunningStateEnum TheConstantRunningState)
        {
            m_oSource = TheSource;
            m_oController = TheController;
            m_sDisplayText = TheDisplayText;
            m_oClock = TheClock;
            m_lConstantRunningState = TheConstantRunningState;
        }

        public IStringSource Source
        {
            get
            {
                return m_oSource;
            }
        }
        public ExternalController Controller
        {
            get
            {
                return m_oController;
            }
        }
        public string DisplayText
        {
            get
            {
                return m_sDisplayText;
            }
        }
        public IClockSource Clock
        {
            get
            {
                return m_oClock;
            }
        }
        public ConstantRunningStateEnum ConstantRunningState
        {
            get 
            {
                return m_lConstantRunningState;
            }
        }
    }
}
