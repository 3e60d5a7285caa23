/*
 * Runs a background loop that waits for a client on the wrapped stream server, then reads raw
 * bytes, removes escape bytes and splits the data into messages at each unescaped end delimiter.
 * Each complete message goes to the DataReceived handlers, or is copied into a queue when no
 * handler is attached; the queue is replayed when a handler is added. When the connection drops
 * while the loop is still running, the loop disconnects and calls StartListening again to wait for
 * the next client. CloseConnection stops that restart, and Dispose disposes the server and makes
 * later StartListening calls throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{
    internal class PalStreamTransferServer : IPalDataTransferServer<Stream>
    {
        private readonly IPalDataTransferStreamServer _server;

        /// <summary>
        /// Shared read buffer used by every Read call; its size comes from the constructor and
        /// defaults to BUFFERSIZE.
        /// </summary>
        private readonly byte[] _buffer;

        private const int READMESSAGETIMEOUT = 3000;

        private const int WAITINGFORCONNECTIONTIMEOUT = 5000;

        /// <summary>
        /// Set by the background task and cleared by CloseConnection or just before a restart;
        /// while set and not connected, ConnectionState reports Connecting.
        /// </summary>
        private bool _isRunning;

        private bool _isDisposed;

        private const int BUFFERSIZE = 1024;

        /// <summary>
        /// Backing delegate for DataReceived; while it is null, finished messages are copied into
        /// _receivedStreams instead of being raised.
        /// </summary>
        private EventHandler<PalDataTransferEventArgs<Stream>> _dataReceivedHandler;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public PalStreamTransferServer(IPalDataTransferStreamServer server) : this(server, BUFFERSIZE)
        {
            // Nothing else to do.
        }


        /// <summary>
        /// Collects the unescaped bytes of the message being received; after each message is
        /// dispatched it is disposed and replaced with a new stream.
        /// </summary>
        private MemoryStream _received = new MemoryStream();


        /// <summary>
        /// Copies of messages finished while no handler was attached, kept in arrival order until
        /// the add accessor replays and disposes them.
        /// </summary>
        private readonly List<Stream> _receivedStreams = new List<Stream>();
        private readonly object _lockObject = new object();
        internal PalStreamTransferServer(IPalDataTransferStreamServer server, int bufferSize)
        {
            _server = server;
            _buffer = new byte[bufferSize];
            Name = server.Name;
        }

        /// <summary>
        /// Throws once disposed and returns at once if the loop is already running. Everything else
        /// happens on a task, so this call returns before any client connects.
        /// </summary>
        public void StartListening()
        {
            if (_isDisposed)
            {
                throw new NotSupportedException("The server is disposed");
            }
            if (_isRunning)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                _isRunning = true;
                var connected = false;
                // Waiting in timed slices lets CloseConnection, which clears _isRunning, stop the
                // wait between attempts instead of blocking forever.
                while (_isRunning && !connected)
                {
                    connected = _server.WaitForConnection(WAITINGFORCONNECTIONTIMEOUT);
                    if (!_isRunning)
                    {
                        break;
                    }
                }//end while not connected do..
                // A partial message left by a dropped connection is discarded here.
                _received.SetLength(0);
                _received.Position = 0;
                // True when the previous byte was the escape byte, so the current byte is stored
                // literally even if it is the escape or end byte.
                var valueBeginning = false;

                Array.Clear(_buffer, 0, _buffer.Length);

                // A Read that returns zero or less stores nothing, and the loop checks IsConnected
                // again.
                while (_server.IsConnected)
                {
                    var read = _server.Read(READMESSAGETIMEOUT, _buffer);
                    if (read > 0)
                    {
                        for (var i = 0; i < read; i++)
                        {
                            var c = _buffer[i];
                            // Example: the bytes A, Escape, End, B, End produce one three-byte
                            // message A, End, B. The escape byte is dropped, the escaped End is
                            // stored, and only the final unescaped End completes the message. A
                            // doubled escape byte stores a single escape byte.
                            if (valueBeginning)
                            {
                                _received.WriteByte(c);
                                valueBeginning = false;
                            }
                            else
                            {
                                valueBeginning = c == DelimiterParameters.Escape;
                                // An unescaped end byte finishes the message; an end byte that
                                // arrives with nothing collected, such as two end bytes in a row,
                                // raises nothing.
                                if ((c == DelimiterParameters.End) && (!valueBeginning))
                                {
                                    if (_received.Length > 0)
                                    {
                                        // Rewound so both the copy and the handler read the
                                        // message from its first byte.
                                        _received.Position = 0;
                                        if (_dataReceivedHandler == null)
                                        {
                                            // A copy is queued because _received is disposed right
                                            // after this branch.
                                            MemoryStream copy = new MemoryStream();
                                            _received.CopyTo(copy);
                                            _receivedStreams.Add(copy);
                                        }
                                        else
                                        {
                                            // Handlers get the live stream, which is disposed as
                                            // soon as Invoke returns, so they must read it before
                                            // returning.
                                            _dataReceivedHandler?.Invoke(this, new PalDataTransferEventArgs<Stream>() { Data = _received });
                                        }
                                        _received.Dispose();
                                        _received = new MemoryStream();
                                    }
                                }
                                else if (!valueBeginning)
                                {
                                    _received.WriteByte(c);
                                }
                            }
                        }//end for
                        Array.Clear(_buffer, 0, _buffer.Length);
                    }
                }//end while connected

                // An InvalidOperationException from Disconnect is only logged, so the restart
                // check below still runs.
                try
                {
                    _server.Disconnect();
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Info($"Could not disconnect server: {ex.Message}");
                }
                // _isRunning still being set means the connection ended without CloseConnection.
                // The flag is cleared first so the recursive StartListening gets past its
                // already-running check and starts a fresh task.
                if (_isRunning)
                {
                    _isRunning = false;
                    StartListening();
                }
            });
        }


        public string Name { get; }

        public bool IsConnected => _server.IsConnected;

        public ConnectionStateType ConnectionState
        {
            get
            {
                if (IsConnected)
                {
                    return ConnectionStateType.Connected;
                }
                // When not connected, the state is Connecting while the loop is active and
                // Disconnected after CloseConnection.
                return _isRunning ? ConnectionStateType.Connecting : ConnectionStateType.Disconnected;
            }
        }

        public event EventHandler<PalDataTransferEventArgs<Stream>> DataReceived
        {
            // Adding a handler replays every queued message to the combined handler in arrival
            // order, disposes each one and empties the queue under _lockObject.
            add
            {
                lock (_lockObject)
                {
                    _dataReceivedHandler += value;
                    foreach (var stream in _receivedStreams)
                    {
                        stream.Position = 0;
                        _dataReceivedHandler(this, new PalDataTransferEventArgs<Stream>(){Data = stream});
                        stream.Dispose();
                    }
                    _receivedStreams.Clear();
                }
            }
            remove
            {
                if (_dataReceivedHandler != null)
                {
                    _dataReceivedHandler -= value;
                }
            }
        }
        /// <summary>
        /// Clearing _isRunning before disconnecting makes the loop exit without restarting; any
        /// exception from Disconnect is logged and swallowed.
        /// </summary>
        public void CloseConnection()
        {
            _isRunning = false;
            try
            {
                _server.Disconnect();
            }
            catch (Exception ex)
            {
                Logger.Info($"Could not disconnect server: {ex.Message}");
            }
        }
        /// <summary>
        /// Repeated calls do nothing; after the first call StartListening throws
        /// NotSupportedException.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            _server?.Dispose();
            _receivedStreams.Clear();
        }
    }
}
