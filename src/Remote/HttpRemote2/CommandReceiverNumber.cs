/*
 * Applies numeric JSON commands of the form {Action, Amount} to an optional number controller and
 * reports each one through an event. The base class deserializes the command.
 * ProcessDeserializedCommand then matches Action against "set", "change" or "clear", calls the
 * controller first and raises the matching event second. This class never stores a response
 * itself.
 */
using System;

namespace GALRARIX.HttpRemote2
{
    internal class CommandReceiverNumber : CommandReceiverGeneric<CommandReceiverNumber.CommandData>
    {
        public class CommandData
        {
            public string Action;
            /// <summary>
            /// Stays 0 when the JSON leaves it out, and "clear" does not read it.
            /// </summary>
            public long Amount;
        }

        public event NumberSetEventHandler NumberSet;
        public event NumberChangedEventHandler NumberChanged;
        public event NumberClearedEventHandler NumberCleared;

        private GALRARIX.NumberComponents.INumberController m_oNumberController = null;

        public CommandReceiverNumber(string TheFieldName) : base(TheFieldName)
        {
            // Nothing to do.
        }

        public CommandReceiverNumber(string TheFieldName, HttpRemoteServer TheServer) : base(TheFieldName, TheServer)
        {
            // Nothing to do.
        }

        public CommandReceiverNumber(string TheFieldName, HttpRemoteServer TheServer, GALRARIX.NumberComponents.INumberController TheNumberController) : base(TheFieldName, TheServer)
        {
            // Assigned after the base constructor may already have registered this receiver with
            // the server.
            m_oNumberController = TheNumberController;
        }

        public GALRARIX.NumberComponents.INumberController NumberController
        {
            get { return m_oNumberController; }
            set { m_oNumberController = value; }
        }

        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            // Null also arrives when the base class failed to parse the JSON, so invalid input
            // does nothing here.
            if (TheCommand == null)
            {
                return;
            }
            // Matching is exact and case-sensitive, and an unknown or missing Action falls to
            // default and is ignored. The controller and each event are optional, so any of them
            // may be absent and the remaining ones still run.
            switch (TheCommand.Action)
            {
                case "set":
                    if (m_oNumberController != null)
                    {
                        m_oNumberController.SetValue(TheCommand.Amount);
                    }
                    if(NumberSet != null)
                    {
                        NumberSet(this, TheCommand.Amount);
                    }
                    break;
                case "change":
                    if (m_oNumberController != null)
                    {
                        m_oNumberController.ChangeValue(TheCommand.Amount);
                    }
                    if (NumberChanged != null)
                    {
                        NumberChanged(this, TheCommand.Amount);
                    }
                    break;
                case "clear":
                    if (m_oNumberController != null)
                    {
                        m_oNumberController.ClearValue();
                    }
                    if (NumberCleared != null)
                    {
                        NumberCleared(this);
                    }
                    break;
                default:
                    break;
            }
        }

        public delegate void NumberSetEventHandler(CommandReceiverNumber sender, long Amount);
        public delegate void NumberChangedEventHandler(CommandReceiverNumber sender, long Amount);
        public delegate void NumberClearedEventHandler(CommandReceiverNumber sender);
    }
}
