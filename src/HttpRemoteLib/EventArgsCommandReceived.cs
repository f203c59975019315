/*
 * Event arguments for the CommandReceived event: the received command string is fixed at
 * construction. The result fields come from EventArgsCommand.
 */
namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Contains the event args for the CommandReceived event
    /// </summary>
    public class EventArgsCommandReceived : EventArgsCommand
    {
        // The command received
        private string m_sCommand;

        public EventArgsCommandReceived(string Command)
        {
            // The command is stored as given, including null, and cannot be changed afterwards.
            m_sCommand = Command;
        }
        
        /// <summary>
        /// Returns the command which was just received
        /// </summary>
        public string Command
        {
            get {return m_sCommand;}    
        }
    }
}
