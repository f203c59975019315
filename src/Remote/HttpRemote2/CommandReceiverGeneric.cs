/*
 * Turns a JSON command string into a typed command object and hands it to a subclass, then returns
 * whatever response was stored for it. Subclasses implement ProcessDeserializedCommand and may set
 * CommandResponse while it runs. ProcessCommand clears that slot first and copies it into the
 * command info afterwards.
 */
using GALRARIX;
using Newtonsoft.Json;
using System;

namespace GALRARIX.HttpRemote2
{
    internal abstract class CommandReceiverGeneric<CommandType> : ICommandReceiverNamed
    {
        private string m_sFieldName;
        private Object m_oCommandResponse = null;

        protected abstract void ProcessDeserializedCommand(CommandType TheCommand);

        public CommandReceiverGeneric(string TheFieldName) : this(TheFieldName, null)
        {
            // Nothing to do.
        }

        public CommandReceiverGeneric(string TheFieldName, HttpRemoteServer TheServer)
        {
            m_sFieldName = TheFieldName;
            if (TheServer != null)
            {
                // `this` cannot be passed by ref, so it goes through a local. Registration happens
                // here, before any derived constructor body has run.
                ICommandReceiverNamed TheReceiver = this;
                TheServer.AddNamedCommandReceiver(ref TheReceiver);
            }
        }

        public void ProcessCommand(GALRARIX.HttpRemote2.EventArgsProcessCommand CommandInfo)
        {
            CommandType TheCommand = default(CommandType);

            try
            {
                TheCommand = JsonConvert.DeserializeObject<CommandType>(CommandInfo.Command);
            }
            catch(Exception)
            {
                CommandInfo.ErrorMessage = "Invalid JSON command for field " + m_sFieldName + ".";
            }
            // Cleared before every command so that a response left by an earlier command is never
            // sent back again.
            m_oCommandResponse = null;
            ProcessDeserializedCommand(TheCommand);
            CommandInfo.Response = m_oCommandResponse;
        }

        public object CommandResponse
        {
            get { return m_oCommandResponse; }
            set { m_oCommandResponse = value; }
        }

        public string FieldName
        {
            get { return m_sFieldName; }
        }
    }
}
