/*
 * Starts and stops typed servers and clients. Each start takes a creator object, and each stop
 * takes an endpoint of the type that the matching start returns.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalPlusDataTransferService
    {
        IPalDataReceiver<T> StartServer<T>(IPalDataTransferServerCreator<T> serverCreator);
        IPalDataSender<T> StartClient<T>(IPalDataTransferClientCreator<T> clientCreator);

        void StopClient<T>(IPalDataSender<T> client);
        void StopServer<T>(IPalDataReceiver<T> server);
    }
}
