/*
 * Configures a service factory in which a single simulated services object answers every machine
 * service interface it registers. Callers set the properties and then call Setup, which builds the
 * simulator, copies only the settings given, registers the same instance under each interface
 * type, and returns the factory for chaining. When IncludeRemoteService is true, the remote
 * subclass is built instead and is also registered as IMachineRemoteService.
 */
using System;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
	using Base;

	/// <summary>
	/// Provides startup Setup and default configuration for a <see cref="ServiceFactoryBase"/> for simulation control (Pal).
	/// </summary>
	public class SimulatedMachineServiceFactory : ServiceFactoryBase
	{
		public SimulatedMachineServiceFactory()
		{
			// Notification updates are copied in Setup only when true, so false here leaves the
			// simulator's own default in place.
			this.EnableSimulatedNotificationUpdates = false;
		}

		public bool IncludeRemoteService
		{
			get;
			set;
		}

		/// <summary>
		/// Null leaves the simulator's default delay unchanged.
		/// </summary>
		public TimeSpan? ActivityExecutionTime
		{
			get;
			set;
		}

		public bool EnableSimulatedNotificationUpdates
		{
			get;
			set;
		}

		public TimeSpan? ScriptExecutionSimulationTime
		{
			get;
			set;
		}

		public SimulatedMachineServiceFactory Setup()
		{
			SimulatedMachineServices simulatedMachineServices = 
				this.IncludeRemoteService 
					? new Remote.SimulatedRemoteMachineServices() 
					: new SimulatedMachineServices();

			if (this.IncludeRemoteService)
			{
				// The cast depends on the remote variant implementing IMachineRemoteService, which
				// is only true on this branch.
				this.RegisterService(typeof(IMachineRemoteService), (IMachineRemoteService)simulatedMachineServices);
			}

			if (this.ActivityExecutionTime.HasValue)
			{
				simulatedMachineServices.ActivityExecutionSimulationDelayTime = this.ActivityExecutionTime.Value;
			}

			if (this.EnableSimulatedNotificationUpdates)
			{
				simulatedMachineServices.EnableSimulatedNotificationUpdates = this.EnableSimulatedNotificationUpdates;
			}

			if (this.ScriptExecutionSimulationTime.HasValue)
			{
				simulatedMachineServices.ScriptExecutionSimulationTime = this.ScriptExecutionSimulationTime.Value;
			}

			// Because one instance is registered under every interface, state changed through one
			// service is seen through all the others.
			this.RegisterService(typeof(IMachineDataService), simulatedMachineServices);
			this.RegisterService(typeof(IMachineControlService), simulatedMachineServices);
			this.RegisterService(typeof(IMachineExecutionService), simulatedMachineServices);
			this.RegisterService(typeof(Telbezo.Palplus.PalPlusApi.Offline.IMachineOfflineService), simulatedMachineServices);
			this.RegisterService(typeof(IMachineStatusService), simulatedMachineServices);
			this.RegisterService(typeof(IMachineLocalService), simulatedMachineServices);
			this.RegisterService(typeof(IMachineMaintenanceService), simulatedMachineServices);
			this.RegisterService(typeof(ISimulationService), simulatedMachineServices);
			this.RegisterService(typeof(IDataLogsToEventsMediator), simulatedMachineServices);
			this.RegisterService(typeof(IMachineMaintenanceService), simulatedMachineServices);
            this.RegisterService(typeof(ILogbookDataService), simulatedMachineServices);
            this.RegisterService(typeof(IServiceLockService), simulatedMachineServices);
            this.RegisterService(typeof(IHardwareAccessService), simulatedMachineServices);

			return this;
		}
	}
}
