/*
 * Sending endpoint that transfers values of type T and raises DataSent.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataSender<T> : IPalDataTransfer
    {
        void TransferData(T data);

        event EventHandler<PalDataTransferEventArgs<T>> DataSent;
    }
}
