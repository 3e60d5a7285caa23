/*
 * Receives bytes over TCP from one client at a time. The constructor starts listening on all
 * addresses, WaitForConnection accepts a client when one is pending, and Read pulls data with a
 * timeout. A timed-out read is kept for the next call. Name is the listener's local endpoint and
 * stays fixed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp
{
    public class PalTcpStreamTransferServer : IPalDataTransferStreamServer
    {
        private readonly TcpListener _listener;
        private TcpClient _server;
        private IAsyncResult _currentReadOperation;
        private NetworkStream _networkStream;

        public PalTcpStreamTransferServer(int port)
        {
            _listener = new TcpListener(IPAddress.Any, port);
            _listener.Start();
            Name = _listener.LocalEndpoint.ToString();
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Server.Close();
            _listener.Server.Dispose();
            if (_server != null)
            {
                _server.Client?.Dispose();
                _server.Client?.Close();
                _server.Client = null;
                _server.Close();
                _server = null;
            }
            GC.Collect();
        }

        public string Name { get; }

        public bool IsConnected
        {
            get
            {
                if (_server == null)
                    return false;
                try
                {
                    // Counts as connected when the socket is not readable, or is readable with
                    // bytes available; readable with nothing available means the peer closed.
                    // Exceptions count as disconnected.
                    return !_server.Client.Poll(1, SelectMode.SelectRead) || (_server.Client.Available != 0);
                }
                catch (Exception e)
                {
                    return false;
                }
            }
        }

        public void Disconnect()
        {
          _server.Close();
        }

        public bool WaitForConnection(int timeout)
        {
            // Poll takes microseconds, so the millisecond timeout is multiplied by 1000 and capped
            // at int.MaxValue; for example, 3000 ms becomes 3,000,000. A negative timeout becomes
            // -1, which waits without limit. A readable listening socket has a connection pending,
            // so the accept that follows does not block.
            if (!_listener.Server.Poll(timeout < 0 ? -1 : (int)Math.Min(timeout * 1000L, int.MaxValue), SelectMode.SelectRead))
                return false;
            _server = _listener.AcceptTcpClient();
            _networkStream = _server.GetStream();
            return true;
        }

        public int Read(int timeout, byte[] buffer)
        {
            try
            {
                if (_currentReadOperation == null)
                    _currentReadOperation =  _networkStream.BeginRead(buffer, 0, buffer.Length, null, null);
                if (_currentReadOperation.AsyncWaitHandle.WaitOne(timeout))
                {
                    var bytesRead = _networkStream.EndRead(_currentReadOperation);
                    _currentReadOperation = null;
                    return bytesRead;
                }
            }
            catch (Exception ex)
            {
                _currentReadOperation = null;
                return -1;
            }
            return -1;
        }

        public int ReadByte()
        {
            // Waits at most 100 ms. A timeout or any other failure gives -1, the same value
            // ReadByte returns at end of stream.
            _networkStream.ReadTimeout = 100;
            try
            {
             return _networkStream.ReadByte();   
            }catch{}
            return -1;
        }
    }
}
