/*
 * Disposable raw transport with a name, a connection flag and a disconnect call.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferStream : IDisposable
    {
        string Name { get; }
        bool IsConnected { get; }

        void Disconnect();
    }
}
