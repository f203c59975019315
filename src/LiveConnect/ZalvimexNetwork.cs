/*
 * Runs one NetClient connection through two phases against the same server. In the login phase it
 * sends the username and an MD5 hex hash of the password, then turns the pipe-separated reply into
 * a LoginResult. In the data phase it reconnects with a bot number, version and access token and
 * then sends lines of scoreboard data. Both phases share the client, and m_oClientState records
 * which one is running, so each NetClient callback branches on it to pick the completion event to
 * raise. LoginComplete must supply the token before SendDataConnect, and SendData does nothing
 * until the data handshake has been sent.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.IO;
namespace GALRARIX.Zalvimex
{
	class ZalvimexNetwork
	{
		/// <summary>
		/// Result of one login attempt. AccessToken and AuthorizedBotNumbers are set only on
		/// success. IsPermanentError is true only when the server replied but the reply was
		/// rejected or malformed; connect failures and disconnects report false.
		/// </summary>
		public class LoginResult
		{
			private bool m_LoggedIn;
			private string m_sErrorMessage;
			private string m_sAccessToken;
			private string[] m_sAuthorizedBotNumbers;
			private bool m_IsPermanentError;

            public LoginResult(bool TheLoggedIn, string TheErrorMessage, string TheAccessToken, string[] TheAuthorizedBotNumbers, bool IsPermanentError)
			{
				m_LoggedIn = TheLoggedIn;
				m_sErrorMessage = TheErrorMessage;
				m_sAccessToken = TheAccessToken;
				m_sAuthorizedBotNumbers = TheAuthorizedBotNumbers;
				m_IsPermanentError = IsPermanentError;
			}

			public bool LoggedIn
			{
				get
				{
					return m_LoggedIn;
				}
			}

			public string ErrorMessage
			{
				get
				{
					return m_sErrorMessage;
				}
			}

			public string AccessToken
			{
				get
				{
					return m_sAccessToken;
				}
			}

			public string[] AuthorizedBotNumbers
			{
				get
				{
					return m_sAuthorizedBotNumbers;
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


		/// <summary>
		/// Result of opening the data connection; ErrorMessage is null whenever Connected is true.
		/// </summary>
		public class SendDataConnectResult
		{
			private bool m_Connected;
			private string m_sErrorMessage;

            public SendDataConnectResult(bool TheConnected, string TheErrorMessage)
			{
				m_Connected = TheConnected;
				m_sErrorMessage = TheErrorMessage;
			}


			public bool Connected
			{
				get
				{
					return m_Connected;
				}
			}

			public string ErrorMessage
			{
				get
				{
					return m_sErrorMessage;
				}
			}

		}

		/// <summary>
		/// Phase of the shared client. In None every callback's switch falls through, so events
		/// that arrive after a finished or aborted phase raise nothing.
		/// </summary>
		private enum ClientStateEnum
		{
			None,
			LoginConnecting,
			LoginAuthenticating,
			SendDataConnecting,
			SendDataConnected
		}

		public delegate void LoginCompleteEventHandler(ZalvimexNetwork sender, LoginResult Result);
        public delegate void SendDataConnectCompleteEventHandler(ZalvimexNetwork sender, ZalvimexNetwork.SendDataConnectResult Result);
        public delegate void SendDataDisconnectedEventHandler(ZalvimexNetwork sender);

        /// <summary>
        /// Backing field for m_oClient; assign through the property so the four NetClient handlers
        /// follow the instance.
        /// </summary>
        [AccessedThroughProperty("m_oClient")]
        private GALRARIX.NetworkConnection.NetClient _m_oClient;
        /// <summary>
        /// Re-read on every access, so each Login and SendDataConnect picks up the current
        /// ZALVIMEX_SERVER value.
        /// </summary>
        private static string SERVER_ADDRESS { get { return ServerSetting(0, "scorebot.zalvimex.net"); } }
        /// <summary>
        /// int.Parse throws FormatException for a non-numeric port, so ZALVIMEX_SERVER=host:abc
        /// makes Login throw before any connect starts.
        /// </summary>
        private static int SERVER_PORT { get { return int.Parse(ServerSetting(1, "1402")); } }

        /// <summary>
        /// The setting ZALVIMEX_SERVER=address:port (environment) points the connection at another server, such as a stand-in on this machine.
        /// </summary>
        private static string ServerSetting(int Index, string Default)
        {
            // Only a value with exactly one colon is used: "localhost:9000" gives {"localhost",
            // "9000"}. An unset variable gives one empty element and a value with several colons
            // gives more than two, so both fall back to Default.
            string[] Setting = (Environment.GetEnvironmentVariable("ZALVIMEX_SERVER") ?? "").Split(':');
            return Setting.Length == 2 ? Setting[Index] : Default;
        }
        private ClientStateEnum m_oClientState;
        /// <summary>
        /// Username and password are held from Login until the Connected callback builds the GT
        /// command.
        /// </summary>
        private string m_sUsername;
        private string m_sPassword;
        /// <summary>
        /// Bot number, version and token are held from SendDataConnect until the Connected callback
        /// builds the BOT handshake.
        /// </summary>
        private string m_sBotNumber;
        private string m_sVersion;
        private string m_sAccessToken;
        private LoginCompleteEventHandler LoginCompleteEvent;
        private SendDataConnectCompleteEventHandler SendDataConnectCompleteEvent;
        private SendDataDisconnectedEventHandler SendDataDisconnectedEvent;

        /// <summary>
        /// Swapping the client detaches the handlers from the old instance and attaches them to the
        /// new one. Removal with freshly created delegates works because delegates with the same
        /// target and method compare equal.
        /// </summary>
        private GALRARIX.NetworkConnection.NetClient m_oClient
        {
            get
            {
                return _m_oClient;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                GALRARIX.NetworkConnection.NetClient.DisonnectedEventHandler tempDelegate1 = new GALRARIX.NetworkConnection.NetClient.DisonnectedEventHandler(m_oClient_Disonnected);
                GALRARIX.NetworkConnection.NetClient.DataReceivedEventHandler tempDelegate2 = new GALRARIX.NetworkConnection.NetClient.DataReceivedEventHandler(m_oClient_DataReceived);
                GALRARIX.NetworkConnection.NetClient.ConnectFailedEventHandler tempDelegate3 = new GALRARIX.NetworkConnection.NetClient.ConnectFailedEventHandler(m_oClient_ConnectFailed);
                GALRARIX.NetworkConnection.NetClient.ConnectedEventHandler tempDelegate4 = new GALRARIX.NetworkConnection.NetClient.ConnectedEventHandler(m_oClient_Connected);

                if (_m_oClient != null)
                {
                    _m_oClient.Disonnected -= tempDelegate1;
                    _m_oClient.DataReceived -= tempDelegate2;
                    _m_oClient.ConnectFailed -= tempDelegate3;
                    _m_oClient.Connected -= tempDelegate4;
                }

                _m_oClient = value;
                if (_m_oClient != null)
                {
                    _m_oClient.Disonnected += tempDelegate1;
                    _m_oClient.DataReceived += tempDelegate2;
                    _m_oClient.ConnectFailed += tempDelegate3;
                    _m_oClient.Connected += tempDelegate4;
                }
            }
        }

        /// <summary>
        /// The event accessors combine and remove under a lock on the instance, while the raising
        /// code reads the field directly and checks it for null.
        /// </summary>
        public event LoginCompleteEventHandler LoginComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                LoginCompleteEvent = (LoginCompleteEventHandler)System.Delegate.Combine(LoginCompleteEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                LoginCompleteEvent = (LoginCompleteEventHandler)System.Delegate.Remove(LoginCompleteEvent, value);
            }
        }
        public event SendDataConnectCompleteEventHandler SendDataConnectComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                SendDataConnectCompleteEvent = (SendDataConnectCompleteEventHandler)System.Delegate.Combine(SendDataConnectCompleteEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                SendDataConnectCompleteEvent = (SendDataConnectCompleteEventHandler)System.Delegate.Remove(SendDataConnectCompleteEvent, value);
            }
        }

        public event SendDataDisconnectedEventHandler SendDataDisconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                SendDataDisconnectedEvent = (SendDataDisconnectedEventHandler)System.Delegate.Combine(SendDataDisconnectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                SendDataDisconnectedEvent = (SendDataDisconnectedEventHandler)System.Delegate.Remove(SendDataDisconnectedEvent, value);
            }
        }

        /// <summary>
        /// The client is created once here and reused for both the login and the data connection.
        /// </summary>
        public ZalvimexNetwork()
        {
            m_oClient = new GALRARIX.NetworkConnection.NetClient();
            m_oClientState = ClientStateEnum.None;
        }

        /// <summary>
        /// Only starts the connect; the outcome arrives later through LoginComplete, raised from
        /// the NetClient callbacks.
        /// </summary>
        public void Login(string TheUsername, string ThePassword)
        {
            m_oClientState = ClientStateEnum.LoginConnecting;

            m_sUsername = TheUsername;
            m_sPassword = ThePassword;

            string argServerAddress = SERVER_ADDRESS;
            int argServerPort = SERVER_PORT;
            // Connect takes ref parameters, so the property values are copied into locals first.
            m_oClient.Connect(ref argServerAddress, ref argServerPort);
        }

        /// <summary>
        /// Acts only during the login phase and leaves the state unchanged, so a disconnect
        /// reported by the client afterwards reaches the login branch of m_oClient_Disonnected.
        /// </summary>
        public void LoginAbort()
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.LoginConnecting:
                case ClientStateEnum.LoginAuthenticating:
                    m_oClient.Disconnect();
                    break;
            }
        }

        private void m_oClient_Connected()
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.LoginConnecting:
                    // The state advances before sending so that the server's reply is routed to
                    // the login branch of m_oClient_DataReceived.
                    m_oClientState = ClientStateEnum.LoginAuthenticating;

                    // The command is "GT", the username and the 32-character uppercase hex hash,
                    // separated by single spaces.
                    string argData_2 = "GT " + m_sUsername + " " + GetMd5Hash(m_sPassword);
                    m_oClient.SendData(ref argData_2);
                    break;
                case ClientStateEnum.LoginAuthenticating:
                    break;
                case ClientStateEnum.SendDataConnecting:
                    // Moving to SendDataConnected first lets SendData work as soon as
                    // SendDataConnectComplete handlers run.
                    m_oClientState = ClientStateEnum.SendDataConnected;
                    // The bot number is left-padded with zeros to five characters: "42" gives
                    // "BOT00042|" + version + "|~" + token. Longer numbers are sent unchanged, and
                    // a null bot number throws here.
                    string argData = "BOT" + m_sBotNumber.PadLeft(5, '0') + "|" + m_sVersion + "|~" + m_sAccessToken;
                    m_oClient.SendData(ref argData);

                    // Success is reported once the handshake has been handed to SendData; no reply
                    // from the server is awaited.
                    if (SendDataConnectCompleteEvent != null)
                    {
                        SendDataConnectCompleteEvent(this, new SendDataConnectResult(true, null));
                    }
                    break;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes. BitConverter formats them as "AB-CD-...", and removing the
        /// dashes leaves 32 uppercase hex characters.
        /// </summary>
        private string GetMd5Hash(string TheInput)
        {
            var MD5 = System.Security.Cryptography.MD5.Create();
            byte[] Hash = MD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(TheInput));

            return BitConverter.ToString(Hash).Replace("-", "");
        }

        private void m_oClient_ConnectFailed(ref string ErrorMessage)
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.LoginConnecting:
                    m_oClientState = ClientStateEnum.None;
                    if (LoginCompleteEvent != null)
                    {
                        // A connect failure is reported as not permanent.
                        LoginCompleteEvent(this, new LoginResult(false, "Failed to connect to server: " + ErrorMessage, null, null, false));
                    }
                    break;
                // In this state the socket is already open, so a connect failure has nothing to
                // report.
                case ClientStateEnum.LoginAuthenticating:
                    break;
                case ClientStateEnum.SendDataConnecting:
                    m_oClientState = ClientStateEnum.None;
                    if (SendDataConnectCompleteEvent != null)
                    {
                        SendDataConnectCompleteEvent(this, new SendDataConnectResult(false, "Failed to connect to server: " + ErrorMessage));
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the login reply is interpreted; data received in any other state is ignored.
        /// </summary>
        private void m_oClient_DataReceived(string Message)
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.LoginAuthenticating:
                    // The reply is pipe-separated. Field 1 must be "1", field 3 holds the access
                    // token and field 12 a comma list of bot numbers, so a successful reply needs
                    // at least 13 fields.
                    string[] Elements = Strings.Split(Message, "|");

                    // The state is cleared before Disconnect, so a Disonnected callback raised by
                    // it falls into no branch and does not report a second LoginComplete.
                    m_oClientState = ClientStateEnum.None;
                    m_oClient.Disconnect();

                    if (Elements.Length < 2)
                    {
                        if (LoginCompleteEvent != null)
                        {
                            LoginCompleteEvent(this, new LoginResult(false, "Invalid response received.", null, null, true));
                        }
                    }
                    else if ((Elements[1] ?? "") != "1")
                    {
                        if (LoginCompleteEvent != null)
                        {
                            // Field 0, trimmed, is appended as the server's explanation.
                            LoginCompleteEvent(this, new LoginResult(false, "Username or password is incorrect - " + Strings.Trim(Elements[0]), null, null, true));
                        }
                    }
                    else if (Elements.Length < 13)
                    {
                        if (LoginCompleteEvent != null)
                        {
                            LoginCompleteEvent(this, new LoginResult(false, "Logged in, but invalid response received", null, null, true));
                        }
                    }
                    else
                    {
                        if (LoginCompleteEvent != null)
                        {
                            // Example: "1" in field 1, "tok" in field 3 and "7,12" in field 12
                            // give AccessToken "tok" and AuthorizedBotNumbers {"7", "12"}.
                            LoginCompleteEvent(this, new LoginResult(true, null, Elements[3], Strings.Split(Elements[12], ","), false));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// During login a disconnect becomes a non-permanent LoginComplete failure. In the data
        /// phase it raises SendDataDisconnected, even if the connect had not completed yet.
        /// </summary>
        private void m_oClient_Disonnected()
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.LoginConnecting:
                case ClientStateEnum.LoginAuthenticating:
                    m_oClientState = ClientStateEnum.None;
                    if (LoginCompleteEvent != null)
                    {
                        LoginCompleteEvent(this, new LoginResult(false, "Server disconnected.", null, null, false));
                    }
                    break;
                case ClientStateEnum.SendDataConnecting:
                case ClientStateEnum.SendDataConnected:
                    m_oClientState = ClientStateEnum.None;
                    if (SendDataDisconnectedEvent != null)
                    {
                        SendDataDisconnectedEvent(this);
                    }
                    break;
            }
        }

        /// <summary>
        /// Reuses the same client, so it is meant to follow a finished login, whose connection
        /// m_oClient_DataReceived has already closed before LoginComplete is raised.
        /// </summary>
        public void SendDataConnect(string BotNumber, string Version, string AccessToken)
        {
            m_oClientState = ClientStateEnum.SendDataConnecting;

            m_sBotNumber = BotNumber;
            m_sVersion = Version;
            m_sAccessToken = AccessToken;

            string argServerAddress = SERVER_ADDRESS;
            int argServerPort = SERVER_PORT;
            m_oClient.Connect(ref argServerAddress, ref argServerPort);
        }

        /// <summary>
        /// Dropped without notice unless the BOT handshake has been sent.
        /// </summary>
        public void SendData(ZalvimexScoreboardData Data)
        {
            if (m_oClientState != ClientStateEnum.SendDataConnected)
            {
                return;
            }

            // InsertExtraDataBeforeSend is applied to the clone rather than to Data.
            ZalvimexScoreboardData DataCopy = Data.Clone();
            DataCopy.InsertExtraDataBeforeSend();

            // Each message ends with a newline.
            string argData = DataCopy.Data + '\n';
            m_oClient.SendData(ref argData);
        }

        /// <summary>
        /// The state is set to None after Disconnect, so a disconnect reported later raises
        /// nothing. One raised during the Disconnect call still sees the data state and raises
        /// SendDataDisconnected.
        /// </summary>
        public void SendDataDisconnect()
        {
            switch (m_oClientState)
            {
                case ClientStateEnum.SendDataConnecting:
                case ClientStateEnum.SendDataConnected:
                    m_oClient.Disconnect();
                    m_oClientState = ClientStateEnum.None;
                    break;
            }
        }
    }
}
