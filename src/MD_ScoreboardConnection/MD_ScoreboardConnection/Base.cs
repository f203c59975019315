/*
 * Provides the shared core for scoreboard connections that carry typed messages. Subclasses
 * implement SendMessage and call OnMessageReceived, while conversion between a message object and
 * its string form goes through one MessageEncoder. That encoder is always handed a merged list of
 * assemblies: the connection's own list followed by the list of the receiver involved, so each
 * receiver can widen the set used for its messages. Subscribers learn of decoded messages through
 * the MessageReceived event, together with the receiver they came from.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GALRARIX.ScoreboardConnection
{
    public abstract class ScoreboardConnectionBase<MessageType>
    {
        // Constants
        protected const string MESSAGE_DELIMITER = "\0"; // End Of Message

        // Private Attributes
        private MessageEncoder<MessageType> m_oMessageEncoder = new MessageEncoder<MessageType>();
        private List<Assembly> m_oSearchAssemblies = new List<Assembly>();

        // Public Events
        public delegate void MessageReceivedEventHandler(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver);
        private MessageReceivedEventHandler MessageReceivedEvent;
        public event MessageReceivedEventHandler MessageReceived
        {
            add
            {
                MessageReceivedEvent = (MessageReceivedEventHandler)System.Delegate.Combine(MessageReceivedEvent, value);
            }
            remove
            {
                MessageReceivedEvent = (MessageReceivedEventHandler)System.Delegate.Remove(MessageReceivedEvent, value);
            }
        }

        // Public Abstract Methods
        /// <summary>
        /// Sends a message - Pass nothing to TheReceiver to broadcast the message
        /// </summary>
        public abstract void SendMessage(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver);

        // Public Methods
        public void AddSearchAssembly(Assembly TheAssembly)
        {
            // Duplicates are skipped, so adding the same assembly twice leaves one entry; the
            // receiver-level list has no such check.
            if (m_oSearchAssemblies.Contains(TheAssembly))
            {
                return;
            }

            m_oSearchAssemblies.Add(TheAssembly);
        }
        public void AddSearchAssemblies(List<Assembly> TheAssemblies)
        {
            if (TheAssemblies == null)
            {
                return;
            }

            TheAssemblies.ForEach(AddSearchAssembly);
        }
        public List<Assembly> GetSearchAssemblies()
        {
            // Returns a copy, so callers cannot change the connection's own list through it.
            List<Assembly> oReturn = new List<Assembly>();
            oReturn.AddRange(m_oSearchAssemblies);
            return oReturn;
        }
        public List<Assembly> GetSearchAssemblies(ScoreboardConnectionReceiverBase TheReceiver)
        {
            // TheReceiver must not be null, since its SearchAssemblies is read directly.
            // Connection assemblies come first, then the receiver's, with no duplicate removal
            // between the two lists.
            List<Assembly> oReturn = new List<Assembly>();
            oReturn.AddRange(GetSearchAssemblies());
            oReturn.AddRange(TheReceiver.SearchAssemblies);
            return oReturn;
        }

        // Public Properties
        public MessageEncoder<MessageType> MessageEncoder
        {
            get
            {
                return m_oMessageEncoder;
            }
        }

        // Protected Events
        protected void OnMessageReceived(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
        {
            // Invoked on the caller's thread; with no subscribers the message is dropped.
            MessageReceivedEvent?.Invoke(TheMessage, TheReceiver);
        }

        // Protected Methods
        protected string MessageToString(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
        {
            return m_oMessageEncoder.MessageToString(TheMessage, GetSearchAssemblies(TheReceiver));
        }
        protected MessageType StringToMessage(string TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
        {
            return m_oMessageEncoder.StringToMessage(TheMessage, GetSearchAssemblies(TheReceiver));
        }
    }
}
