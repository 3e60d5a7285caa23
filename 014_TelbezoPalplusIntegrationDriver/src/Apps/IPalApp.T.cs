/*
 * Adds an assembly-internal typed data-transfer server to the public app handle.
 */
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    internal interface IPalApp<T> : IPalApp
    {
        IPalDataTransferServer<T> DataTransfer { get; } // Internal
    }
}
