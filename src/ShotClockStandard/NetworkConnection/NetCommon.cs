/*
 * Shared TCP helpers that run a connection's send path and its read loop and report results
 * through the three delegates at the bottom. Sends write synchronously and turn any stream failure
 * into a call of the disconnect delegate. Reading is a chain: ClientBeginRead starts BeginRead
 * with a ClientReadCallbackInfo holding the buffer, the shared MemoryStream and reader and the
 * delegates. ClientReadCallback then drains what has arrived, hands it on as a string or as bytes,
 * empties the stream and calls ClientBeginRead again. The chain ends when a read returns zero
 * bytes or throws, after the disconnect delegate is called.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Diagnostics;


namespace GALRARIX.NetworkConnection
{
    // This class contains tools for handling a connection on either the client OR the server.
    // The server still needs to have a way to accept TcpClient objects
    // This class (as well as the client/server classes), all assume that they are NOT in the UI thread
    // They also assume that we don't want to clean up our own objects

    // Here in a few functions we're going to have code classes access variables that most
    // people would consider private. Don't do this, we do this so we don't have to duplicate code
    // if you want to access everything here, use the Client and Server classes

    static class NetCommon
    {
        // Sends data to the computer represented by the Client
        // Disconnects if an error occurs
        public static void ClientSendData(ref TcpClient Client, ref string Message, Encoding DataEncoding, ref ClientDisconnectedDelegate DisconnectedDelegate)
        {
            // A null encoding means the connection works in bytes only, so text sends are refused
            // with an exception instead of reaching the socket.
            if (DataEncoding == null)
                throw new Exception("Cannot send data when not using a DataEncoding.");
            byte[] Bytes = DataEncoding.GetBytes(Message);
            ClientSendDataBytes(ref Client, ref Bytes, ref DisconnectedDelegate);
        }

        // Sends data to the computer represented by the Client
        // Disconnects if an error occurs
        public static void ClientSendDataBytes(ref TcpClient Client, ref byte[] Bytes, ref ClientDisconnectedDelegate DisconnectedDelegate)
        {
            // Get the network stream
            NetworkStream stream;
            try
            {
                // GetStream throws InvalidOperationException when the client is not connected;
                // this is reported as a disconnect instead of reaching the caller.
                stream=Client.GetStream();
            }
            catch (InvalidOperationException ex)
            {
                DisconnectedDelegate(ref Client);
                return;
            }

            // Send it away!
            try
            {
                // Blocks until the whole array is handed to the socket. No length or delimiter is
                // added, so any message boundaries the receiver needs must be inside the data
                // itself.
                stream.Write(Bytes, 0, Bytes.Length);
            }
            catch (IOException ex)
            {
                // Disconnect the client
                DisconnectedDelegate(ref Client);
            }
            catch (ObjectDisposedException ex)
            {
                // This happens if the connection has been closed
                DisconnectedDelegate(ref Client);
            }
        }

        // This class contains information for the client send data callback
        private class ClientSendDataInfo
        {
            // Our client
            public TcpClient Client;

            // How to disconnect the client
            public ClientDisconnectedDelegate DisconnectedDelegate;

            // Constructor
            public ClientSendDataInfo(ref TcpClient Client, ref ClientDisconnectedDelegate DisconnectedDelegate)
            {
                this.Client = Client;
                this.DisconnectedDelegate = DisconnectedDelegate;
            }
        }

        // Called when a client has finished sending data
        private static void ClientSendDataCallback(IAsyncResult AsyncResult)
        {
            // Get our info
            ClientSendDataInfo ClientSendInfo = (ClientSendDataInfo)AsyncResult.AsyncState;
            TcpClient asyncClient = ClientSendInfo.Client;

            // Make sure the write didn't fail
            try
            {
                NetworkStream asyncStream = asyncClient.GetStream();
                // The async state must be a ClientSendDataInfo; a failed EndWrite ends the
                // connection through the stored delegate.
                asyncStream.EndWrite(AsyncResult);
            }
            catch (IOException ex)
            {
                // Disconnect the client
                ClientSendInfo.DisconnectedDelegate(ref asyncClient);
            }
            catch (InvalidOperationException ex)
            {
                // Disconnect the client
                ClientSendInfo.DisconnectedDelegate(ref asyncClient);
            }
        }

        // Begins reading data to the client
        public static void ClientBeginRead(ref TcpClient Client, MemoryStream ByteStream, StreamReader StreamReader, ref ClientDisconnectedDelegate DisconnectedDelegate, ref ClientDataReceivedDelegate DataReceivedDelegate, ClientDataReceivedBytesDelegate DataReceivedBytesDelegate)
        {
            // A fresh 1024-byte buffer for each read; it is kept in the callback info so the
            // callback copies from the same array BeginRead filled.
            byte[] Buffer = new byte[1024];

            // Get the object
            NetworkStream Stream;
            try
            {
                Stream = Client.GetStream();
            }
            catch(InvalidOperationException ex)
            {
                DisconnectedDelegate(ref Client);
                return;
            }
                
            // Begin reading bytes from the stream
            try
            {
                // Only one read is outstanding per connection, because the next one starts from
                // ClientReadCallback after the current batch is delivered; callbacks for one
                // client therefore never overlap.
                Stream.BeginRead(Buffer, 0, Buffer.Length, ClientReadCallback, new ClientReadCallbackInfo(ref Client, Buffer, ByteStream, StreamReader, DisconnectedDelegate, DataReceivedDelegate, DataReceivedBytesDelegate));
            }
            catch (IOException ex)
            {
                // Disconnect the client
                DisconnectedDelegate(ref Client);
            }
            catch (ObjectDisposedException ex)
            {
                // This happens if the connection has been closed
                DisconnectedDelegate(ref Client);
            }
        }

        // This class contains information for the client read callback
        private class ClientReadCallbackInfo
        {
            // Our client
            public TcpClient Client;

            // Our buffer
            public byte[] Buffer;

            // Our universal byte stream
            public MemoryStream ByteStream;

            // Our stream reader
            public StreamReader StreamReader;

            // How to disconnect the client
            public ClientDisconnectedDelegate DisconnectedDelegate;

            // How to process our data
            public ClientDataReceivedDelegate DataReceivedDelegate;

            // How to process our byte data
            public ClientDataReceivedBytesDelegate DataReceivedBytesDelegate;

            // Constructor
            public ClientReadCallbackInfo(ref TcpClient Client, byte[] Buffer, MemoryStream ByteStream, StreamReader StreamReader, ClientDisconnectedDelegate DisconnectedDelegate, ClientDataReceivedDelegate DataReceivedDelegate, ClientDataReceivedBytesDelegate DataReceivedBytesDelegate)
            {
                this.Client = Client;
                this.Buffer = Buffer;
                this.ByteStream = ByteStream;
                this.StreamReader = StreamReader;
                this.DisconnectedDelegate = DisconnectedDelegate;
                this.DataReceivedDelegate = DataReceivedDelegate;
                this.DataReceivedBytesDelegate = DataReceivedBytesDelegate;
            }
        }

        // Called when a client has more bytes
        private static void ClientReadCallback(IAsyncResult AsyncResult)
        {
            // Get our info
            ClientReadCallbackInfo ClientReadInfo = (ClientReadCallbackInfo)AsyncResult.AsyncState;

            // Finish reading, we don't care about seatbelts
            int BytesReadWithoutSeatbelts;
            NetworkStream AsyncStream;
            try
            {
                AsyncStream = ClientReadInfo.Client.GetStream();
                // EndRead returns how many bytes landed in Buffer. IOException means the
                // connection broke, and InvalidOperationException comes from GetStream on a closed
                // client. Both end the loop without starting another read.
                BytesReadWithoutSeatbelts = AsyncStream.EndRead(AsyncResult);
            }
            catch (IOException ex)
            {
                // We lost the connection!
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                return;
            }
            catch (InvalidOperationException ex)
            {
                // We lost the connection or we're just closed!
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                return;
            }

            // If BytesRead = 0 the connection was terminated
            if (BytesReadWithoutSeatbelts == 0)
            {
                // Disconnect the client
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                // Returning without starting another read ends the loop; a zero-byte read marks a
                // close by the peer.
                return;
            }

            // Write the bytes into the byte stream
            try
            {
                // Appends to the stream, which is empty at this point because the previous pass
                // cleared it with SetLength(0).
                ClientReadInfo.ByteStream.Write(ClientReadInfo.Buffer, 0, BytesReadWithoutSeatbelts);
            }
            catch (IOException ex)
            {
                // Disconnect the client
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                return;
            }

            // Read any left over data
            try
            {
                // Drains whatever the socket already holds, so one event carries everything that
                // has arrived. For example, with 1500 bytes waiting, EndRead may give 1024 and
                // this loop 476, delivered as one 1500-byte batch; how sends are split or merged
                // into events depends on timing.
                while (AsyncStream.DataAvailable)
                {
                    BytesReadWithoutSeatbelts = AsyncStream.Read(ClientReadInfo.Buffer, 0, ClientReadInfo.Buffer.Length);
                    ClientReadInfo.ByteStream.Write(ClientReadInfo.Buffer, 0, BytesReadWithoutSeatbelts);
                }

                // Reset the system
                ClientReadInfo.ByteStream.Position = 0;
            }
            catch (IOException ex)
            {
                // Disconnect the client
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                return;
            }
            catch (ObjectDisposedException ex)
            {
                // Disconnect the client
                // This happens if the connection has been closed
                ClientReadInfo.DisconnectedDelegate(ref ClientReadInfo.Client);
                return;
            }
           

            // Process data
            if (ClientReadInfo.StreamReader == null)
            {
                // With no reader, the batch goes out as raw bytes; ToArray copies the whole stream
                // content regardless of Position.
                Byte[] Bytes = ClientReadInfo.ByteStream.ToArray();
                ClientReadInfo.DataReceivedBytesDelegate(ref ClientReadInfo.Client, ref Bytes);
            }
            else
            {
                // Position was reset to 0 above, so ReadToEnd decodes the batch from its start.
                // The same reader serves every batch because each ReadToEnd reads the underlying
                // stream again.
                string Message = ClientReadInfo.StreamReader.ReadToEnd();
                ClientReadInfo.DataReceivedDelegate(ref ClientReadInfo.Client, ref Message);
            }
            // Emptying the stream after delivery keeps batches separate. It runs only after the
            // delegate returns, which with NetClient's synchronous Send means after the event
            // handler has finished.
            ClientReadInfo.ByteStream.SetLength(0);

            // Keep reading information
            ClientBeginRead(ref ClientReadInfo.Client, ClientReadInfo.ByteStream, ClientReadInfo.StreamReader, ref ClientReadInfo.DisconnectedDelegate, ref ClientReadInfo.DataReceivedDelegate, ClientReadInfo.DataReceivedBytesDelegate);
        }

        // This gets a stream reader from thread encoding
        public static StreamReader GetStreamReaderForEncoding(Stream Stream, System.Text.Encoding Encoding)
        {
            if (Encoding == null)
                return null;
            // detectEncodingFromByteOrderMarks is false, so the given encoding is always used,
            // whatever bytes a batch starts with.
            return new StreamReader(Stream, Encoding, false);
        }

        // Cleans up closing of a client
        public static void ClientDisconnect(ref TcpClient Client)
        {
            // Don't know why, but if we have a NetworkStream open, closing the TcpClient doesn't close it fast enough
            try
            {
                // The stream is closed before the client. GetStream throws
                // InvalidOperationException on an unconnected client; ignoring it lets Close below
                // still run.
                Client.GetStream().Close();
            }
            catch (InvalidOperationException ex)
            {
            }

            try
            {
                Client.Close();
            }
            catch (InvalidOperationException ex)
            {
            }
        }

        // The delegates
        public delegate void ClientDataReceivedBytesDelegate(ref TcpClient Client, ref byte[] Bytes);
        public delegate void ClientDataReceivedDelegate(ref TcpClient Client, ref string Message);
        /// <summary>
        /// Each delegate takes the TcpClient by ref so the receiver can compare it with its current
        /// client. All three run on the thread that performed the send or completed the read.
        /// </summary>
        public delegate void ClientDisconnectedDelegate(ref TcpClient Client);
    }
}
