/*
 * Provides the offline variant of the direct service, where machine execution runs against a
 * simulation instead of a live connection. The constructor fetches the execution service from the
 * API service factory and keeps it as the simulated implementation.
 * ActivityExecutionSimulationDelayTime therefore reads and writes the simulator's delay directly.
 * CheckConnected counts the service as connected once the definitions manager has a configuration
 * loaded.
 */
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Simulation;
using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    internal class PalPlusOfflineDriverDirectService : PalPlusDriverDirectService, IPalPlusOfflineDirectService, IPalPlusDirectService
    {
        private readonly SimulatedMachineServices _simulatedPalPlusMachineServices;

        public TimeSpan? ActivityExecutionSimulationDelayTime
        {
            get
            {
                return _simulatedPalPlusMachineServices.ActivityExecutionSimulationDelayTime;
            }
            set
            {
                _simulatedPalPlusMachineServices.ActivityExecutionSimulationDelayTime = value;
            }
        }

        internal PalPlusOfflineDriverDirectService(PalPlusDriver driver, DefinitionsManager definitionsManager, IServiceFactory palPlusApiServiceFactory)
            : base(driver, definitionsManager, palPlusApiServiceFactory)
        {
            IMachineExecutionService palPlusService = GetPalPlusService<IMachineExecutionService>();
            // The cast throws if the factory supplies an execution service that is not the
            // simulated type, so this class works only with a factory that provides the
            // simulation.
            _simulatedPalPlusMachineServices = (SimulatedMachineServices)palPlusService;
        }

        protected internal override void CheckConnected()
        {
            if (!base.DefinitionsManager.IsInitialized)
            {
                throw new DriverOfflineException($"The Offline ConfigurationService has no Configuration loaded. Use {"ReadConfigurationFromActiveConnection"} or {"ReadConfiguration"} from the {"IPalPlusOfflineConfigurationService"}.");
            }
        }
    }
}
