namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A receiver of the JSON commands sent to one field of the HttpRemoteServer
    /// </summary>
    public interface ICommandReceiver
    {
        /// <summary>
        /// Carries out the command; sets its Response, or its ErrorMessage when the command is invalid
        /// </summary>
        void ProcessCommand(EventArgsProcessCommand CommandInfo);
    }
}
