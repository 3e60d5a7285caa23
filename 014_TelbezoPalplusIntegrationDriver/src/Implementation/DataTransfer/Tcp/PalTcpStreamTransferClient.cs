/*
 * Sends bytes over TCP for PalStreamTransferClient, which calls Connect until it succeeds, Write
 * for each chunk and Disconnect at the end. Connect makes a new TcpClient and network stream each
 * time, and Close drops the client so IsConnected and Name report no connection. Write is
 * asynchronous with a timeout and keeps one unfinished write across calls.
 */
using System;
using System.Net.Sockets;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp
{
    class PalTcpStreamTransferClient : IPalDataTransferStreamClient
    {
        private readonly string _hostname;
        private readonly int _port;
        private TcpClient _client;
        private IAsyncResult _currentWriteOperation;
        private NetworkStream _networkStream;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public PalTcpStreamTransferClient(string hostname, int port)
        {
            _hostname = hostname;
            _port = port;
            _client = new TcpClient();
         }

        public void Dispose()
        {
            _client?.Client?.Dispose();
        }

        /// <summary>
        /// Read from the live socket, so it changes with each connection and is null after Close;
        /// PalStreamTransferClient copies it only once, at its construction.
        /// </summary>
        public string Name => _client?.Client?.RemoteEndPoint?.ToString();

        public bool IsConnected
        {
            get
            {
                try
                {
                    if (_client != null && _client.Client != null && _client.Client.Connected)
                    {
                        // Polling with zero wait is true when data is waiting or the peer has
                        // closed. A peek that receives 0 bytes means the peer shut down, while any
                        // data means the link is still up. Any exception also counts as
                        // disconnected.
                        if (_client.Client.Poll(0, SelectMode.SelectRead))
                        {
                            byte[] buff = new byte[1];
                            if (_client.Client.Receive(buff, SocketFlags.Peek) == 0)
                            {   
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }

                        return true;
                    }

                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void Disconnect()
        {
            Close();
        }

        public void WriteByte(byte value)
        {
            // Needs a prior successful Connect, since the network stream is only set there.
            _networkStream.WriteByte(value);
        }

        public bool Write(int timeout, byte[] buffer, int bytesToWrite)
        {
            try
            {
                // A write that timed out stays pending; the next call, which the sender makes with
                // the same bytes, waits for it instead of writing them again.
                if (_currentWriteOperation == null)
                    _currentWriteOperation = _networkStream.BeginWrite(buffer, 0, bytesToWrite, null, null);
                if (_currentWriteOperation.AsyncWaitHandle.WaitOne(timeout))
                {
                    var completedOperation = _currentWriteOperation;
                    _currentWriteOperation = null;
                    _networkStream.EndWrite(completedOperation);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool Connect(int timeout)
        {
            try
            {
                // The timeout argument is not passed on: this constructor resolves the host and
                // connects synchronously. Only SocketException turns into false; other exceptions
                // propagate.
                _client = new TcpClient(_hostname, _port);
                _networkStream = _client.GetStream();
                // Any pending write belonged to the previous stream.
                _currentWriteOperation = null;
            }
            catch(SocketException)
            {
                Logger.Info("Connecting to server reached time out.");
                return false;
            }
            return true;
        }

        public void Close()
        {
            _networkStream.Close();
            _client.Close();
            // Clearing the client makes IsConnected false and Name null until the next Connect.
            _client = null;
        }

        public void Flush()
        {
        }

    }
}
