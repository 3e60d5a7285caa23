/*
 * Both sides of a client-server configuration exchange. The client applies a package of collected
 * control data from the server. The server hands out client configuration, supplies a collector of
 * updates for the client, pushes module updates and applies packages sent by the client.
 */
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.DataExchange;

namespace Telbezo.Palplus.Integration.Driver.ClientServer
{
    public interface IPalPlusClientExchangeService
    {
        void UpdateClientFromServer(ControlCollectorDataPackage serverCollectorDataPackage);
    }

    public interface IPalPlusServerExchangeService
    {
        ExchangeDataPackage        GetClientConfiguration();
        ControlDataCollector       GetServerUpdatesCollectorForClient(bool activate);
        bool                       SendModuleUpdateToClient(IModule module);
        void                       UpdateServerFormClient(ExchangeDataPackage clientUpdatePackage);
    }
}
