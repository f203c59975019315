/*
 * Keeps scoreboard data flowing to a server through a ZalvimexLocal connection and connects on
 * demand. SendData drives a Disconnected, Connecting, Connected state: when disconnected it stores
 * a clone and starts a connect, while connecting it replaces the stored clone, and when connected
 * it sends at once. A successful ConnectComplete sends the stored data, and a failure is reported
 * through ErrorOccurred. Every send restarts a Windows Forms timer; if no newer send comes within
 * five seconds, the last data is sent again, and this repeats while connected.
 */
using System;
using System.Collections.Generic;

namespace GALRARIX.Zalvimex
{
    class ZalvimexLocalDataSender
    {
        #region EVENTS

        private enum StateEnum
        {
            Disconnected,
            Connecting,
            Connected
        }

        ZalvimexLocal _m_oZalvimexLocal;
        /// <summary>
        /// Setting this moves the Disconnected and ConnectComplete handlers from the old
        /// ZalvimexLocal to the new one, so only the current connection drives this object's state.
        /// </summary>
        private ZalvimexLocal m_oZalvimexLocal
        {
            get
            {
                return _m_oZalvimexLocal;
            }
            set
            {
                lock (this)
                {
                    ZalvimexLocal.DisconnectedEventHandler _ZalvimexLocalDisconnected = new ZalvimexLocal.DisconnectedEventHandler(m_oZalvimexLocal_Disconnected);
                    ZalvimexLocal.ConnectCompleteEventHandler _ConnectComplete = new ZalvimexLocal.ConnectCompleteEventHandler(m_oZalvimexLocal_ConnectComplete);

                    if (_m_oZalvimexLocal != null)
                    {
                        _m_oZalvimexLocal.Disconnected -= _ZalvimexLocalDisconnected;
                        _m_oZalvimexLocal.ConnectComplete -= _ConnectComplete;
                    }

                    _m_oZalvimexLocal = value;

                    if (_m_oZalvimexLocal != null)
                    {
                        _m_oZalvimexLocal.Disconnected += _ZalvimexLocalDisconnected;
                        _m_oZalvimexLocal.ConnectComplete += _ConnectComplete;
                    }
                }
            }
        }

        /// <summary>
        /// Set to Connecting here as soon as a connect is requested, before ZalvimexLocal reports
        /// back, so repeated SendData calls don't start a second connect.
        /// </summary>
        private StateEnum m_oState;
        /// <summary>
        /// Data waiting for the connection to complete; null when nothing waits. It holds only one
        /// item, so data given earlier during the same attempt is overwritten.
        /// </summary>
        private ZalvimexScoreboardData m_oDataToSendOnConnect;

        /// <summary>
        /// Read only when SendData starts a connect, so a change applies to the next connection and
        /// not to the current one.
        /// </summary>
        private string m_sServerAddress;
        private int m_iServerPort;

        /// <summary>
        /// Delay in milliseconds after the last send before the same data is resent.
        /// </summary>
        private const int AutoSendDataFrequencyMilliseconds = 5000;

        System.Windows.Forms.Timer _m_oAutoSendTimer;
        /// <summary>
        /// The setter moves the Tick handler to the new timer, as the connection property does with
        /// its events.
        /// </summary>
        private System.Windows.Forms.Timer m_oAutoSendTimer
        {
            get
            {
                return _m_oAutoSendTimer;
            }
            set
            {
                lock (this)
                {
                    EventHandler _AutoSendTimer_Tick = new EventHandler(m_oAutoSendTimer_Tick);

                    if (_m_oAutoSendTimer != null)
                    {
                        _m_oAutoSendTimer.Tick -= _AutoSendTimer_Tick;
                    }

                    _m_oAutoSendTimer = value;

                    if (_m_oAutoSendTimer != null)
                    {
                        _m_oAutoSendTimer.Tick += _AutoSendTimer_Tick;
                    }
                }
            }
        }

        /// <summary>
        /// Last data actually sent, which the timer resends. It stays set after a disconnect, but
        /// the Tick handler sends only while Connected.
        /// </summary>
        private ZalvimexScoreboardData m_oAutoSendData;

        #region INHERITED EVENTS

