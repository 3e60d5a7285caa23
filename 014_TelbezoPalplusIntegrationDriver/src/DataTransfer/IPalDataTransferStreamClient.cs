/*
 * Client transport that connects and writes a byte count taken from a buffer, with a timeout for
 * each call.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferStreamClient : IPalDataTransferStream
    {
        bool Write(int timeout, byte[] buffer, int bytesToWrite);
        bool Connect(int timeout);
    }
}
