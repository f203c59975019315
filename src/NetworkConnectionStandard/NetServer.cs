/*
 * Runs a TCP listener that accepts many clients, tracks them in a locked collection, and passes
 * connect, disconnect and received text or byte events to its own subscribers. Start creates the
 * listener and arms an asynchronous accept. Each accept callback adds the client, raises
 * ClientConnected, re-arms the accept, then hands the client to NetCommon.ClientBeginRead with
 * this class's handlers. Those handlers run on I/O threads and use the SynchronizationContext
 * captured at construction to raise events on the creating thread. Data from clients not in the
 * collection is dropped, and each removal happens once, so a client yields at most one disconnect
 * event.
 */
namespace GALRARIX.NetworkConnection
{
    /// <summary>
    /// Provides client/server functionality over a TCP/IP network
    /// with support for multiple clients.
    ///
    /// Messages are encoded and transmitted as text over the TCP/IP
    /// connection.
    ///
    /// This server listens for incoming communications from a client
    /// program.
    /// </summary>
    /// <remarks>
    /// System.Net.Sockets Reference:
    /// http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemnetsockets.asp
    /// </remarks>
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal class NetServer
    {
        // Represents a TCP/IP chat server that is able to handle
        // multiple clients

        // Networking objects
        private System.Net.Sockets.TcpListener m_oServer;
        /// <summary>
        /// 1-based VB Collection of connected TcpClient objects; every add, remove, search and copy
        /// locks it because accept and read callbacks touch it from thread-pool threads.
        /// </summary>
        private Microsoft.VisualBasic.Collection m_oClients = new Microsoft.VisualBasic.Collection();
        /// <summary>
        /// Captured from the constructing thread; Send on it runs the event raisers there and
        /// blocks the I/O thread until the handlers return.
        /// </summary>
        private System.Threading.SynchronizationContext m_oSyncContext;

        // Misc objects
        private bool m_Running = false;
        /// <summary>
        /// Set by Start to the listener's bound address and reset to null by StopServer.
        /// </summary>
        private System.Net.IPEndPoint m_oLocalEndpoint = null;
        /// <summary>
        /// Encodes outgoing strings in SendData and builds the reader that decodes incoming text.
        /// </summary>
        private System.Text.Encoding m_oDataEncoding;

        #region " Events "

        public event RunningChangedEventHandler RunningChanged;

        public event ClientConnectedEventHandler ClientConnected;

        /// <summary>
        /// Invoked through the sync context with the client boxed as object; a handler that
        /// reassigns its ref parameter changes only this local copy, not the tracked client.
        /// </summary>
        private void OnClientConnected(TcpClient NewClient)
        {
            ClientConnectedEventHandler ClientConnectedEvent = this.ClientConnected;
            if (ClientConnectedEvent != null)
            {
                ClientConnectedEvent(ref NewClient);
            }
        }

        public event ClientDisonnectedEventHandler ClientDisonnected;

        private void OnClientDisconnected(TcpClient OldClient)
        {
            ClientDisonnectedEventHandler ClientDisonnectedEvent = this.ClientDisonnected;
            if (ClientDisonnectedEvent != null)
            {
                ClientDisonnectedEvent(ref OldClient);
            }
        }

        public event DataReceivedEventHandler DataReceived;

        /// <summary>
        /// Info is a DataReceivedInfo because the sync context's callback receives a single object.
        /// </summary>
        private void OnDataReceived(object Info)
        {
            // This Sub re-raises the DataReceived event, and is called by Send
            // to ensure that the event is raised in the main thread.

            DataReceivedInfo ReceivedInfo = (DataReceivedInfo)Info;
            DataReceivedEventHandler DataReceivedEvent = this.DataReceived;
            if (DataReceivedEvent != null)
            {
                DataReceivedEvent(ref ReceivedInfo.Client, ReceivedInfo.Message);
            }
        }

        public event DataReceivedBytesEventHandler DataReceivedBytes;

        private void OnDataReceivedBytes(object Info)
        {
            // This Sub re-raises the DataReceivedBytesEvent, and is called by Send
            // to ensure that the event is raised in the main thread.

            var ReceivedInfo = (DataReceivedBytesInfo)Info;
            DataReceivedBytesEventHandler DataReceivedBytesEvent = this.DataReceivedBytes;
            if (DataReceivedBytesEvent != null)
            {
                DataReceivedBytesEvent(ref ReceivedInfo.Client, ReceivedInfo.Bytes);
            }
        }
        #endregion

        /// <summary>
        /// Defaults to ASCII, so characters outside the 7-bit range become '?' when strings are
        /// encoded.
        /// </summary>
        public NetServer() : this(System.Text.Encoding.ASCII)
        {
        }

        public NetServer(System.Text.Encoding DataEncoding)
        {
            // The constructor must run on the thread that should receive events, such as a Windows
            // Forms UI thread, because every marshalled event goes back to this context.
            m_oSyncContext = SynchronizationContext.Current;
            m_oDataEncoding = DataEncoding;
        }

        public System.Text.Encoding DataEncoding
        {
            get { return (m_oDataEncoding); }
        }

        public bool Running
        {
            get { return (m_Running); }
        }

        public System.Net.IPEndPoint LocalEndpoint
        {
            // NOTE: This is NOTHING if the server is not running
            get { return (m_oLocalEndpoint); }
        }

        #region " Public Methods "

        /// <summary>
        /// Returns the endpoint actually bound, or null when the listener cannot start (for example
        /// when the port is already in use); the ref argument is only read. Passing port 0 lets the
        /// OS pick a free port, which the returned endpoint then carries.
        /// </summary>
        public System.Net.IPEndPoint Start(ref System.Net.IPEndPoint EndPoint)
        {
            // Start the server listening for clients
            this.m_oServer = new System.Net.Sockets.TcpListener(EndPoint);
            try
            {
                this.m_oServer.Start();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // On failure Running stays false and no accept is armed, though m_oServer now
                // holds the unstarted listener.
                return (null);
            }

            this.m_oLocalEndpoint = (System.Net.IPEndPoint)this.m_oServer.LocalEndpoint;
            // Running is set and RunningChanged is raised on the caller's thread before the first
            // accept is armed.
            SetRunningFlag(true);
            // Add a callback to listen for connecting clients (asynchronously)
            DoBeginAcceptClient();
            // Return the IP and port that we are listening on
            return (this.m_oLocalEndpoint);
        }

        /// <summary>
        /// Clears state first, then stops the listener so that pending and later accept callbacks
        /// fail or are discarded, then disconnects every tracked client.
        /// </summary>
        public void StopServer()
        {
            // These are used to clear the clients
            var oClients = new List<System.Net.Sockets.TcpClient>();

            // Resets the object to its default state
            this.m_oLocalEndpoint = null;
            // RunningChanged fires here even if the server was never started.
            SetRunningFlag(false);

            if (m_oServer != null)
            {
                try
                {
                    // Stops listening for incoming connection requests
                    this.m_oServer.Stop();
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                }
            }

            // Clear the clients
            lock (m_oClients)
            {
                // Clients are copied out and the collection is cleared under the lock, so the
                // events and disconnects below run without holding it. A later read-side
                // disconnect or DisconnectClient call for these clients finds nothing and raises
                // no second event.
                foreach (TcpClient oClient in m_oClients)
                    oClients.Add(oClient);
                m_oClients.Clear();
            }

            foreach (TcpClient oListedClient in oClients)
            {
                TcpClient oClient = oListedClient;
                ClientDisonnectedEventHandler ClientDisonnectedEvent = this.ClientDisonnected;
                if (ClientDisonnectedEvent != null)
                {
                    // Raised directly on the caller's thread, not through the sync context, and
                    // before NetCommon.ClientDisconnect is called on the client.
                    ClientDisonnectedEvent(ref oClient);
                }
                NetCommon.ClientDisconnect(ref oClient);
            }
        }

        public TcpClient[] Clients
        {
            get
            {
                // Returns an array of the connected clients
                lock (this.m_oClients)
                {
                    // Count - 1 + 1 is just Count. Because the collection is 1-based, element i+1
                    // lands at array index i: with three clients, m_oClients[1..3] fill
                    // oReturnArray[0..2]. The array is a snapshot and does not follow later
                    // connects or disconnects.
                    var oReturnArray = new TcpClient[this.m_oClients.Count - 1+1];
                    int i = 0;
                    var iLast = this.m_oClients.Count - 1;
                    for (i = 0; i <= iLast; i++)
                        oReturnArray[i] = (TcpClient)this.m_oClients[(i + 1)];
                    return oReturnArray;
                }
            }
        }
        #endregion

        #region " Private Members "
        /// <summary>
        /// Raises RunningChanged synchronously on whatever thread calls it, not through the sync
        /// context.
        /// </summary>
        private void SetRunningFlag(bool NewRunning)
        {
            // Sets the running flag and fires the event
            this.m_Running = NewRunning;
            RunningChangedEventHandler RunningChangedEvent = this.RunningChanged;
            if (RunningChangedEvent != null)
            {
                RunningChangedEvent(this, NewRunning);
            }
        }

        public void SendData(ref TcpClient Client, ref string Message)
        {
            // Sends data to the specified client
            NetCommon.ClientDisconnectedDelegate DisconnectedHandler = ClientDisconnectedHandler;
            // Shares ClientDisconnectedHandler with the read path, so any disconnect NetCommon
            // reports through that delegate goes through RemoveClient and is announced at most
            // once.
            NetCommon.ClientSendData(ref Client, ref Message, this.m_oDataEncoding, ref DisconnectedHandler);
        }

        public void SendDataBytes(ref TcpClient Client, ref byte[] Bytes)
        {
            // Sends data to the specified client
            NetCommon.ClientDisconnectedDelegate DisconnectedHandler = ClientDisconnectedHandler;
            // No encoding is passed, so the bytes are handed over exactly as given.
            NetCommon.ClientSendDataBytes(ref Client, ref Bytes, ref DisconnectedHandler);
        }

        public void DisconnectClient(ref TcpClient Client)
        {
            // Disconnects the specified client
            if (!this.RemoveClient(ref Client))
            {
                // We don't have it.
                return;
            }

            ClientDisonnectedEventHandler ClientDisonnectedEvent = this.ClientDisonnected;
            if (ClientDisonnectedEvent != null)
            {
                // Raised on the caller's thread, before the client is handed to
                // NetCommon.ClientDisconnect.
                ClientDisonnectedEvent(ref Client);
            }
            NetCommon.ClientDisconnect(ref Client);
        }

        /// <summary>
        /// Exceptions are swallowed so that once the listener is stopped or disposed, the accept
        /// chain simply ends instead of throwing.
        /// </summary>
        private void DoBeginAcceptClient()
        {
            // Starts waiting for a new client to connect (asynchronously)
            try
            {
                // The listener is passed as state so the callback can tell which listener it came
                // from.
                this.m_oServer.BeginAcceptTcpClient(AcceptClientCallback, this.m_oServer);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Stopped listening for incoming connection requests -- fine
            }
            catch (System.ObjectDisposedException ex)
            {
                // TcpListenter closed (Don't care)
            }
        }

        private void AcceptClientCallback(System.IAsyncResult AsyncResult)
        {
            // Callback for when a client connects

            // Ended waiting for an incoming connection
            TcpClient NewClient;
            // A fresh buffer for each connection. It goes to ClientBeginRead along with a reader
            // over it in the configured encoding, so clients never share one.
            var sbuf = new MemoryStream();

            System.Net.Sockets.TcpListener Server = (System.Net.Sockets.TcpListener)AsyncResult.AsyncState;

            try
            {
                NewClient = Server.EndAcceptTcpClient((AsyncResult));
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Stopped listening for incoming connection requests -- fine
                return;
            }
            catch (System.ObjectDisposedException ex)
            {
                // TcpListenter closed (Don't care)
                return;
            }

            // Only callbacks from the current listener go on. A callback from a listener that a
            // later Start has replaced has its client closed and dropped.
            if (Server != this.m_oServer)
            {
                // The user has called StopServer. Because a connection is
                // in the queue, ending the Pending list then generated this event, but
                // we should NOT process it because we have called StopServer
                NetCommon.ClientDisconnect(ref NewClient);
                return;
            }

            // Add the new client to our list of clients and start watching for data
            AddClient(ref NewClient);
            // The client is added before ClientConnected is raised and before reading starts, so
            // ContainsClient accepts its first data. Send blocks this thread until the connect
            // handlers finish.
            m_oSyncContext.Send(data => OnClientConnected((TcpClient)data), NewClient);

            // Immediately add another callback to watch for new clients
            DoBeginAcceptClient();

            // Begin reading data from the client (asynchronously)
            NetCommon.ClientDisconnectedDelegate DisconnectedHandler = ClientDisconnectedHandler;
            NetCommon.ClientDataReceivedDelegate DataReceivedHandler = ClientDataReceivedHandler;
            // Reading begins only after the accept is re-armed, so the next client can connect
            // meanwhile. NetCommon reports text, bytes and disconnects back through the three
            // handlers below.
            NetCommon.ClientBeginRead(ref NewClient, sbuf, NetCommon.GetStreamReaderForEncoding(sbuf, this.m_oDataEncoding), ref DisconnectedHandler, ref DataReceivedHandler, ClientDataReceivedBytesHandler);
        }

        /// <summary>
        /// Runs on an I/O thread. It drops messages from clients already removed by
        /// DisconnectClient, StopServer or an earlier disconnect. It bundles client and message
        /// into one object because the sync context passes a single state value.
        /// </summary>
        private void ClientDataReceivedHandler(ref TcpClient Client, ref string Message)
        {
            // Handles the DataReceived event from the Client object. WE
            // are simply passing this on up to our parent, but we add the Client parameter

            // Make sure the client is still valid
            if (!ContainsClient(ref Client))
            {
                return;
            }

            // Raise the event in the main thread
            m_oSyncContext.Send(OnDataReceived, new DataReceivedInfo(ref Client, ref Message));
        }

        /// <summary>
        /// Uses the same membership filter and marshalling as the text handler, but for raw bytes.
        /// </summary>
        private void ClientDataReceivedBytesHandler(ref TcpClient Client, ref byte[] Bytes)
        {
            // Handles the DataReceived event from the Client object. WE
            // are simply passing this on up to our parent, but we add the Client parameter

            // Make sure the client is still valid
            if (!ContainsClient(ref Client))
            {
                return;
            }

            // Raise the event in the main thread
            m_oSyncContext.Send(OnDataReceivedBytes,
                new DataReceivedBytesInfo(ref Client, ref Bytes));
        }

        /// <summary>
        /// A false result from RemoveClient means another path already removed the client and
        /// raised its event, so the event is not raised twice.
        /// </summary>
        private void ClientDisconnectedHandler(ref TcpClient Client)
        {
            // Handles the Disconnected event from the Client object. WE
            // are simply passing this on up to our parent, but we add the Client parameter

            if (!this.RemoveClient(ref Client))
            {
                // We don't have it
                return;
            }

            // Raise the event in the main thread
            m_oSyncContext.Send(data => OnClientDisconnected((TcpClient)data), Client);
        }

        /// <summary>
        /// Called only from the accept callback, and duplicates are not checked.
        /// </summary>
        private void AddClient(ref TcpClient NewClient)
        {
            // Adds a client to the internal collection

            // Because the collection can be iterated elsewhere (and asynchronously),
            // we have to lock it so that it can not can modified while an iteration
            // is occurring elsewhere. We don't need to lock for iteration because they are
            // all read-operations.
            lock (m_oClients)
            {
                // Add the new client
                // NOTE: There is no need to SetupClient() because we add the callbacks
                // with ClientBeginRead()
                m_oClients.Add(NewClient);
            }
        }

        /// <summary>
        /// Compares by reference (==) over the 1-based indexes 1..Count and removes the first match
        /// by index, stopping at once because removal shifts later items. Callers use the returned
        /// flag to decide whether to raise ClientDisonnected.
        /// </summary>
        private bool RemoveClient(ref TcpClient OldClient)
        {
            // Removes a client from the internal collection

            // Because the collection can be iterated elsewhere (and asynchronously),
            // we have to lock it so that it can not can modified while an iteration
            // is occurring elsewhere. We don't need to lock for iteration because they are
            // all read-operations.
            bool RemoveClient = false;
            lock (m_oClients)
            {
                int iCount = m_oClients.Count;
                for (int i = 1; i <= iCount; i++)
                {
                    if (m_oClients[i] == OldClient)
                    {
                        m_oClients.Remove(i);
                        RemoveClient = true;
                        break;
                    }
                }
            }

            return RemoveClient;
        }

        /// <summary>
        /// Uses the same 1-based reference scan as RemoveClient, without changing the collection.
        /// </summary>
        private bool ContainsClient(ref TcpClient TheClient)
        {
            // Returns true if the specified client exists in our internal collection

            // Because the collection can be iterated elsewhere (and asynchronously),
            // we have to lock it so that it can not can modified while an iteration
            // is occurring elsewhere. We don't need to lock for iteration because they are
            // all read-operations.
            lock (this.m_oClients)
            {
                int iCount = m_oClients.Count;
                for (int i = 1; i <= iCount; i++)
                {
                    if (m_oClients[i] == TheClient)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Carries a client and its message through SynchronizationContext.Send, whose callback
        /// takes one object.
        /// </summary>
        private class DataReceivedInfo
        {
            public System.Net.Sockets.TcpClient Client;
            public string Message;

            public DataReceivedInfo(ref System.Net.Sockets.TcpClient Client, ref string Message)
            {
                this.Client = Client;
                this.Message = Message;
            }
        }

        /// <summary>
        /// Byte counterpart of DataReceivedInfo, marshalled the same way.
        /// </summary>
        private class DataReceivedBytesInfo
        {
            public System.Net.Sockets.TcpClient Client;
            public byte[] Bytes;

            public DataReceivedBytesInfo(ref System.Net.Sockets.TcpClient Client, ref byte[] Bytes)
            {
                this.Client = Client;
                this.Bytes = Bytes;
            }
        }

        public delegate void RunningChangedEventHandler(object sender, bool NewRunning);
        /// <summary>
        /// Handlers receive the client by ref, but the server always passes local copies or fields
        /// of the info objects, so reassigning the parameter never changes the tracked client.
        /// </summary>
        public delegate void ClientConnectedEventHandler(ref System.Net.Sockets.TcpClient NewClient);
        public delegate void ClientDisonnectedEventHandler(ref System.Net.Sockets.TcpClient OldClient);
        public delegate void DataReceivedEventHandler(ref System.Net.Sockets.TcpClient Client, string Message);
        public delegate void DataReceivedBytesEventHandler(ref System.Net.Sockets.TcpClient Client, byte[] Bytes);
        #endregion
    }
}
