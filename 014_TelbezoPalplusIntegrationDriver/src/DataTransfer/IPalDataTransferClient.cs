/*
 * Internal sender that starts connecting on request, closes its connection and reports why the
 * connection closed.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    internal interface IPalDataTransferClient<T> : IPalDataSender<T>
    {
        void StartConnecting();
        void CloseConnection();

        event EventHandler<PalDataTransferEventArgs<EConnectionClosedReason>> ConnectionClosed;
    }
}
