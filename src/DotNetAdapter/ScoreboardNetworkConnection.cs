using System;
using System.Collections.Generic;
using GALRARIX.Scoreboard;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// Mirrors the state of a container's network items: each state change goes out as a <see cref="ScoreboardMessage"/>,
    /// and received messages set the state of the item with the target name.
    /// </summary>
    public class ScoreboardNetworkConnection
    {
        public delegate void MessagesToSendEventHandler(ScoreboardNetworkConnection sender, ScoreboardMessageList Messages);

        public event MessagesToSendEventHandler MessagesToSend;

        private Dictionary<string, INetworkStateTarget> m_oStateTargets = new Dictionary<string, INetworkStateTarget>();

        /// <summary>
        /// Set while received state is applied, so that it is not sent back.
        /// </summary>
        private bool m_Receiving = false;

        private bool m_SyncClocksEnabled = true;

        public ScoreboardNetworkConnection(ScoreboardItemContainer TheScoreboardItemContainer)
        {
            foreach (IScoreboardItem ItemIter in TheScoreboardItemContainer.ItemsReadOnly)
                AddScoreboardItem(ItemIter);

            TheScoreboardItemContainer.ScoreboardItemAdded += ScoreboardItemContainer_ScoreboardItemAdded;
        }

        private void ScoreboardItemContainer_ScoreboardItemAdded(ScoreboardItemContainer sender, IScoreboardItem NewScoreboardItem)
        {
            AddScoreboardItem(NewScoreboardItem);
        }

        private void AddScoreboardItem(IScoreboardItem TheScoreboardItem)
        {
            INetworkStateTarget Target = TheScoreboardItem as INetworkStateTarget;
            if (Target == null || Target.Name == "")
                return;

            m_oStateTargets[Target.Name] = Target;
            Target.StateChanged += Target_StateChanged;
        }

        private void Target_StateChanged(INetworkStateTarget sender)
        {
            if (m_Receiving)
                return;

            SendStates(new INetworkStateTarget[] { sender });
        }

        /// <summary>
        /// Sends the state of every clock at once, so that the remote clocks line up with ours.
        /// </summary>
        public void SyncClocks()
        {
            if (!m_SyncClocksEnabled)
                return;

            List<INetworkStateTarget> Clocks = new List<INetworkStateTarget>();
            foreach (INetworkStateTarget TargetIter in m_oStateTargets.Values)
            {
                if (TargetIter is INetworkStateClockTarget)
                    Clocks.Add(TargetIter);
            }

            if (Clocks.Count > 0)
                SendStates(Clocks);
        }

        /// <summary>
        /// Cleared on a receiver, whose clocks follow the syncs it is sent and send none of their own.
        /// </summary>
        public bool SyncClocksEnabled
        {
            get { return m_SyncClocksEnabled; }
            set { m_SyncClocksEnabled = value; }
        }

        /// <summary>
        /// The state of every item, for a remote that has just started.
        /// </summary>
        public ScoreboardMessageList GetStateMessages()
        {
            return GetStateMessages(m_oStateTargets.Values);
        }

        private ScoreboardMessageList GetStateMessages(IEnumerable<INetworkStateTarget> TheTargets)
        {
            ScoreboardMessageList Messages = new ScoreboardMessageList();
            foreach (INetworkStateTarget TargetIter in TheTargets)
                Messages.Add(new ScoreboardMessage() { Target = TargetIter.Name, Payload = TargetIter.State });

            return Messages;
        }

        private void SendStates(IEnumerable<INetworkStateTarget> TheTargets)
        {
            ScoreboardMessageList Messages = GetStateMessages(TheTargets);

            MessagesToSendEventHandler MessagesToSendEvent = this.MessagesToSend;
            if (MessagesToSendEvent != null)
                MessagesToSendEvent(this, Messages);
        }

        /// <summary>
        /// Applies received state to the items named by the messages.
        /// </summary>
        public void ReceiveMessages(ScoreboardMessageList TheMessages)
        {
            m_Receiving = true;
            try
            {
                foreach (ScoreboardMessage MessageIter in TheMessages)
                {
                    INetworkStateTarget Target;
                    if (m_oStateTargets.TryGetValue(MessageIter.Target, out Target))
                        Target.State = MessageIter.Payload;
                }
            }
            finally
            {
                m_Receiving = false;
            }
        }

        /// <summary>
        /// Turns a received payload (the object itself, or JSON read without its type) into the type the item expects.
        /// </summary>
        public static T ConvertPayloadToType<T>(string Name, object Payload)
        {
            try
            {
                if (Payload == null || Payload is T)
                    return (T)Payload;

                if (Payload is JToken)
                    return ((JToken)Payload).ToObject<T>();

                if (Payload is string)
                    return JsonConvert.DeserializeObject<T>((string)Payload);

                return JToken.FromObject(Payload).ToObject<T>();
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to read the state received for \"" + Name + "\" as " + typeof(T).Name, ex);
            }
        }
    }
}
