/*
 * Wraps one NetworkConnection.NetClient in a three-state machine (None, Connecting, Connected) and
 * turns the client's callbacks into two public events, ConnectComplete and Disconnected. Callers
 * start with Connect, which sets Connecting before asking the client to connect. The client's
 * Connected or ConnectFailed callback then ends that attempt and reports it as a ConnectResult.
 * SendData writes only while the state is Connected, and Disconnect returns the state to None.
 * Callbacks that arrive in a state that doesn't expect them are ignored, so a late reply after
 * Disconnect raises no event.
 */
using System;
using System.Collections.Generic;


namespace GALRARIX.Zalvimex
{
    class ZalvimexLocal
    {
        #region EVENTS

        private enum ClientStateEnum
        {
            None,
            Connecting,
            Connected
        }

        /// <summary>
        /// Backing field; it is always assigned through m_oClient so the callback handlers stay
        /// attached to the current client.
        /// </summary>
        NetworkConnection.NetClient _m_oClient;
        /// <summary>
        /// Setting this detaches the four handlers from the old client and attaches them to the new
        /// one, so a replaced client no longer reaches this object. Removing freshly built
        /// delegates works because delegates with the same target and method compare equal.
        /// </summary>
        private NetworkConnection.NetClient m_oClient
        {
            get
            {
                return _m_oClient;
            }
            set
            {
                lock (this)
                {
                    NetworkConnection.NetClient.DisonnectedEventHandler _Disonnected = new NetworkConnection.NetClient.DisonnectedEventHandler(m_oClient_Disonnected);
                    NetworkConnection.NetClient.DataReceivedEventHandler _DataReceived = new NetworkConnection.NetClient.DataReceivedEventHandler(m_oClient_DataReceived);
                    NetworkConnection.NetClient.ConnectFailedEventHandler _ConnectFailed = new NetworkConnection.NetClient.ConnectFailedEventHandler(m_oClient_ConnectFailed);
                    NetworkConnection.NetClient.ConnectedEventHandler _Connected = new NetworkConnection.NetClient.ConnectedEventHandler(m_oClient_Connected);

                    if (_m_oClient != null)
                    {
                        _m_oClient.Disonnected -= _Disonnected;
                        _m_oClient.DataReceived -= _DataReceived;
                        _m_oClient.ConnectFailed -= _ConnectFailed;
                        _m_oClient.Connected -= _Connected;
                    }

                    _m_oClient = value;

                    if (_m_oClient != null)
                    {
                        _m_oClient.Disonnected += _Disonnected;
                        _m_oClient.DataReceived += _DataReceived;
                        _m_oClient.ConnectFailed += _ConnectFailed;
                        _m_oClient.Connected += _Connected;
                    }
                }
            }
        }

        /// <summary>
        /// Starts at None and is changed only by Connect, Disconnect and the client callbacks
        /// below.
        /// </summary>
        private ClientStateEnum m_oClientState;

        #region INHERITED EVENTS

