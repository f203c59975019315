/*
 * Event arguments for processing one command: the command string is read-only after construction.
 * Handlers report their result through the inherited ErrorMessage and Response.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Contains the event args for the EventArgsProcessCommand event
    /// </summary>
    public class EventArgsProcessCommand : EventArgsCommand
    {
        // The command which needs to be processed
        private string m_sCommand;

        public EventArgsProcessCommand(string Command)
        {
            // The command is stored as given, including null, and cannot be changed afterwards.
            m_sCommand = Command;
        }
        
        /// <summary>
        /// Returns the command which needs to be processed
        /// </summary>
        public string Command
        {
            get {return m_sCommand;}    
        }
    }
}
