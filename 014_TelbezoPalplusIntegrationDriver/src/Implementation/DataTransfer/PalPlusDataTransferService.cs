/*
 * Public data transfer service tied to the driver through ServiceBase. Each start and stop call is
 * forwarded unchanged to a PalPlusDataTransferServiceInternal created with it, so callers get the
 * same senders and receivers and the same ArgumentException when stopping an endpoint of the wrong
 * kind.
 */
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{
    sealed class PalPlusDataTransferService : ServiceBase, IPalPlusDataTransferService
    {
        private readonly IPalPlusDataTransferService _dataTransferService;

        /// <summary>
        /// The cast throws InvalidCastException if the driver given does not also implement
        /// IPalPlusDriverInternal.
        /// </summary>
        public PalPlusDataTransferService(PalPlusDriver driver) : base((IPalPlusDriverInternal)driver)
        {
            _dataTransferService = new PalPlusDataTransferServiceInternal();
        }

        public IPalDataReceiver<T> StartServer<T>(IPalDataTransferServerCreator<T> serverCreator)
        {
            return _dataTransferService.StartServer(serverCreator);
        }

        public IPalDataSender<T> StartClient<T>(IPalDataTransferClientCreator<T> clientCreator)
        {
            return _dataTransferService.StartClient(clientCreator);
        }

        public void StopClient<T>(IPalDataSender<T> client)
        {
            _dataTransferService.StopClient(client);
        }

        public void StopServer<T>(IPalDataReceiver<T> server)
        {
            _dataTransferService.StopServer(server);
        }
    }
}
