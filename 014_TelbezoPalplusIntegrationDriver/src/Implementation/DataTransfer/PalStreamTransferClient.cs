/*
 * Queues streams and sends each one to a server through a byte transport on one background task.
 * The task connects, sends until the connection drops, then connects again, repeating until
 * CloseConnection clears the running flag. Every message is framed: bytes equal to the escape or
 * end marker get an escape byte in front, and one end byte closes the message. A message leaves
 * the queue and raises DataSent only after its last chunk is written; if the connection drops
 * first, it stays at the head and is sent again from its start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{
    public class PalStreamTransferClient : IPalDataTransferClient<Stream>
    {
        /// <summary>
        /// Pause between queue checks while connected and idle, so a newly queued message may wait
        /// up to 3 seconds before sending starts.
        /// </summary>
        const int CHECKMESSAGESLEEPTIME = 3000;
        /// <summary>
        /// Timeout in milliseconds for each connect attempt and each write attempt; failed attempts
        /// are repeated, not reported.
        /// </summary>
        const int CONNECTIONTIMEOUT = 15000;
        const int WRITETIMEOUT = 3000;
        const int BUFFERSIZE = 1024;
        private readonly Queue<Stream> _messages = new Queue<Stream>();
        private readonly object _lockObject = new object();
        private readonly IPalDataTransferStreamClient _client;
        private readonly byte[] _buffer;
        /// <summary>
        /// Set by the background task and cleared by CloseConnection; the connect and send loop
        /// stops only when this is false.
        /// </summary>
        private bool _isRunning;

        public PalStreamTransferClient(IPalDataTransferStreamClient client) : this(client, BUFFERSIZE)
        {

        }

        internal PalStreamTransferClient(IPalDataTransferStreamClient client, int bufferSize)
        {
            _client = client;
            _buffer = new byte[bufferSize];
            Name = client.Name;
        }

        public void StartConnecting()
        {
            if (_client.IsConnected)
                return;
            Task.Factory.StartNew(() =>
            {
                _isRunning = true;
                while (_isRunning)
                {
                    ConnectingToServer();
                    SendingDataToServer();
                }
            }).ContinueWith(x =>
            {
                // A faulted task, such as one whose stream threw, reports Error. Otherwise the
                // reason is ServerClosed if the flag is still set and ClientClosed if
                // CloseConnection cleared it.
                EConnectionClosedReason reason = EConnectionClosedReason.ClientClosed;
                if (x.IsFaulted)
                    reason = EConnectionClosedReason.Error;
                else if (_isRunning)
                    reason = EConnectionClosedReason.ServerClosed;
                    
                CloseConnection();
                ConnectionClosed?.Invoke(this, new PalDataTransferEventArgs<EConnectionClosedReason>{ Data = reason});
            });
        }

        public event EventHandler<PalDataTransferEventArgs<EConnectionClosedReason>> ConnectionClosed;

        public event EventHandler<PalDataTransferEventArgs<Stream>> DataSent;

        public void CloseConnection()
        {
            _isRunning = false;
            if (_client.IsConnected)
                _client.Disconnect();
        }

        private void ConnectingToServer()
        {
            while (!IsConnected && _isRunning)
                _client.Connect(CONNECTIONTIMEOUT);

        }

        private void SendingDataToServer()
        {
            while (IsConnected)
            {
                bool isNotEmpty;
                lock (_lockObject)
                    isNotEmpty = _messages.Any();
                if (isNotEmpty)
                {
                    Stream stream;
                    lock (_lockObject)
                        stream = _messages.Peek();
                    // Each send starts from the beginning so a resent message is complete. The
                    // stream must support seeking, or this throws and faults the task.
                    stream.Position = 0;
                    byte? lastByte = null;
                    bool loop = true;
                    while (loop)
                    {
                        int i = 0;
                        for (; i < _buffer.Length; i++)
                        {
                            // Example with a 4-byte buffer and bytes A, B, C, End: A, B and C fill
                            // slots 0 to 2, the escape takes slot 3, and End is carried here as
                            // lastByte. The next chunk is then End, End: the escaped byte followed
                            // by the closing marker.
                            if (lastByte.HasValue)
                            {
                                _buffer[i] = (byte)lastByte;
                                lastByte = null;
                            }
                            else
                            {
                                int datum = stream.ReadByte();
                                if (datum == -1)
                                {
                                    // End of stream: append the closing marker and count it, since
                                    // break skips the for loop's own increment.
                                    _buffer[i] = DelimiterParameters.End;
                                    loop = false;
                                    i++;
                                    break;
                                }

                                var data = (byte)datum;
                                if (data == DelimiterParameters.Escape || data == DelimiterParameters.End)
                                {
                                    _buffer[i] = DelimiterParameters.Escape;
                                    if (++i >= _buffer.Length)
                                    {
                                        lastByte = data;
                                        break;
                                    }
                                }

                                _buffer[i] = data;
                            }
                        }

                        // Retries the same chunk while connected. The transport keeps a timed-out
                        // write pending, so a retry waits for it rather than sending the bytes
                        // twice.
                        bool written = _client.Write(WRITETIMEOUT, _buffer, i);
                        while (!written && IsConnected)
                            written = _client.Write(WRITETIMEOUT, _buffer, i);
                        // A lost connection ends this message's loop with the message still
                        // queued, and the outer loop returns to connecting.
                        if (!written)
                            loop = false;
                        else if (!loop)
                        {
                            lock (_lockObject)
                                _messages.Dequeue();
                            DataSent?.Invoke(this, new PalDataTransferEventArgs<Stream> {Data = stream});
                        }
                        Array.Clear(_buffer, 0, _buffer.Length);
                    }
                }
                else
                    Thread.Sleep(CHECKMESSAGESLEEPTIME);
            }
        }

        public string Name { get; }

        public bool IsConnected => _client != null && _client.IsConnected;

        public ConnectionStateType ConnectionState
        {
            get
            {
                if (IsConnected)
                    return ConnectionStateType.Connected;
                // Reports Connecting while the task runs without a connection, including between a
                // drop and the next successful Connect.
                return _isRunning ? ConnectionStateType.Connecting : ConnectionStateType.Disconnected;
            }
        }

        /// <summary>
        /// The stream is read later on the background task and reread from its start after a
        /// reconnect, so it should stay unchanged until DataSent reports it.
        /// </summary>
        public void TransferData(Stream data)
        {
            lock (_lockObject)
                _messages.Enqueue(data);
        }

        public void Dispose()
        {
            _client?.Dispose();
        }
    }
}
