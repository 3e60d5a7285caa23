using System;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Simulation;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Creates the service factories of the machine: the remote client of an instrument, the
    /// offline configuration editor and the simulated machine.
    /// </summary>
    public static class PalPlusMachineServiceFactory
    {
        /// <summary>
        /// The client id of this process towards an instrument when none is given.
        /// </summary>
        private static readonly Guid DefaultClientId = Guid.NewGuid();

        /// <summary>
        /// Creates the services of a remote instrument reached over the given transport, with the
        /// client id of this process. Connect through <see cref="IMachineRemoteService"/>.
        /// </summary>
        public static IServiceFactory CreateRemote(TransportProtocol transportProtocol)
        {
            return CreateRemote(transportProtocol, DefaultClientId);
        }

        /// <summary>
        /// Creates the services of a remote instrument reached over the given transport, with the
        /// given client id.
        /// </summary>
        public static IServiceFactory CreateRemote(TransportProtocol transportProtocol, Guid clientId)
        {
            ITransportFactory transportFactory;
            switch (transportProtocol)
            {
                case TransportProtocol.Http:
                case TransportProtocol.Soap:
                case TransportProtocol.ServiceProperty:
                    transportFactory = new HttpTransportFactory();
                    break;
                case TransportProtocol.NetTcp:
                    transportFactory = new NetTcpTransportFactory();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("transportProtocol");
            }

            var service = new RemotePalPlusMachineService(transportFactory, clientId, new RemoteSettings());
            var factory = new MutableServiceFactory();
            factory.RegisterService(typeof(IMachineRemoteService), service);
            factory.RegisterService(typeof(IMachineDataService), service);
            factory.RegisterService(typeof(IMachineControlService), service);
            factory.RegisterService(typeof(IMachineExecutionService), service);
            factory.RegisterService(typeof(IMachineStatusService), service);
            factory.RegisterService(typeof(IMachineMaintenanceService), service);
            factory.RegisterService(typeof(ILogbookDataService), service);
            factory.RegisterService(typeof(IServiceLockService), service);
            factory.RegisterService(typeof(IIdleDriftService), service);
            factory.RegisterService(typeof(IDataLogsToEventsMediator), service);
            return factory;
        }

        /// <summary>
        /// Creates the services of the offline configuration editor.
        /// </summary>
        public static IServiceFactory CreateOffline()
        {
            return new OfflineMachineServiceFactory();
        }

        /// <summary>
        /// Creates the services of a simulated machine; load its configuration through
        /// <see cref="IMachineOfflineService"/>.
        /// </summary>
        public static IServiceFactory CreateSimulatedOffline()
        {
            return new SimulatedMachineServiceFactory().Setup();
        }

        /// <summary>
        /// Creates the services of a simulated machine that is also reached as a remote service.
        /// </summary>
        public static IServiceFactory CreateSimulatedRemoteOffline(TimeSpan? activityExecutionTime)
        {
            return CreateSimulatedRemoteOffline(activityExecutionTime, false);
        }

        /// <summary>
        /// Creates the services of a simulated machine that is also reached as a remote service,
        /// with the delay of each simulated activity and whether simulated notifications are sent.
        /// </summary>
        public static IServiceFactory CreateSimulatedRemoteOffline(TimeSpan? activityExecutionTime, bool enableSimulatedNotificationUpdates)
        {
            return new SimulatedMachineServiceFactory
            {
                IncludeRemoteService = true,
                ActivityExecutionTime = activityExecutionTime,
                EnableSimulatedNotificationUpdates = enableSimulatedNotificationUpdates
            }.Setup();
        }
    }
}
