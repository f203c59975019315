/*
 * Turns time commands from a remote client into clock actions and events. The base class,
 * constructed with a field name, supplies each deserialised command to ProcessDeserializedCommand.
 * That method picks a branch by the command's action string. If a controller was given, it acts on
 * the controller first and then raises the matching event. Commands with a null body or an unknown
 * action are dropped silently.
 */
namespace GALRARIX.HttpRemote2
{
    using System;


    /// <summary>
    /// Receives and deserialises time-related commands from the tally software
    /// </summary>
    internal class CommandReceiverTime : CommandReceiverGeneric<CommandReceiverTime.CommandData>
    {
        // Our controller instance
        private TimeComponents.Clock.ExternalController m_oController;
        
        #region Events

        /// <summary>
        /// Delegate used when we set the time
        /// </summary>
        public delegate void TimeSetEventHandler(CommandReceiverTime sender, TimeSpan Time);

        /// <summary>
        /// Raised when we need to set the time
        /// </summary>
        public event TimeSetEventHandler TimeSet;


        /// <summary>
        /// Delegate used when we clear the time
        /// </summary>
        public delegate void TimeClearEventHandler(CommandReceiverTime sender);
        
        /// <summary>
        /// Raised when we need to clear the time
        /// </summary>
        public event TimeClearEventHandler TimeClear;


        /// <summary>
        /// Delegate used when we toggle the running state of the time
        /// </summary>
        public delegate void RunningToggledEventHandler(CommandReceiverTime sender);

        /// <summary>
        /// Raised when we need to toggle the running state of the time
        /// </summary>
        public event RunningToggledEventHandler RunningToggled;


        /// <summary>
        /// Delegate used when we start the time running
        /// </summary>
        public delegate void RunningStartedEventHandler(CommandReceiverTime sender);
        
        /// <summary>
        /// Raised when we need to start the time running
        /// </summary>
        public event RunningStartedEventHandler RunningStarted;


        /// <summary>
        /// Delegate used when we stop the time running
        /// </summary>
        public delegate void RunningStoppedEventHandler(CommandReceiverTime sender);

        /// <summary>
        /// Raised when we need to stop the time running
        /// </summary>
        public event RunningStoppedEventHandler RunningStopped;

        #endregion
        
        
        public CommandReceiverTime(string TheFieldName) : base(TheFieldName) 
        {
        }
        
        public CommandReceiverTime(string TheFieldName, HttpRemoteServer TheServer) : base(TheFieldName,TheServer)
        {
        }
        
        /// <summary>
        /// Only this constructor stores a controller; with the other two, m_oController stays null
        /// and commands only raise events.
        /// </summary>
        public CommandReceiverTime(string TheFieldName, HttpRemoteServer TheServer, TimeComponents.Clock.ExternalController TheController) : base(TheFieldName,TheServer)
        {
            m_oController = TheController;
        }
        
        /// <summary>
        /// The switch matches exact, case-sensitive strings, so "Set" or "start" falls through and
        /// does nothing, with no error reported back.
        /// </summary>
        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            if (TheCommand == null) return;

            // Look up our action and carry it out
            switch (TheCommand.Action)
            {
                case "set":
                    // TimeTicks uses the TimeSpan unit of 100 ns, so 10,000,000 ticks becomes 1
                    // second and 600,000,000 becomes 1 minute; a negative value gives a negative
                    // span.
                    var oTime = TimeSpan.FromTicks(TheCommand.TimeTicks);
                    // The controller is updated before the event fires, so handlers see the clock
                    // already changed.
                    if (m_oController != null) m_oController.SetTime(oTime);
                    // The handler gets the same TimeSpan that was passed to the controller.
                    if (TimeSet != null) TimeSet(this, oTime);
                    break;
                
                case "clear":
                    if (m_oController != null) m_oController.ClearTime();
                    if (TimeClear != null) TimeClear(this);
                    break;
                
                case "toggle-running":
                    if (m_oController != null) m_oController.ToggleRunning();
                    if (RunningToggled != null) RunningToggled(this);
                    break;
                
                case "start-running":
                    if (m_oController != null) m_oController.StartRunning();
                    if (RunningStarted != null) RunningStarted(this);
                    break;
                
                case "stop-running":
                    if (m_oController != null) m_oController.StopRunning();
                    if (RunningStopped != null) RunningStopped(this);
                    break;
            }
        }
        
        /// <summary>
        /// Shape of the deserialised command body; TimeTicks is read only by the "set" action and
        /// ignored by the others.
        /// </summary>
        public class CommandData
        {
            public string Action;
            public long TimeTicks;
        }
    }
}
