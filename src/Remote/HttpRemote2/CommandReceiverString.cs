/*
 * Applies JSON string commands of the form {Action, Value} to an optional single-value string
 * controller, and raises StringSet for each one. Only the "set" action exists and anything else is
 * ignored. This class stores no response of its own.
 */
using GALRARIX.ScoreboardComponentsGeneric;
using System;

namespace GALRARIX.HttpRemote2
{
    internal class CommandReceiverString : CommandReceiverGeneric<CommandReceiverString.CommandData>
    {
        public class CommandData
        {
            public string Action;
            /// <summary>
            /// Null when the JSON leaves it out, and passed on as null to both the controller and
            /// the event.
            /// </summary>
            public string Value;
        }

        public event StringSetEventHandler StringSet;

        private GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<string>.ExternalController m_oStringController = null;

        public CommandReceiverString(string TheFieldName) : base(TheFieldName)
        {
            // Nothing to do.
        }

        public CommandReceiverString(string TheFieldName, HttpRemoteServer TheServer) : base(TheFieldName, TheServer)
        {
            // Nothing to do.
        }

        public CommandReceiverString(string TheFieldName, HttpRemoteServer TheServer, GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<string>.ExternalController TheStringController) : base(TheFieldName, TheServer)
        {
            // Assigned after the base constructor may already have registered this receiver with
            // the server.
            m_oStringController = TheStringController;
        }

        public GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<string>.ExternalController StringController
        {
            get { return m_oStringController; }
            set { m_oStringController = value; }
        }

        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            // Also null when the base class could not parse the JSON, so invalid input changes
            // nothing.
            if (TheCommand == null)
            {
                return;
            }
            switch (TheCommand.Action)
            {
                case "set":
                    if (m_oStringController != null)
                    {
                        // The controller is updated before StringSet is raised.
                        m_oStringController.SetValue(TheCommand.Value);
                    }
                    if (StringSet != null)
                    {
                        StringSet(this, TheCommand.Value);
                    }
                    break;
                default:
                    break;
            }
        }

        public delegate void StringSetEventHandler(CommandReceiverString sender, string Value);
    }
}
