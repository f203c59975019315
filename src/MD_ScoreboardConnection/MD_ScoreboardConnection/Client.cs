/*
 * Manages a set of outgoing client receivers and turns the raw text they receive into typed
 * messages. Each added receiver's Connected, ConnectFailed, DataReceived and Disconnected events
 * are routed into this class. Incoming text is fed per receiver into a MessageContainerMultiple
 * built with the end-of-message delimiter, and its MessagesReceived event hands back message
 * strings that are decoded and raised as MessageReceived. Outgoing messages are encoded with the
 * receiver's search assemblies, wrapped by the same container and sent. Failed or dropped
 * connections are retried at once when the reconnect flags allow it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GALRARIX.NetworkCommon;

namespace GALRARIX.ScoreboardConnection
{
    public class ScoreboardConnectionClient<MessageType> : ScoreboardConnectionBase<MessageType>
    {
        // Private Attributes
        Dictionary<ScoreboardConnectionReceiverClient, ScoreboardConnectionReceiverClient> m_oNetworkClients = new Dictionary<ScoreboardConnectionReceiverClient, ScoreboardConnectionReceiverClient>();

        /// <summary>
        /// Collects received text for each receiver; its MessagesReceived event is wired through
        /// the property below.
        /// </summary>
        private MessageContainerMultiple<ScoreboardConnectionReceiverClient> _m_oNetworkClientMessages;
        private MessageContainerMultiple<ScoreboardConnectionReceiverClient> m_oNetworkClientMessages {
            get {
                return this._m_oNetworkClientMessages;
            }
            // Detaches the handler from the old container before attaching it to the new one, so
            // replacing the container never leaves two containers feeding OnMessageReceived; a
            // fresh delegate works for removal because delegates with the same target and method
            // compare equal.
            set {
                MessageContainerMultiple<ScoreboardConnectionReceiverClient>.MessagesReceivedEventHandler oEventHandler = new MessageContainerMultiple<ScoreboardConnectionReceiverClient>.MessagesReceivedEventHandler(m_oNetworkClientMessages_MessagesReceived);
                if ((this._m_oNetworkClientMessages != null)) {
                    this._m_oNetworkClientMessages.MessagesReceived -= oEventHandler;
                }
                this._m_oNetworkClientMessages = value;
                if ((this._m_oNetworkClientMessages != null)) {
                    this._m_oNetworkClientMessages.MessagesReceived += oEventHandler;
                }
            }
        }

        // Client Auto Connect
        private bool m_AutoReconnect = true;
        /// <summary>
        /// When true, a receiver whose attempt failed is retried even if it has never connected;
        /// when false, only receivers that connected at least once are retried.
        /// </summary>
        private bool m_AutoReconnectWithoutPreviousConnection = true;

        // Events
        public delegate void ClientConnectedEventHandler(ScoreboardConnectionClient<MessageType> sender, ScoreboardConnectionReceiverClient TheClient);
        private ClientConnectedEventHandler ClientConnectedEvent;
        public event ClientConnectedEventHandler ClientConnected
        {
            add
            {
                ClientConnectedEvent = (ClientConnectedEventHandler)System.Delegate.Combine(ClientConnectedEvent, value);
            }
            remove
            {
                ClientConnectedEvent = (ClientConnectedEventHandler)System.Delegate.Remove(ClientConnectedEvent, value);
            }
        }

        public delegate void ClientConnectFailedEventHandler(ScoreboardConnectionClient<MessageType> sender, ScoreboardConnectionReceiverClient TheClient, string ErrorMessage);

        private ClientConnectFailedEventHandler ClientConnectFailedEvent;
        public event ClientConnectFailedEventHandler ClientConnectFailed
        {
            add
            {
                ClientConnectFailedEvent = (ClientConnectFailedEventHandler)System.Delegate.Combine(ClientConnectFailedEvent, value);
            }
            remove
            {
                ClientConnectFailedEvent = (ClientConnectFailedEventHandler)System.Delegate.Remove(ClientConnectFailedEvent, value);
            }
        }

        public delegate void ClientDisconnectedEventHandler(ScoreboardConnectionClient<MessageType> sender, ScoreboardConnectionReceiverClient TheClient);
        private ClientDisconnectedEventHandler ClientDisconnectedEvent;
        public event ClientDisconnectedEventHandler ClientDisconnected
        {
            add
            {
                ClientDisconnectedEvent = (ClientDisconnectedEventHandler)System.Delegate.Combine(ClientDisconnectedEvent, value);
            }
            remove
            {
                ClientDisconnectedEvent = (ClientDisconnectedEventHandler)System.Delegate.Remove(ClientDisconnectedEvent, value);
            }
        }


        public ScoreboardConnectionClient()
            : base()
        {
            // Set through the property so MessagesReceived gets subscribed; assigning the backing
            // field would leave incoming data undelivered.
            this.m_oNetworkClientMessages = new MessageContainerMultiple<ScoreboardConnectionReceiverClient>(MESSAGE_DELIMITER);
        }

        // Public Methods
        public void AddClient(ScoreboardConnectionReceiverClient TheClient)
        {
            // Handlers are attached before Connect below, so events raised during the connection
            // attempt are not missed.
            TheClient.Connected += new ScoreboardConnectionReceiverClient.ConnectedEventHandler(this.Client_Connected);
            TheClient.ConnectFailed += new ScoreboardConnectionReceiverClient.ConnectFailedEventHandler(this.Client_ConnectFailed);
            TheClient.DataReceived += new ScoreboardConnectionReceiverClient.DataReceivedEventHandler(this.Client_DataReceived);
            TheClient.Disconnected += new ScoreboardConnectionReceiverClient.DisconnectedEventHandler(this.Client_Disonnected);

            // The receiver is its own key; Dictionary.Add throws if the same receiver is added
            // twice.
            this.m_oNetworkClients.Add(TheClient, TheClient);

            TheClient.Connect();
        }
        public void RemoveClient(ScoreboardConnectionReceiverClient TheClient)
        {
            // Disconnect first marks DisconnectRequested, so if Disconnected fires while the
            // handlers are still attached, Client_Disonnected does not reconnect it.
            TheClient.Disconnect();

            this.m_oNetworkClients.Remove(TheClient);

            TheClient.Connected -= new ScoreboardConnectionReceiverClient.ConnectedEventHandler(this.Client_Connected);
            TheClient.ConnectFailed -= new ScoreboardConnectionReceiverClient.ConnectFailedEventHandler(this.Client_ConnectFailed);
            TheClient.DataReceived -= new ScoreboardConnectionReceiverClient.DataReceivedEventHandler(this.Client_DataReceived);
            TheClient.Disconnected -= new ScoreboardConnectionReceiverClient.DisconnectedEventHandler(this.Client_Disonnected);
        }

        public override void SendMessage(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
        {
            // A null receiver broadcasts: each registered client gets its own encoding, built with
            // that client's search assemblies.
            if ((TheReceiver == null))
            {
                foreach (ScoreboardConnectionReceiverClient oClient in this.m_oNetworkClients.Values)
                {
                    this.SendMessageToClient(TheMessage, oClient);
                }

                return;
            }
            else if (!(TheReceiver is ScoreboardConnectionReceiverClient))
            {
                // Receivers of any other type, such as server-side ones, are ignored without
                // error.
                return;
            }

            ScoreboardConnectionReceiverClient oClientConnection = (ScoreboardConnectionReceiverClient)TheReceiver;
            this.SendMessageToClient(TheMessage, oClientConnection);
        }

        public List<ScoreboardConnectionReceiverClient> Clients
        {
            get
            {
                // Returns a snapshot copy, so adding or removing clients later does not change a
                // list already handed out.
                return new List<ScoreboardConnectionReceiverClient>(m_oNetworkClients.Values);
            }
        }
        public bool AutoReconnect
        {
            get
            {
                return m_AutoReconnect;
            }
            set
            {
                m_AutoReconnect = value;
            }
        }
        public bool AutoReconnectWithoutPreviousConnection
        {
            get
            {
                return m_AutoReconnectWithoutPreviousConnection;
            }
            set
            {
                m_AutoReconnectWithoutPreviousConnection = value;
            }
        }

        // Private Methods
        private void SendMessageToClient(MessageType TheMessage, ScoreboardConnectionReceiverClient TheReceiver)
        {
            // Encodes with this receiver's search assemblies, then lets the container frame the
            // string before it is sent as raw text.
            TheReceiver.SendMessage(this.m_oNetworkClientMessages.CreateMessage(this.MessageToString(TheMessage, TheReceiver)));
        }

        // Event Handlers
        private void m_oNetworkClientMessages_MessagesReceived(object sender, ScoreboardConnectionReceiverClient TheItem, string[] Messages)
        {
            // One batch can hold several messages; each is decoded and raised separately, in
            // order, with the same receiver.
            foreach (string sMessage in Messages)
            {
                this.OnMessageReceived(this.StringToMessage(sMessage, TheItem), TheItem);
            }
        }

        private void Client_Connected(ScoreboardConnectionReceiverClient sender)
        {
            this.ClientConnectedEvent?.Invoke(this, sender);
        }
        private void Client_ConnectFailed(ScoreboardConnectionReceiverClient sender, ref string ErrorMessage)
        {
            // Subscribers hear of the failure before any retry, so if the new attempt fails too,
            // this handler runs again.
            this.ClientConnectFailedEvent?.Invoke(this, sender, ErrorMessage);

            // Retries only when both this connection and the receiver allow it. With all defaults
            // true, every failure calls Connect again at once; with
            // AutoReconnectWithoutPreviousConnection false, a receiver whose first attempt fails
            // is left alone, because HaveHadConnection is still false.
            if ((this.m_AutoReconnect && sender.AutoReconnect))
            {
                if ((this.m_AutoReconnectWithoutPreviousConnection || sender.HaveHadConnection))
                {
                    sender.Connect();
                    return;
                }
            }
        }
        private void Client_DataReceived(ScoreboardConnectionReceiverClient sender, string Message)
        {
            // Data is added under the sender as key, and the container reports messages with that
            // same sender, which is passed on as the receiver.
            m_oNetworkClientMessages.AddDataForItem(sender, Message);
        }
        private void Client_Disonnected(ScoreboardConnectionReceiverClient sender)
        {
            this.ClientDisconnectedEvent?.Invoke(this, sender);

            if ((this.m_AutoReconnect && sender.AutoReconnect))
            {
                if ((this.m_AutoReconnectWithoutPreviousConnection || sender.HaveHadConnection))
                {
                    // A disconnect asked for through Disconnect is never undone here;
                    // DisconnectRequested stays true until the next Connect resets it.
                    if ((!sender.DisconnectRequested))
                    {
                        sender.Connect();
                        return;
                    }
                }
            }
        }
    }
}
