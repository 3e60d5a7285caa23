using Telbezo.Palplus.Integration.Controls;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Simulation;
using System;
using System.Threading;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Controls
{
    internal class ConfigurationOfflineDataSource : IControlDataSource
    {
        private readonly IServiceFactory serviceFactory;
        private readonly IMachineOfflineService offlineService;
        private bool isConnected;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationOfflineDataSource"/> class.
        /// </summary>
        /// <param name="offlineServiceFactory">The offline service factory.</param>
        public ConfigurationOfflineDataSource(IServiceFactory offlineServiceFactory)
        {
            serviceFactory = offlineServiceFactory;
            // The factory's offline service must be a SimulatedMachineServices, or the cast on the
            // next line throws InvalidCastException. That line sets the simulation delay to one
            // second.
            offlineService = serviceFactory.GetService<IMachineOfflineService>();
            ((SimulatedMachineServices)offlineService).ActivityExecutionSimulationDelayTime = TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// Gets the services.
        /// </summary>
        /// <returns></returns>
        public IServiceFactory GetServices()
        {
            return serviceFactory;
        }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        public void Connect()
        {
            // Blocks the calling thread for one second and then reports connected. No other
            // connection step is made.
            Thread.Sleep(1000);
            isConnected = true;
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public void Disconnect()
        {
            isConnected = false;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
        }
    }
}
