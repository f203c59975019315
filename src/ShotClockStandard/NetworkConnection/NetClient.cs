/*
 * Wraps one outgoing TCP connection and turns its asynchronous socket work into events raised
 * through the synchronization context captured at construction. Connect starts BeginConnect, and
 * ConnectCallback finishes it, raises Connected and hands the socket to NetCommon's read loop.
 * That loop reports back through the private handler methods at the bottom. Every callback
 * compares its TcpClient with m_oClient and stops on a mismatch, so once Disconnect or a failure
 * clears or replaces the field, late callbacks from the old socket are dropped. m_HadConnection
 * decides whether an ended connection is reported as Disonnected or as ConnectFailed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NetworkConnection
{
    /// <summary>
    /// Holds at most one connection at a time; Connect only opens a new socket after m_oClient has
    /// been cleared by Disconnect, a failed connect or a remote close.
    /// </summary>
    class NetClient
    {
        // The TcpClient we are using
        private TcpClient m_oClient;

        // This is our connection to the UI thread
        private System.Threading.SynchronizationContext m_oSyncContext;

        // This keeps track of if we have ever had a connection, sort of internal.
        private bool m_HadConnection;

        // Contains our encoding
        private System.Text.Encoding m_oDataEncoding;

        // Constructor; constucts with ASCII encoding
        public NetClient() : this(Encoding.ASCII)
        {
        }

        // Constructor
        public NetClient(Encoding DataEncoding)
        {
            // Captured here, so the instance must be built on the thread that should receive
            // events; every event goes through Send, which blocks the socket thread until the
            // handler returns.
            m_oSyncContext = SynchronizationContext.Current;
            m_HadConnection = false;
            // When this is null, GetStreamReaderForEncoding returns no reader, so received data
            // arrives only through DataReceivedBytes and SendData throws.
            m_oDataEncoding = DataEncoding;
        }

        // Readonly property Data Encoding
        public Encoding DataEncoding
        {
            get { return m_oDataEncoding; }
        }

        // Connect to the server on a port
        public void Connect(ref string ServerAddress, ref int ServerPort)
        {
            // A pending or open connection makes a second call do nothing instead of opening
            // another socket.
            if (m_oClient != null)
                return;

            m_oClient = new TcpClient();

            // Connect to the server.
            try
            {
                // The client itself is the async state, so the callback can tell whether it still
                // belongs to the current attempt.
                m_oClient.BeginConnect(ServerAddress, ServerPort, new AsyncCallback(ConnectCallback), m_oClient);
            }
            catch (SocketException ex)
            {
                // Clearing the field before raising the failure lets a ConnectFailed handler call
                // Connect again at once.
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, ex.Message);
            }
            catch (ObjectDisposedException ex)
            {
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, ex.Message);
            }
        }

        // Disconnect from the server
        public void Disconnect()
        {
            // The local copy is kept for cleanup while the field is cleared first, so the identity
            // checks in the callbacks treat any I/O that finishes during teardown as stale.
            TcpClient oClient = m_oClient;
            if (m_oClient == null)
                return;
            m_oClient = null;

            // Event dispatching
            if (m_HadConnection)
            {
                m_HadConnection = false;
                if (Disonnected != null)
                    Disonnected();
            }
            else
            {
                // Without a completed connect, the abort counts as a failed attempt, and the
                // handler receives this fixed text.
                if (ConnectFailed != null)
                {
                    string Message = "Connection aborted.";
                    ConnectFailed(ref Message);
                }
            }

            // Clean up the connection
            NetCommon.ClientDisconnect(ref oClient);
        }

        // Returns true if we have a connection
        public bool IsConnected
        {
            get
            {
                if (m_oClient == null)
                    return false;
                // This stays false while BeginConnect is still pending and becomes true only once
                // the socket has connected.
                return m_oClient.Connected;
            }
         }

        // Returns the local IP
        public IPEndPoint LocalEndPoint
        {
            get
            {
                if (m_oClient == null)
                    return null;

                IPEndPoint oRet;

                // A socket closed in the meantime throws here, and the property then reports null,
                // the same as when there is no client.
                try
                {
                    oRet = (IPEndPoint)m_oClient.Client.LocalEndPoint;
                }
                catch (SocketException ex)
                {
                    oRet = null;
                }
                catch (ObjectDisposedException ex)
                {
                    oRet = null;
                }

                return oRet;
            }
        }

        // Returns the remote IP
        public IPEndPoint RemoteEndPoint
        {
            get
            {
                if (m_oClient == null)
                    return null;

                IPEndPoint oRet;

                try
                {
                    oRet = (IPEndPoint)m_oClient.Client.RemoteEndPoint;
                }
                catch (SocketException ex)
                {
                    oRet = null;
                }
                catch (ObjectDisposedException ex)
                {
                    oRet = null;
                }

                return oRet;
            }
        }
        public delegate void ConnectedEventHandler();
        // Event that is fired when we connected
        public event ConnectedEventHandler Connected;
        // Called when we connected
        private void OnConnected(object State)
        {
            if (Connected != null)
                Connected();
        }


        public delegate void ConnectFailedEventHandler(ref string ErrorMessage);
        // Event that is fired when we failed to connect
        public event ConnectFailedEventHandler ConnectFailed;
        // Called when we failed to connect
        private void OnConnectFailed(object State)
        {
            if (ConnectFailed != null)
            {
                String Temp;
                Temp = Conversions.ToString(State);
                ConnectFailed(ref Temp);
                State = Temp;
            }
        }



        public delegate void DisonnectedEventHandler();
        // Event that is fired when we got disconnected
        public event DisonnectedEventHandler Disonnected;


        // Called when we got disconnected
        private void OnDisconnected(object Item)
        {
            if (Disonnected != null)
                Disonnected();
        }


        public delegate void DataReceivedEventHandler(string Message);
        // Event that is fired when we recieved data
        public event DataReceivedEventHandler DataReceived;
        // Event that is fired when we recieved data
        private void OnDataReceived(string Message)
        {
            if (DataReceived != null)
                DataReceived(Message);
        }

        public delegate void DataReceivedBytesEventHandler(byte[] Bytes);
        // Event that is fired when we recieved data
        public event DataReceivedBytesEventHandler DataReceivedBytes;

        // Event that is fired when we recieved data
        private void OnDataReceivedBytes(byte[] Bytes)
        {
            if (DataReceivedBytes != null)
                DataReceivedBytes(Bytes);
        }

        // Called when we finished connecting to the server
        private void ConnectCallback(IAsyncResult AsyncResult)
        {
            byte[] Buffer = new byte[1025];
            MemoryStream ByteStream = new MemoryStream();
            // The state is the TcpClient given to BeginConnect; Disconnect may have cleared the
            // field, or a later Connect may have replaced it, while this connect was pending.
            TcpClient asyncClient = (TcpClient)AsyncResult.AsyncState;

            // Try to actually finish connecting
            try
            {
                asyncClient.EndConnect(AsyncResult);
            }
            catch (NullReferenceException ex)
            {
                // Failures of an attempt that is no longer current are swallowed, so an abandoned
                // socket raises no event.
                if (asyncClient != m_oClient)
                    return;
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, "Connection was aborted");
                return;
            }
            catch (SocketException ex)
            {
                if (asyncClient != m_oClient)
                    return;
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, ex.Message);
                return;
            }
            catch (ObjectDisposedException ex)
            {
                if (asyncClient != m_oClient)
                    return;
                m_oClient = null;

                m_oSyncContext.Send(OnConnectFailed, ex.Message);
                return;
            }

            // If this happens, the connection is already closed
            if (asyncClient != m_oClient)
            {
                // The connect succeeded after Disconnect had dropped this client, so the new
                // socket is closed without raising any event.
                NetCommon.ClientDisconnect(ref asyncClient);
                return;
            }

            // We now have a connection, begin chatting!
            m_HadConnection = true;
            // m_HadConnection is already set, so a later close is reported as Disonnected.
            // Connected is raised before reading starts, so its handlers run before any data
            // event.
            m_oSyncContext.Send(OnConnected, null);

            // Get the data stream
            StreamReader BufferedStream =  NetCommon.GetStreamReaderForEncoding(ByteStream, m_oDataEncoding);

            // Begin reading bytes from the stream
            NetCommon.ClientDisconnectedDelegate DisconnectedDelegate = ClientDisconnectedHandler;
            NetCommon.ClientDataReceivedDelegate DataReceivedDelegate = ClientDataReceivedHandler;
            // One MemoryStream and one reader are created per connection and reused by every read
            // callback. The reader is null when m_oDataEncoding is null, and the loop then
            // delivers raw bytes instead of strings.
            NetCommon.ClientBeginRead(ref asyncClient, ByteStream, BufferedStream, ref DisconnectedDelegate, ref DataReceivedDelegate,  ClientDataReceivedBytesHandler);
        }

        // Sends data to the server
        public void SendData(ref string Message)
        {
            // Don't send data if we aren't connected
            if (m_oClient == null)
                return;

            NetCommon.ClientDisconnectedDelegate DisconnectedDelegate = ClientDisconnectedHandler;
            // The write runs synchronously on the calling thread. A write failure goes to
            // ClientDisconnectedHandler, which clears the connection and raises Disonnected.
            NetCommon.ClientSendData(ref m_oClient, ref Message, m_oDataEncoding, ref DisconnectedDelegate);
        }

        public void SendDataBytes(ref byte[] Bytes)
        {
            if (m_oClient == null)
                return;
            NetCommon.ClientDisconnectedDelegate DisconnectedDelegate = ClientDisconnectedHandler;
            // Same path as SendData without encoding; the array is written exactly as given.
            NetCommon.ClientSendDataBytes(ref m_oClient, ref Bytes, ref DisconnectedDelegate);
        }

        // Called when the client is disconnected
        private void ClientDisconnectedHandler(ref TcpClient Client)
        {
            if (m_oClient == null)
                return;
            // Ignores reports from a socket other than the current one, for example one already
            // replaced by Disconnect followed by Connect.
            if (Client != m_oClient)
                return;

            // Handle the disconnect
            if (!m_HadConnection)
                return;
            // Reached only after a completed connect; a report before that returns above and
            // leaves m_oClient set.
            m_oClient = null;
            m_HadConnection = false;

            // Disconnect event
            m_oSyncContext.Send(OnDisconnected, null);
        }
        // Called when data is received
        private void ClientDataReceivedHandler(ref TcpClient Client, ref string Message)
        {
            // Data from a socket that is no longer current is dropped; the message travels as
            // Send's state and is converted back to a string inside the lambda on the context
            // thread.
            if (m_oClient == null)
                return;
            if (Client != m_oClient)
                return;

            // Got a Data event
            m_oSyncContext.Send(o=>OnDataReceived(Conversions.ToString(o)), Message);
        }

        // Called when data is received
        private void ClientDataReceivedBytesHandler(ref TcpClient Client, ref byte[] Bytes)
        {
            // Same staleness checks as the string handler; the array is passed through Send's
            // state and cast back in the lambda.
            if (m_oClient == null)
                return;
            if (Client != m_oClient)
                return;

            // Got a Data event
            m_oSyncContext.Send(o=>OnDataReceivedBytes((byte[])o), Bytes);
        }
    }

}
