/*
 * Internal receiver that starts listening on request and can close its connection.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    internal interface IPalDataTransferServer<T> : IPalDataReceiver<T>
    {
        void StartListening();
        void CloseConnection();
    }
}
