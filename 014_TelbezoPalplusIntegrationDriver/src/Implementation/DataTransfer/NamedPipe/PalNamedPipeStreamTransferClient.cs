/*
 * Sends raw bytes one way over a local named pipe for PalStreamTransferClient, which calls Connect
 * until it succeeds, then Write for each chunk, then Disconnect. Writes are asynchronous with a
 * timeout, and one unfinished write is remembered across calls. Disconnect leaves the object ready
 * for another Connect by replacing the pipe stream.
 */
using System;
using System.IO;
using System.IO.Pipes;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe
{
    public class PalNamedPipeStreamTransferClient : IPalDataTransferStreamClient
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private NamedPipeClientStream _client;
        /// <summary>
        /// Write that was started but has not yet finished, or null when none is pending.
        /// Disconnect clears it because it belongs to the stream that gets replaced.
        /// </summary>
        private IAsyncResult _currentWriteOperation;

        public PalNamedPipeStreamTransferClient(string pipeName)
        {
            Name = pipeName;
            _client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out);
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        public string Name { get; }

        public bool IsConnected => _client.IsConnected;

        public void Disconnect()
        {
            // Waiting for the reader to drain the pipe exists on Windows only; elsewhere the
            // written bytes are flushed before the pipe is closed.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                _client.WaitForPipeDrain();
            else
                _client.Flush();
            _client.Close();
            _client.Dispose();
            // A closed and disposed pipe stream cannot connect again, so a new unconnected stream
            // with the same name is made for the next Connect.
            _client = new NamedPipeClientStream(".", Name, PipeDirection.Out);
            _currentWriteOperation = null;
        }

        public bool Write(int timeout, byte[] buffer, int bytesToWrite)
        {
            try
            {
                // A write that timed out stays pending; the next call, which the sender makes with
                // the same bytes, waits for it instead of writing them again.
                if (_currentWriteOperation == null)
                    _currentWriteOperation = _client.BeginWrite(buffer, 0, bytesToWrite, null, null);
                // On timeout this returns false and the write stays pending. EndWrite completes it
                // and throws if the pipe broke, and the catch turns that into false, so the caller
                // only learns whether the chunk was fully written.
                if (_currentWriteOperation.AsyncWaitHandle.WaitOne(timeout))
                {
                    var completedOperation = _currentWriteOperation;
                    _currentWriteOperation = null;
                    _client.EndWrite(completedOperation);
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
                // Timeout and broken-pipe failures become false so the caller's loop tries again;
                // any other exception propagates out of Connect.
                _client.Connect(timeout);
            }
            catch (TimeoutException)
            {
                Logger.Info("Connecting to server reached time out.");
                return false;
            }
            catch (IOException)
            {
                Logger.Info("Pipe is broken.");
                return false;
            }
            return true;
        }
    }
}
