/*
 * Receiving endpoint that raises DataReceived with payloads of type T.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataReceiver<T> : IPalDataTransfer
    {
        event EventHandler<PalDataTransferEventArgs<T>> DataReceived;
    }
}
