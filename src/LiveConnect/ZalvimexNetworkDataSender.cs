/*
 * Wraps ZalvimexNetwork in a sender that connects on demand. The first SendData while disconnected
 * logs in, checks that BotNumber is authorized, opens the data connection with the returned token
 * and then sends the latest data. Data submitted while logging in or connecting replaces any
 * pending copy, so only the newest is sent on connect. After each send a five-second Windows Forms
 * timer resends the last data while connected. Failures and drops are reported through
 * ErrorOccurred and Disconnected, and the next SendData starts over.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Security.Cryptography;
namespace GALRARIX.Zalvimex
{
	class ZalvimexNetworkDataSender
	{

		/// <summary>
		/// Tells which phase failed: the login, or the data connection opened after it.
		/// </summary>
		public enum ErrorSourceEnum
		{
			Login,
			SendDataConnect
		}

		/// <summary>
		/// IsPermanentError passes the login value through; it is forced to true for an
		/// unauthorized bot number and to false for data-connect failures.
		/// </summary>
		public class ErrorOccurredInfo
		{
			private string m_sErrorMessage;
			private ErrorSourceEnum m_lErrorSource;
			private bool m_IsPermanentError;

            public ErrorOccurredInfo(string ErrorMessage, ErrorSourceEnum ErrorSource, bool IsPermanentError)
			{
				m_sErrorMessage = ErrorMessage;
				m_lErrorSource = ErrorSource;
				m_IsPermanentError = IsPermanentError;
			}

			public string ErrorMessage
			{
				get
				{
					return m_sErrorMessage;
				}
			}

			public ErrorSourceEnum ErrorSource
			{
				get
				{
					return m_lErrorSource;
				}
			}

			public bool IsPermanentError
			{
				get
				{
					return m_IsPermanentError;
				}
			}

		}

		public class DisconnectedInfo
		{

            public DisconnectedInfo()
			{
			}

		}


		public delegate void ErrorOccurredEventHandler(ZalvimexNetworkDataSender sender, ErrorOccurredInfo Info);
		public delegate void DisconnectedEventHandler(ZalvimexNetworkDataSender sender, DisconnectedInfo Info);

		/// <summary>
		/// Disconnected is both the starting state and the state after any failure, drop or
		/// Disconnect call.
		/// </summary>
		private enum StateEnum
		{
			Disconnected,
			LoggingIn,
			SendDataConnecting,
			Connected
		}

        /// <summary>
        /// Backing field; assign through the property so the three network handlers follow the
        /// instance.
        /// </summary>
        [AccessedThroughProperty("m_oZalvimexNetwork")]
        private ZalvimexNetwork _m_oZalvimexNetwork;
        private StateEnum m_oState;
        /// <summary>
        /// Latest data waiting for the connection; null when nothing is pending.
        /// </summary>
        private ZalvimexScoreboardData m_oDataToSendOnConnect;
        private string m_sUsername;
        private string m_sPassword;
        private string m_sBotNumber;
        private string m_sVersion;
        /// <summary>
        /// Delay, in milliseconds, after the last send before the timer resends it.
        /// </summary>
        private const int AutoSendDataFrequencyMilliseconds = 5000;
        [AccessedThroughProperty("m_oAutoSendTimer")]
        private System.Windows.Forms.Timer _m_oAutoSendTimer;
        /// <summary>
        /// The last data sent, kept for the timer to resend; the timer never clears it.
        /// </summary>
        private ZalvimexScoreboardData m_oAutoSendData;
        private ErrorOccurredEventHandler ErrorOccurredEvent;
        private DisconnectedEventHandler DisconnectedEvent;

        /// <summary>
        /// Swapping the network object moves the LoginComplete, SendDataConnectComplete and
        /// SendDataDisconnected handlers to the new instance.
        /// </summary>
        private ZalvimexNetwork m_oZalvimexNetwork
        {
            get
            {
                return _m_oZalvimexNetwork;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ZalvimexNetwork.SendDataDisconnectedEventHandler tempDelegate1 = new ZalvimexNetwork.SendDataDisconnectedEventHandler(m_oZalvimexNetwork_SendDataDisconnected);
                ZalvimexNetwork.SendDataConnectCompleteEventHandler tempDelegate2 = new ZalvimexNetwork.SendDataConnectCompleteEventHandler(m_oZalvimexNetwork_SendDataConnectComplete);
                ZalvimexNetwork.LoginCompleteEventHandler tempDelegate3 = new ZalvimexNetwork.LoginCompleteEventHandler(m_oZalvimexNetwork_LoginComplete);

                if (_m_oZalvimexNetwork != null)
                {
                    _m_oZalvimexNetwork.SendDataDisconnected -= tempDelegate1;
                    _m_oZalvimexNetwork.SendDataConnectComplete -= tempDelegate2;
                    _m_oZalvimexNetwork.LoginComplete -= tempDelegate3;
                }

                _m_oZalvimexNetwork = value;
                if (_m_oZalvimexNetwork != null)
                {
                    _m_oZalvimexNetwork.SendDataDisconnected += tempDelegate1;
                    _m_oZalvimexNetwork.SendDataConnectComplete += tempDelegate2;
                    _m_oZalvimexNetwork.LoginComplete += tempDelegate3;
                }
            }
        }

        /// <summary>
        /// Same handler swap for the timer's Tick.
        /// </summary>
        private System.Windows.Forms.Timer m_oAutoSendTimer
        {
            get
            {
                return _m_oAutoSendTimer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler tempDelegate1 = new System.EventHandler(m_oAutoSendTimer_Tick);

                if (_m_oAutoSendTimer != null)
                {
                    _m_oAutoSendTimer.Tick -= tempDelegate1;
                }

                _m_oAutoSendTimer = value;
                if (_m_oAutoSendTimer != null)
                {
                    _m_oAutoSendTimer.Tick += tempDelegate1;
                }
            }
        }

        public event ErrorOccurredEventHandler ErrorOccurred
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorOccurredEvent = (ErrorOccurredEventHandler)System.Delegate.Combine(ErrorOccurredEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorOccurredEvent = (ErrorOccurredEventHandler)System.Delegate.Remove(ErrorOccurredEvent, value);
            }
        }

        public event DisconnectedEventHandler Disconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                DisconnectedEvent = (DisconnectedEventHandler)System.Delegate.Combine(DisconnectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                DisconnectedEvent = (DisconnectedEventHandler)System.Delegate.Remove(DisconnectedEvent, value);
            }
        }

        public ZalvimexNetworkDataSender()
        {
            m_oZalvimexNetwork = new ZalvimexNetwork();
            m_oState = StateEnum.Disconnected;
			m_oDataToSendOnConnect = null;

            // A new Windows Forms timer is disabled, so it starts only from SendDataNow.
            m_oAutoSendTimer = new System.Windows.Forms.Timer();
            m_oAutoSendData = null;
            m_oAutoSendTimer.Interval = AutoSendDataFrequencyMilliseconds;
        }

        /// <summary>
        /// The credentials, BotNumber and Version are read when a login or data connect starts, so
        /// changes made while connected take effect on the next reconnect.
        /// </summary>
        public string Username
        {
            get
            {
                return m_sUsername;
            }
            set
            {
                m_sUsername = value;
            }
        }
        public string Password
        {
            get
            {
                return m_sPassword;
            }
            set
            {
                m_sPassword = value;
            }
        }
        public string BotNumber
        {
            get
            {
                return m_sBotNumber;
            }
            set
            {
                m_sBotNumber = value;
            }
        }
        public string Version
        {
            get
            {
                return m_sVersion;
            }
            set
            {
                m_sVersion = value;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match with null treated as empty, so "7" does not match "00007",
        /// even though the handshake pads the number.
        /// </summary>
        private bool IsCurrentBotNumber(string Element)
        {
            return (Element ?? "") == (m_sBotNumber ?? "");
        }

        /// <summary>
        /// From Disconnected it stores the data and starts a login. During login or connect it only
        /// replaces the pending data. Once connected it sends at once.
        /// </summary>
        public void SendData(ZalvimexScoreboardData Data)
        {
            switch (m_oState)
            {
                case StateEnum.Disconnected:
                    m_oDataToSendOnConnect = Data.Clone();
                    m_oState = StateEnum.LoggingIn;
                    // Username and Password must be set before this point; they are passed
                    // unchanged.
                    m_oZalvimexNetwork.Login(m_sUsername, m_sPassword);
                    break;
                case StateEnum.LoggingIn:
                case StateEnum.SendDataConnecting:
                    m_oDataToSendOnConnect = Data.Clone();
                    break;
                case StateEnum.Connected:
                    SendDataNow(Data.Clone());
                    break;
            }
        }

        /// <summary>
        /// Stopping before starting resets the countdown, so a resend comes only after 5000 ms with
        /// no other send.
        /// </summary>
        private void SendDataNow(ZalvimexScoreboardData Data)
        {
			m_oAutoSendTimer.Stop();
			m_oZalvimexNetwork.SendData(Data);
			m_oAutoSendData = Data;
			m_oAutoSendTimer.Start();
        }

        /// <summary>
        /// The state becomes Disconnected whatever the network reports. The timer is left running,
        /// but its Tick does nothing outside Connected.
        /// </summary>
        public void Disconnect()
        {
            switch (m_oState)
            {
                case StateEnum.LoggingIn:
                    m_oZalvimexNetwork.LoginAbort();
                    break;
                case StateEnum.SendDataConnecting:
                case StateEnum.Connected:
                    m_oZalvimexNetwork.SendDataDisconnect();
                    break;
            }

            m_oState = StateEnum.Disconnected;
        }

        private void m_oZalvimexNetwork_LoginComplete(ZalvimexNetwork sender, ZalvimexNetwork.LoginResult Result)
        {
            // A failed login keeps the network's IsPermanentError and ErrorMessage in the reported
            // error.
            if (Result.LoggedIn == false)
            {
                m_oState = StateEnum.Disconnected;

                if (ErrorOccurredEvent != null)
                {
                    ErrorOccurredEvent(this, new ErrorOccurredInfo("Error logging in to Zalvimex.  " + Result.ErrorMessage, ErrorSourceEnum.Login, Result.IsPermanentError));
                }
            }
            else if ((Result.AuthorizedBotNumbers == null) || !Array.Exists(Result.AuthorizedBotNumbers, IsCurrentBotNumber))
            {
				// A missing list or a list without BotNumber is treated as a permanent error, and
				// the login connection has already been closed.
				m_oState = StateEnum.Disconnected;

				if (ErrorOccurredEvent != null)
				{
					ErrorOccurredEvent(this, new ErrorOccurredInfo("Not authorized to connect to bot number " + m_sBotNumber + ".", ErrorSourceEnum.Login, true));
				}
			}
            else
            {
                // The token is handed straight to the data connect and is not kept here.
                m_oState = StateEnum.SendDataConnecting;
                m_oZalvimexNetwork.SendDataConnect(m_sBotNumber, m_sVersion, Result.AccessToken);
            }
        }

        private void m_oZalvimexNetwork_SendDataConnectComplete(ZalvimexNetwork sender, ZalvimexNetwork.SendDataConnectResult Result)
        {
            if (Result.Connected == true)
            {
                m_oState = StateEnum.Connected;
				// The pending data is cleared before sending so a later reconnect does not send it
				// again. With nothing pending, the timer stays idle until the next SendData.
				if (m_oDataToSendOnConnect != null)
				{
					ZalvimexScoreboardData Data = m_oDataToSendOnConnect;
					m_oDataToSendOnConnect = null;
					SendDataNow(Data);
				}
			}
            else
            {
                // Data-connect failures are always reported as not permanent.
                m_oState = StateEnum.Disconnected;
                if (ErrorOccurredEvent != null)
                {
                    ErrorOccurredEvent(this, new ErrorOccurredInfo("Error connecting to Zalvimex to send data.  " + Result.ErrorMessage, ErrorSourceEnum.SendDataConnect, false));
                }
            }
        }

        private void m_oZalvimexNetwork_SendDataDisconnected(ZalvimexNetwork sender)
        {
            // Pending and auto-send data are kept; the next SendData logs in again from the start.
            m_oState = StateEnum.Disconnected;
			if (DisconnectedEvent != null)
			{
				DisconnectedEvent(this, new DisconnectedInfo());
			}
        }

        /// <summary>
        /// Stopping first makes each tick one-shot, and SendDataNow starts the timer again. While
        /// connected, the last data is therefore resent every 5000 ms, for example at 5 s, 10 s and
        /// 15 s after a single send. Otherwise the timer stays stopped until the next send.
        /// </summary>
        private void m_oAutoSendTimer_Tick(object sender, System.EventArgs e)
        {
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
    }
}
