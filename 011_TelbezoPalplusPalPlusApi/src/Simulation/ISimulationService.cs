using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using NLog;
using System.ServiceModel.Channels;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.PlugInSystem;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// Interface for simulation service, a background service which
    /// allows to emulate service calls using test scenarios.
    /// </summary>
	public interface ISimulationService: IService
	{
        #region Emulation
		/// <summary>
		/// Emits a simulated signal for the machine object with this id, with signalState as the
		/// new signal level. This lets test scenarios drive signal-dependent logic without
		/// hardware.
		/// </summary>
		void TestEmitSignal(Guid objectId, bool signalState);
        /// <summary>
        /// Holds the machine object whose signal TestEmitInjectSignal emits. Set it before calling
        /// that method.
        /// </summary>
        IMachineObjectData TestInjectSignal { get; set; }
        /// <summary>
        /// Emits the signal for the object held in TestInjectSignal. Assign that property first,
        /// because this method takes no argument of its own.
        /// </summary>
        void TestEmitInjectSignal();
		/// <summary>
		/// Switches the simulated ready signal on or off. WaitForReadySignal and ReadySignalState
		/// below are the members that emulate that signal.
		/// </summary>
		bool EnableReadySignalSimulation { get; set; }
		/// <summary>
		/// If false, WaitForReadySignal will return false.
		/// </summary>
		bool ReadySignalState { get; set; }
        /// <summary>
        /// Waits for value of field <see cref="SimulationService.ReadySignalState"/> to become true, emulating a ready signal.
        /// </summary>
		/// <returns>Returns the value of <see cref="SimulationService.ReadySignalState"/>.</returns>
		bool WaitForReadySignal();
        /// <summary>
        /// Emits a simulated actual temperature for the given machine object. The value name marks
        /// it as an SI quantity.
        /// </summary>
        void TestEmitActualTemperature(IMachineObjectData obj, double temperatureSi);
        /// <summary>
        /// Pushes a data logging packet as if the machine had produced it.
        /// </summary>
        void TestEmitDataLoggingPackage(DataLoggingPacket data);
        /// <summary>
        /// Fires machine object changed message bus message.
        /// </summary>
        /// <param name="obj">Machine object that has been changed.</param>
        /// <param name="parentOfModifiedMachineObject">In case of changes for a <see cref="IMachineObjectContainer"/> assign is reference.</param>
        /// <param name="changeType">Type of change.</param>
        void TestFireMachineObjectChanged(IMachineObjectData obj, MachineObjectReference parentOfModifiedMachineObject, MachineObjectChangedType changeType);

        /// <summary>
        /// Publisher service (mainly used for stubbing actual simulation data)
        /// </summary>
        IDataLoggerPublisher PublisherService { get; set; }
		#endregion

		#region SessionPlugIns access
        /// <summary>
        /// Gives session plug-in access to the simulation. The property is settable, so it can be
        /// replaced from outside.
        /// </summary>
        IPlugInSystemAccess PlugInSystem { get; set; } 
		#endregion

		/// <summary>
		/// Collects and returns all tools known to the simulation.
		/// </summary>
		IEnumerable<IMachineObjectData> CollectAndReturnAllTools();
        /// <summary>
        /// Simulates mounting a tool on the head, or removing it when present is false.
        /// </summary>
        void TestMountToolOnHead(IMachineObjectData toolToMount, bool present);
		/// <summary>
		/// Simulates parking a tool in the given slot, or taking it out when present is false.
		/// </summary>
		void TestParkTool(IMachineObjectData slot, IMachineObjectData toolToMount, bool present);

		/// <summary>
		/// Switches simulated notification updates on or off.
		/// </summary>
		bool EnableSimulatedNotificationUpdates { get; set; }

		/// <summary>
		/// Sets the time that simulated script execution takes.
		/// </summary>
		TimeSpan ScriptExecutionSimulationTime { get; set; }

		/// <summary>
		/// Gets or sets the folder that stands for the USB disk attached to the machine.
		/// </summary>
		string UsbDiskPath { get; set; }

		/// <summary>
		/// Flag to indicate that an abort was requested and therefore simulated activity execution shall stop.
		/// </summary>
		bool RequestActivityAbort { get; }

		/// <summary>
		/// Is triggered when an activity has been executed. This event is used by simulation processor
		/// to manipulate machine properties.
		/// </summary>
		event EventHandler<ActivityExecutedEventArgs> ActivityExecuted;
	}
}