        public delegate void ConnectCompleteEventHandler(ZalvimexLocal sender, ConnectResult Result);
        /// <summary>
        /// Add and remove change the handler list under a lock on this instance, the same lock the
        /// client setter takes, so concurrent subscriptions don't overwrite each other.
        /// </summary>
        public event ConnectCompleteEventHandler ConnectComplete
        {
            add
            {
                lock (this)
                {
                    ConnectCompleteEvent = (ConnectCompleteEventHandler)Delegate.Combine(ConnectCompleteEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    ConnectCompleteEvent = (ConnectCompleteEventHandler)Delegate.Remove(ConnectCompleteEvent, value);
                }
            }
        }
        private ConnectCompleteEventHandler ConnectCompleteEvent;

        public delegate void DisconnectedEventHandler(ZalvimexLocal sender);
        public event DisconnectedEventHandler Disconnected
        {
            add
            {
                lock (this)
                {
                    DisconnectedEvent = (DisconnectedEventHandler)Delegate.Combine(DisconnectedEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    DisconnectedEvent = (DisconnectedEventHandler)Delegate.Remove(DisconnectedEvent, value);
                }
            }
        }
        private DisconnectedEventHandler DisconnectedEvent;

        #endregion
        #endregion


        #region CONSTRUCTOR

        /// <summary>
        /// Assigning through the property wires the client's callbacks before any Connect call can
        /// run.
        /// </summary>
        public ZalvimexLocal()
        {
            m_oClient = new NetworkConnection.NetClient();
            m_oClientState = ClientStateEnum.None;
        }

        #endregion


        #region NET CLIENT EVENTS

        private void m_oClient_Connected()
        {
            // Only an attempt in progress is completed; a Connected callback in None or Connected
            // changes nothing and raises no event.
            switch (m_oClientState)
            {
                case ClientStateEnum.Connecting:
                    m_oClientState = ClientStateEnum.Connected;
                    // The delegate is copied first so that a handler removed on another thread
                    // between the null check and the call can't leave a null to invoke.
                    ConnectCompleteEventHandler TheEvent = ConnectCompleteEvent;
                    if (TheEvent != null)
                    {
                        TheEvent.Invoke(this, new ConnectResult(true, null));
                    }
                    break;
            }
        }

        private void m_oClient_ConnectFailed(ref string ErrorMessage)
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.Connecting:
                    // Failure returns to None so a later Connect can start a new attempt; the
                    // client's error text is appended to a fixed prefix in the ConnectResult.
                    m_oClientState = ClientStateEnum.None;
                    ConnectCompleteEventHandler TheEvent = ConnectCompleteEvent;
                    if (TheEvent != null)
                    {
                        TheEvent.Invoke(this, new ConnectResult(false, "Failed to connect to server: " + ErrorMessage));
                    }
                    break;
            }
        }

        private void m_oClient_DataReceived(string Message)
        {
            // Do nothing, we are only sending data
        }

        private void m_oClient_Disonnected()
        {
            // Both Connecting and Connected drop to None and raise Disconnected, so subscribers
            // hear of a drop even during an attempt; in None the callback is ignored.
            switch (m_oClientState)
            {
                case ClientStateEnum.Connecting:
                case ClientStateEnum.Connected:
                    m_oClientState = ClientStateEnum.None;
                    DisconnectedEventHandler TheEvent = DisconnectedEvent;
                    if (TheEvent != null)
                    {
                        TheEvent.Invoke(this);
                    }
                    break;
            }
        }

        #endregion


        #region INHERITED SUBS & PROPERTIES


        public void Connect(string ServerAddress, int ServerPort)
        {
            // The state is set before calling the client so a Connected or ConnectFailed callback,
            // even one raised during this call, finds Connecting and is handled. Address and port
            // are passed by ref as the client's Connect takes them.
            m_oClientState = ClientStateEnum.Connecting;

            m_oClient.Connect(ref ServerAddress, ref ServerPort);
        }

        public void SendData(ZalvimexScoreboardData Data)
        {
            // Data passed while not Connected is dropped here; nothing is queued.
            if (m_oClientState != ClientStateEnum.Connected)
            {
                return;
            }

            // InsertExtraDataBeforeSend runs on the clone rather than on Data, and each message is
            // ended with a newline before it goes to the client.
            ZalvimexScoreboardData DataToSend = Data.Clone();
            DataToSend.InsertExtraDataBeforeSend();

            string Message = DataToSend.Data + "\n";
            m_oClient.SendData(ref Message);
        }

        public void Disconnect()
        {
            // In None there is no attempt to cancel, so the client is left alone; otherwise the
            // client disconnects first and the state is then set to None.
            switch (m_oClientState)
            {
                case ClientStateEnum.Connecting:
                case ClientStateEnum.Connected:
                    m_oClient.Disconnect();
                    m_oClientState = ClientStateEnum.None;
                    break;
            }
        }

        #endregion

        #region Sub Classes

        /// <summary>
        /// Read-only outcome of a connect attempt; ErrorMessage is null on success and holds the
        /// prefixed client text on failure.
        /// </summary>
        public class ConnectResult
        {
            public ConnectResult(bool TheConnected, string TheErrorMessage)
            {
                m_Connected = TheConnected;
                m_sErrorMessage = TheErrorMessage;
            }

            private bool m_Connected;
            public bool Connected
            {
                get
                {
                    return m_Connected;
                }
            }

            private string m_sErrorMessage;
            public string ErrorMessage
            {
                get
                {
                    return m_sErrorMessage;
                }
            }
        }

        #endregion

    }
}
