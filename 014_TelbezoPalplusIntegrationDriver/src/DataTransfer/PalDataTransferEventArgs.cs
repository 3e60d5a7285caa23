namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    using System;

    /// <summary>
    /// Event arguments which wrap a type.
    /// </summary>
    /// <typeparam name="T">The type to wrap.</typeparam>
    public class PalDataTransferEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The payload handed to event subscribers. It is settable, so a handler can replace it.
        /// </summary>
        public T Data { get; set; }
    }
}
