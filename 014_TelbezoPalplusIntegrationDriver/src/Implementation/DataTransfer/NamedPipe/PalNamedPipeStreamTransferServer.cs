/*
 * Receives bytes over a local named pipe that accepts one writer at a time. Its user waits for a
 * connection, reads until the client leaves, then calls Disconnect to listen again. Waiting for a
 * connection and reading are both asynchronous with a timeout. An operation that times out is kept
 * and waited on again by the next call instead of being restarted. A lock guards only the
 * replacement and disposal of the pipe stream.
 */
using System;
using System.IO.Pipes;
using System.Security.AccessControl;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe
{
    internal class PalNamedPipeStreamTransferServer : IPalDataTransferStreamServer
    {
        private NamedPipeServerStream _server;

        private IAsyncResult _currentReadOperation;
        /// <summary>
        /// Pending connection wait, kept across timed-out calls of WaitForConnection and cleared
        /// once it completes or fails.
        /// </summary>
        private IAsyncResult _currentBeginWaitForConnection;
        private readonly object _lockObject = new object();

        internal PalNamedPipeStreamTransferServer(string pipeName)
        {
            Name = pipeName;

            // Pipe access rules exist on Windows only; elsewhere the pipe keeps the default access.
            PipeSecurity ps = null;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ps = new PipeSecurity();
                ps.AddAccessRule(new PipeAccessRule("Everyone", PipeAccessRights.ReadWrite, AccessControlType.Allow));
            }

            // Uses one server instance, byte mode, asynchronous I/O and 4096-byte in and out
            // buffers; Disconnect rebuilds the stream with the same settings.
            _server = new NamedPipeServerStream(
                pipeName,
                PipeDirection.In,
                1,
                PipeTransmissionMode.Byte,
                PipeOptions.Asynchronous, 1024*4, 1024*4, ps);
        }

        public void Dispose()
        {
            lock (_lockObject)
            {
                _server.Close();
                _server.Dispose();
                _server = null;
                GC.Collect();
            }
        }

        public bool WaitForConnection(int timeout)
        {
            try
            {
                if (_currentBeginWaitForConnection == null)
                    _currentBeginWaitForConnection = _server.BeginWaitForConnection(null, null);
                // Returns true only when a client has connected within the timeout. Exceptions
                // from starting or ending the wait give false and drop the pending wait, so the
                // next call starts a new one.
                if (_currentBeginWaitForConnection.AsyncWaitHandle.WaitOne(timeout))
                {
                    _server.EndWaitForConnection(_currentBeginWaitForConnection);
                    _currentBeginWaitForConnection = null;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _currentBeginWaitForConnection = null;
                return false;
            }
        }

        public string Name { get; }

        public bool IsConnected => _server != null && _server.IsConnected;

        public void Disconnect()
        {
            lock (_lockObject)
            {
                _server.Close();
                _server.Dispose();
                _server = null;
                GC.Collect();

                // Pipe access rules exist on Windows only; elsewhere the pipe keeps the default access.
                PipeSecurity ps = null;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    ps = new PipeSecurity();
                    ps.AddAccessRule(new PipeAccessRule("Everyone", PipeAccessRights.ReadWrite, AccessControlType.Allow));
                }

                _server = new NamedPipeServerStream(
                    Name,
                    PipeDirection.In,
                    1,
                    PipeTransmissionMode.Byte,
                    PipeOptions.Asynchronous, 1024*4, 1024*4, ps);
            }
        }

        public int Read(int timeout, byte[] buffer)
        {
            try
            {
                // The pending read fills the buffer passed when it began, so callers must pass the
                // same buffer on each retry. The result is the byte count from EndRead, or -1 for
                // a timeout or an error.
                if (_currentReadOperation == null)
                    _currentReadOperation = _server.BeginRead(buffer, 0, buffer.Length, null, null);

                if (_currentReadOperation.AsyncWaitHandle.WaitOne(timeout))
                {
                    var bytesRead = _server.EndRead(_currentReadOperation);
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
    }
}
