/*
 * Builds a service factory whose scheduler services come from one simulated scheduler. The inner
 * factory supplies the machine data, machine status and simulation services that scheduler is
 * built on.
 */
using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Scheduler.Remote;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.SchedulerIntegration.Offline
{
    /// <summary>
    ///   Service factory for the offline (simulated) scheduler service.
    /// </summary>
    public class OfflineSchedulerServiceFactory : ServiceFactoryBase
    {
        /// <summary>
        ///   Constructor for a <see cref="OfflineSchedulerServiceFactory" />.
        /// </summary>
        /// <param name="innerFactory"> Factory of the simulated machine services. </param>
        public OfflineSchedulerServiceFactory(IServiceFactory innerFactory)
        {
            // Checked before any use, as the inner factory is both registered here and asked for
            // the scheduler's services.
            if (innerFactory == null)
            {
                throw new ArgumentNullException("innerFactory");
            }

            RegisterFactory(innerFactory);

            var schedulerService = new OfflineSchedulerService(
                innerFactory.GetService<IMachineDataService>(),
                innerFactory.GetService<IMachineStatusService>(),
                innerFactory.GetService<ISimulationService>());

            // One scheduler instance is registered under all three interfaces, so sample
            // execution, testing and administration calls all reach the same object and its state.
            RegisterService(typeof(ISampleExecutionService), schedulerService);
            RegisterService(typeof(ISchedulerTestingService), schedulerService);
            RegisterService(typeof(ISchedulerAdministrationService), schedulerService);
        }
    }
}
