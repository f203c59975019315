/*
 * Reacts to commands addressed to one named field. The generic base hands each deserialized
 * CommandData to ProcessDeserializedCommand, where an execute event runs the optional
 * ExecuteCallback and then raises ExecuteAction. The callback can be given at construction or set
 * later through the property, and event subscribers receive this receiver as sender. Every other
 * event value is ignored.
 */
using System;
using System.Runtime.CompilerServices;

namespace GALRARIX.HttpRemote2
{
    internal class CommandReceiverActionExecute : CommandReceiverGeneric<CommandReceiverActionExecute.CommandData>
    {
        public delegate void ExecuteDelegate();
        private ExecuteDelegate m_oExecuteCallback;

        public delegate void ExecuteActionEventHandler(CommandReceiverActionExecute sender);
        private ExecuteActionEventHandler ExecuteActionEvent;
        public event ExecuteActionEventHandler ExecuteAction
        {
            // Add and remove both lock on the instance, so concurrent subscriptions do not lose
            // each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ExecuteActionEvent = (ExecuteActionEventHandler)Delegate.Combine(ExecuteActionEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ExecuteActionEvent = (ExecuteActionEventHandler)Delegate.Remove(ExecuteActionEvent, value);
            }
        }

        public CommandReceiverActionExecute(string TheFieldName)
            : base(TheFieldName)
        {
        }

        public CommandReceiverActionExecute(string TheFieldName, HttpRemoteServer TheServer)
            : base(TheFieldName, TheServer)
        {
        }

        public CommandReceiverActionExecute(string TheFieldName, HttpRemoteServer TheServer, ExecuteDelegate TheExecuteCallback)
            : base(TheFieldName, TheServer)
        {
            m_oExecuteCallback = TheExecuteCallback;
        }

        public class CommandData
        {
            public string Event;
        }

        public ExecuteDelegate ExecuteCallback
        {
            get
            {
                return m_oExecuteCallback;
            }
            set
            {
                m_oExecuteCallback = value;
            }
        }

        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            if (TheCommand == null) return;

            // The match is exact and case-sensitive, so only the lower-case name execute triggers
            // anything; a null command has already returned above.
            switch (TheCommand.Event)
            {
                case "execute":

                    // The callback always runs before any event subscriber.
                    if (m_oExecuteCallback != null)
                    {
                        m_oExecuteCallback();
                    }

                    // Copying the delegate to a local means a handler removed on another thread
                    // after the null check cannot leave a null to invoke.
                    ExecuteActionEventHandler oHandler = ExecuteActionEvent;
                    if (oHandler != null)
                    {
                        oHandler(this);
                    }
                    break;
            }
        }
    }
}
