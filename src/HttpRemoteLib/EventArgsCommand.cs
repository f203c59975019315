/*
 * Base for command event arguments: handlers report their outcome through a settable error message
 * and a response object, both null until assigned.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Contains base properties and methods for events that relate to a specific command
    /// </summary>
    public class EventArgsCommand
    {
        // The error message, if any
        private string m_sErrorMessage;
        // The response, if any
        private object m_oResponse;
        
        public EventArgsCommand()
        {
        }
        
        /// <summary>
        /// Returns or sets an error message for the command; the existence of an error message will cause this command to count as a failure
        /// </summary>
        public string ErrorMessage
        {
            // Any non-null value, even an empty string, counts as set; the property never checks
            // the value.
            get {return m_sErrorMessage;}
            set {m_sErrorMessage = value;}
        }
        
        /// <summary>
        /// Returns or sets the response for the command
        /// </summary>
        public object Response
        {
            // Typed as object, so any value a handler assigns can be returned as the response.
            get {return m_oResponse;}
            set {m_oResponse = value;}
        }
    }
}
