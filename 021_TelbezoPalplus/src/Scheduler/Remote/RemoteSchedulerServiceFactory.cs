/*
 * Builds a set of scheduler services on top of an inner factory. It hands that factory to the base
 * class, takes five machine services from it, and wraps them in one remote scheduler object. A
 * script storage object is built from the remote service alone. All registration happens in this
 * constructor, so the services are available once construction completes.
 */
using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    ///   Service factory for the remote scheduler service.
    /// </summary>
    public class RemoteSchedulerServiceFactory : ServiceFactoryBase
    {
        /// <summary>
        ///   Constructor for a <see cref="RemoteSchedulerServiceFactory" />.
        /// </summary>
        /// <param name="innerFactory"> SchedulerServiceFactory to be used. </param>
        public RemoteSchedulerServiceFactory(IServiceFactory innerFactory)
        {
            // Checked before anything else, because every later step calls through the inner
            // factory.
            if (innerFactory == null)
            {
                throw new ArgumentNullException("innerFactory");
            }

            RegisterFactory(innerFactory);

            var remoteService = innerFactory.GetService<IMachineRemoteService>();
            var machineData = innerFactory.GetService<IMachineDataService>();
            var machineControl = innerFactory.GetService<IMachineControlService>();
            var machineStatus = innerFactory.GetService<IMachineStatusService>();
            var machineExecution = innerFactory.GetService<IMachineExecutionService>();
            // The constructor takes execution before status, which is not the order in which they
            // are fetched above.
            var schedulerService = new RemoteSchedulerService(
                remoteService, 
                machineData,
                machineControl,
                machineExecution,
                machineStatus);

            // One instance is registered under all three interfaces, so all three share its state.
            RegisterService(typeof(ISampleExecutionService), schedulerService);
            RegisterService(typeof(ISchedulerTestingService), schedulerService);
            RegisterService(typeof(ISchedulerAdministrationService), schedulerService);

            // On construction, the storage service subscribes to the remote service's connection
            // changes. It opens its own proxy only on a move from disconnected to connected.
            var scriptStorageService = new RemoteScriptStorageService(remoteService);
            RegisterService(typeof(IScriptStorageService), scriptStorageService);
        }
    }
}
