/*
 * Wraps one NetClient connection to a given address and port as a scoreboard receiver. The
 * NetClient's connected, failed, data and disconnect callbacks are re-raised as this object's own
 * events, with itself as sender, which is how ScoreboardConnectionClient tells its receivers
 * apart. It also keeps the state the reconnect logic reads: whether a connection has ever
 * succeeded and whether the last disconnect was asked for. Address and Port are read when Connect
 * is called, so changes apply to the next attempt.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GALRARIX.NetworkConnection;

namespace GALRARIX.ScoreboardConnection
{
    public class ScoreboardConnectionReceiverClient : ScoreboardConnectionReceiverBase
    {
        // Private Attributes
        private string m_sAddress;
        private int m_iPort;
        private bool m_AutoReconnect = true;
        /// <summary>
        /// Becomes true after the first successful connection and never goes back to false.
        /// </summary>
        private bool m_HaveHadConnection = false;
        /// <summary>
        /// Set by Disconnect and cleared by Connect, so it tells whether the more recent of those
        /// two calls was Disconnect.
        /// </summary>
        private bool m_DisconnectRequested = false;
        private NetClient _m_oClient;
        private NetClient m_oClient {
            get {
                return this._m_oClient;
            }
            // Unhooks the four handlers from the previous NetClient before hooking them to the new
            // one, so an old connection cannot keep raising events through this object; new
            // delegates suffice for removal because they compare equal by target and method.
            set {
                NetClient.DisonnectedEventHandler oEventHandlerDisonnected = new NetClient.DisonnectedEventHandler(m_oClient_Disonnected);
                NetClient.DataReceivedEventHandler oEventHandlerDataReceived = new NetClient.DataReceivedEventHandler(m_oClient_DataReceived);
                NetClient.ConnectFailedEventHandler oEventHandlerConnectFailed = new NetClient.ConnectFailedEventHandler(m_oClient_ConnectFailed);
                NetClient.ConnectedEventHandler oEventHandlerConnected = new NetClient.ConnectedEventHandler(m_oClient_Connected);
                if ((this._m_oClient != null)) {
                    this._m_oClient.Disonnected -= oEventHandlerDisonnected;
                    this._m_oClient.DataReceived -= oEventHandlerDataReceived;
                    this._m_oClient.ConnectFailed -= oEventHandlerConnectFailed;
                    this._m_oClient.Connected -= oEventHandlerConnected;
                }
                this._m_oClient = value;
                if ((this._m_oClient != null)) {
                    this._m_oClient.Disonnected += oEventHandlerDisonnected;
                    this._m_oClient.DataReceived += oEventHandlerDataReceived;
                    this._m_oClient.ConnectFailed += oEventHandlerConnectFailed;
                    this._m_oClient.Connected += oEventHandlerConnected;
                }
            }
        }

        // Public Constructors
        public ScoreboardConnectionReceiverClient()
        {
            // Assigned through the property so the handlers get attached.
            this.m_oClient = new NetClient();
        }
        
        // Events
        public delegate void ConnectedEventHandler(ScoreboardConnectionReceiverClient sender);
        private ConnectedEventHandler ConnectedEvent;
        public event ConnectedEventHandler Connected
        {
            add
            {
                ConnectedEvent = (ConnectedEventHandler)System.Delegate.Combine(ConnectedEvent, value);
            }
            remove
            {
                ConnectedEvent = (ConnectedEventHandler)System.Delegate.Remove(ConnectedEvent, value);
            }
        }

        /// <summary>
        /// ErrorMessage is passed by reference, so a handler can change the text seen by later
        /// handlers, and the change flows back through m_oClient_ConnectFailed to its caller.
        /// </summary>
        public delegate void ConnectFailedEventHandler(ScoreboardConnectionReceiverClient sender, ref string ErrorMessage);
        private ConnectFailedEventHandler ConnectFailedEvent;
        public event ConnectFailedEventHandler ConnectFailed
        {
            add
            {
                ConnectFailedEvent = (ConnectFailedEventHandler)System.Delegate.Combine(ConnectFailedEvent, value);
            }
            remove
            {
                ConnectFailedEvent = (ConnectFailedEventHandler)System.Delegate.Remove(ConnectFailedEvent, value);
            }
        }

        public delegate void DataReceivedEventHandler(ScoreboardConnectionReceiverClient sender, string Message);
        private DataReceivedEventHandler DataReceivedEvent;
        public event DataReceivedEventHandler DataReceived
        {
            add
            {
                DataReceivedEvent = (DataReceivedEventHandler)System.Delegate.Combine(DataReceivedEvent, value);
            }
            remove
            {
                DataReceivedEvent = (DataReceivedEventHandler)System.Delegate.Remove(DataReceivedEvent, value);
            }
        }

        public delegate void DisconnectedEventHandler(ScoreboardConnectionReceiverClient sender);
        private DisconnectedEventHandler DisconnectedEvent;
        public event DisconnectedEventHandler Disconnected
        {
            add
            {
                DisconnectedEvent = (DisconnectedEventHandler)System.Delegate.Combine(DisconnectedEvent, value);
            }
            remove
            {
                DisconnectedEvent = (DisconnectedEventHandler)System.Delegate.Remove(DisconnectedEvent, value);
            }
        }

        // Public Properties
        public string Address
        {
            get
            {
                return this.m_sAddress;
            }
            set
            {
                this.m_sAddress = value;
            }
        }
        public int Port
        {
            get
            {
                return this.m_iPort;
            }
            set
            {
                this.m_iPort = value;
            }
        }
        public int SourcePort
        {
            get
            {
                // Returns 0 while disconnected, and also when reading the local endpoint throws,
                // so callers never get an exception here.
                if (!this.IsConnected)
                {
                    return 0;
                }

                int iReturn;
                try
                {
                    iReturn = this.m_oClient.LocalEndPoint.Port;
                }
                catch (Exception ex)
                {
                    iReturn = 0;
                }

                return iReturn;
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
        public bool HaveHadConnection
        {
            get
            {
                return this.m_HaveHadConnection;
            }
        }
        public bool DisconnectRequested
        {
            get
            {
                return this.m_DisconnectRequested;
            }
        }
        public bool IsConnected
        {
            get
            {
                return this.m_oClient.IsConnected;
            }
        }

        // Public Methods
        public void Connect()
        {
            // Cleared before connecting, so a reconnect after a failed or dropped connection is
            // allowed again.
            this.m_DisconnectRequested = false;
            // The fields are passed by reference, so each attempt uses the current Address and
            // Port.
            this.m_oClient.Connect(ref this.m_sAddress, ref this.m_iPort);
        }
        public void Disconnect()
        {
            // Set before disconnecting, so the Disconnected handler raised as a result already
            // sees the request.
            this.m_DisconnectRequested = true;
            this.m_oClient.Disconnect();
        }
        public void SendMessage(string TheMessage)
        {
            // Sends the string as given; framing with the end-of-message delimiter is done
            // beforehand by ScoreboardConnectionClient.SendMessageToClient.
            this.m_oClient.SendData(ref TheMessage);
        }

        // Event Handlers
        private void m_oClient_Connected()
        {
            this.ConnectedEvent?.Invoke(this);
            // Set after subscribers run, so handlers of the very first Connected event still see
            // HaveHadConnection as false.
            this.m_HaveHadConnection = true;
        }
        private void m_oClient_ConnectFailed(ref string ErrorMessage)
        {
            this.ConnectFailedEvent?.Invoke(this, ref ErrorMessage);
        }
        private void m_oClient_DataReceived(string Message)
        {
            this.DataReceivedEvent?.Invoke(this, Message);
        }
        private void m_oClient_Disonnected()
        {
            // Raised for any disconnect, requested or not; listeners check DisconnectRequested to
            // tell them apart.
            this.DisconnectedEvent?.Invoke(this);
        }
    }
}
