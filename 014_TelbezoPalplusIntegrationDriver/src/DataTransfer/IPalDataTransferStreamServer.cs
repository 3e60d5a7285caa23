/*
 * Server transport that waits for a connection and reads into a buffer, with a timeout for each
 * call.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferStreamServer : IPalDataTransferStream
    {
        bool WaitForConnection(int timeout);
        int Read(int timeout, byte[] buffer);
    }
}