        public delegate void ErrorOccurredEventHandler(ZalvimexLocalDataSender sender, ErrorOccurredInfo Info);
        public event ErrorOccurredEventHandler ErrorOccurred
        {
            add
            {
                lock (this)
                {
                    ErrorOccurredEvent = (ErrorOccurredEventHandler)Delegate.Combine(ErrorOccurredEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    ErrorOccurredEvent = (ErrorOccurredEventHandler)Delegate.Remove(ErrorOccurredEvent, value);
                }
            }
        }
        private ErrorOccurredEventHandler ErrorOccurredEvent;

        public delegate void DisconnectedEventHandler(ZalvimexLocalDataSender sender, DisconnectedInfo Info);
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

        public ZalvimexLocalDataSender()
        {
            m_oZalvimexLocal = new ZalvimexLocal();
            m_oState = StateEnum.Disconnected;
            m_oDataToSendOnConnect = null;

            // The timer is created but not started; it first runs after SendDataNow.
            m_oAutoSendTimer = new System.Windows.Forms.Timer();
            m_oAutoSendData = null;
            m_oAutoSendTimer.Interval = AutoSendDataFrequencyMilliseconds;
        }


        #endregion


        #region ZALVIMEX LOCAL EVENTS

        private void m_oZalvimexLocal_ConnectComplete(ZalvimexLocal sender, ZalvimexLocal.ConnectResult Result)
        {
            if (Result.Connected)
            {
                m_oState = StateEnum.Connected;
                // The pending field is cleared before sending so this data goes out once and is
                // not sent again on a later connect.
                if (m_oDataToSendOnConnect != null)
                {
                    ZalvimexScoreboardData Data = m_oDataToSendOnConnect;
                    m_oDataToSendOnConnect = null;
                    SendDataNow(Data);
                }
            }
            else
            {
                // Failure returns to Disconnected, so the next SendData starts a new connect; the
                // pending data stays stored until that call replaces it. The error is reported
                // with IsPermanentError set to false.
                m_oState = StateEnum.Disconnected;
                ErrorOccurredEventHandler ErrorEvent = ErrorOccurredEvent;
                if (ErrorEvent != null)
                {
                    ErrorEvent.Invoke(this, new ErrorOccurredInfo("Error connecting to server.  " + Result.ErrorMessage, ErrorSourceEnum.Connect, false));
                }
            }
        }

        private void m_oZalvimexLocal_Disconnected(ZalvimexLocal sender)
        {
            // Any drop, including one during a connect attempt, returns to Disconnected, so the
            // next SendData reconnects.
            m_oState = StateEnum.Disconnected;
            DisconnectedEventHandler TheEvent = DisconnectedEvent;
            if (TheEvent != null)
            {
                TheEvent.Invoke(this, new DisconnectedInfo());
            }
        }

        private void m_oAutoSendTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each timer run fire once; SendDataNow restarts it, so resends
            // repeat every 5000 ms only while Connected and data exists. If either check below
            // fails, the timer stays stopped until the next SendDataNow.
            m_oAutoSendTimer.Stop();

            if (m_oAutoSendData == null)
            {
                return;
            }

            if (m_oState != StateEnum.Connected)
            {
                return;
            }

            SendDataNow(m_oAutoSendData);
        }

        #endregion


        #region INHERITED SUBS & PROPERTIES


        public string ServerAddress
        {
            get
            {
                return m_sServerAddress;
            }
            set
            {
                m_sServerAddress = value;
            }
        }

        public int ServerPort
        {
            get
            {
                return m_iServerPort;
            }
            set
            {
                m_iServerPort = value;
            }
        }

        public void SendData(ZalvimexScoreboardData Data)
        {
            // Example: while Disconnected, call A stores a clone, moves to Connecting and
            // connects. Call B before ConnectComplete replaces the stored clone, so on success
            // only B's data is sent. A call while Connected sends immediately.
            switch (m_oState)
            {
                case StateEnum.Disconnected:
                    m_oDataToSendOnConnect = Data.Clone();
                    m_oState = StateEnum.Connecting;
                    m_oZalvimexLocal.Connect(m_sServerAddress, m_iServerPort);
                    break;
                case StateEnum.Connecting:
                    m_oDataToSendOnConnect = Data.Clone();
                    break;
                case StateEnum.Connected:
                    SendDataNow(Data.Clone());
                    break;
            }
        }

        private void SendDataNow(ZalvimexScoreboardData Data)
        {
            // Stopping and restarting resets the 5000 ms countdown, so a resend comes only after
            // five seconds with no newer send.
            m_oAutoSendTimer.Stop();
            m_oZalvimexLocal.SendData(Data);
            m_oAutoSendData = Data;
            m_oAutoSendTimer.Start();
        }

        public void Disconnect()
        {
            switch (m_oState)
            {
                case StateEnum.Connecting:
                case StateEnum.Connected:
                    m_oZalvimexLocal.Disconnect();
                    break;
            }

            // The state becomes Disconnected even if it already was. The pending and auto-send
            // data are left as they are, and the timer keeps running, but its Tick sends nothing
            // while Disconnected.
            m_oState = StateEnum.Disconnected;
        }

        #endregion



        #region Sub Classes, Enums


        /// <summary>
        /// Connect is the only source, so connect failures are the only reports ErrorOccurred
        /// carries.
        /// </summary>
        public enum ErrorSourceEnum
        {
            Connect
        }

        /// <summary>
        /// Argument of ErrorOccurred; its fields are fixed at construction and exposed read-only.
        /// </summary>
        public class ErrorOccurredInfo
        {
            #region CONSTRUCTOR

            public ErrorOccurredInfo(string ErrorMessage, ErrorSourceEnum ErrorSource, bool IsPermanentError)
            {
                m_sErrorMessage = ErrorMessage;
                m_lErrorSource = ErrorSource;
                m_IsPermanentError = IsPermanentError;
            }

            #endregion


            #region PROPERTIES

            private string m_sErrorMessage;
            public string ErrorMessage
            {
                get
                {
                    return m_sErrorMessage;
                }
            }

            private ErrorSourceEnum m_lErrorSource;
            public ErrorSourceEnum ErrorSource
            {
                get
                {
                    return m_lErrorSource;
                }
            }

            private bool m_IsPermanentError;
            public bool IsPermanentError
            {
                get
                {
                    return m_IsPermanentError;
                }
            }

            #endregion
        }

        /// <summary>
        /// Carries no data; Disconnected subscribers learn only that the connection ended.
        /// </summary>
        public class DisconnectedInfo
        {
        }

        #endregion
    }
}
