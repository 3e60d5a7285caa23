using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Controls
{
    /// <summary>
    /// Data source of a control that runs against an instrument: the machine services of the
    /// instrument at Host and Port, reached over the transport given at construction.
    /// </summary>
    public class RemoteConnectionDataSource : IControlDataSource
    {
        private const string ClientDescription = "Telbezo.Palplus.Integration.Controls";

        private readonly IServiceFactory serviceFactory;

        public RemoteConnectionDataSource(TransportProtocol transportProtocol)
        {
            serviceFactory = PalPlusMachineServiceFactory.CreateRemote(transportProtocol);
        }

        public string Host { get; set; }

        public int Port { get; set; }

        public IServiceFactory GetServices()
        {
            return serviceFactory;
        }

        public void Connect()
        {
            RemoteService.Connect(Host, Port, string.Empty, ClientDescription);
        }

        public void Disconnect()
        {
            RemoteService.Disconnect();
        }

        public bool IsConnected
        {
            get { return RemoteService.IsConnected; }
        }

        private IMachineRemoteService RemoteService
        {
            get { return serviceFactory.GetService<IMachineRemoteService>(); }
        }
    }
}
