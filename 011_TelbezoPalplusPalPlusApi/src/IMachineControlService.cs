namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Messaging;
   using Telbezo.Palplus.Base.Units;

   /// <summary>
   /// Session-level control of the machine: access levels, keep-alive, alarms, resource locks,
   /// operation modes, teaching and tool EEPROM access. Most calls take the client id under which
   /// the caller holds its session.
   /// </summary>
   public interface IMachineControlService : IService
   {
      /// <summary>
      /// Gets a value indicating whether this service is open in read-only mode.
      /// </summary>
      bool IsReadOnly { get; }

      /// <summary>
      /// Returns the access levels granted to the calling client.
      /// </summary>
      AccessLevels CheckAccessLevels();

      /// <summary>
      /// Gets the client id of a client, the PalPlus Server assigns as the clientid for its session
      /// with the MachineControlService of the PalPlus API.
      /// </summary>
      /// <value>The client id.</value>
      Guid ClientId { get; }

      /// <summary>
      /// Signals that the client with the given id is still alive. The returned flag is the
      /// server's answer to the keep-alive.
      /// </summary>
      bool KeepAlive(Guid clientId);

      /// <summary>Indicates that the frontend state changed</summary>
      event EventHandler<StateDescriptionEventArgs> OperationModeChanged;

      /// <summary>Indicates that the active system alarms changed by client for synchronization</summary>
      event EventHandler SystemAlarmsChanged;

      /// <summary>Gets the system messages</summary>
      IEnumerable<ISystemMessage> GetSystemMessages();
      
      /// <summary>
      /// Send alarm followup action
      /// </summary>
      void ResolveAlarm(ISystemMessage message, MessageAction alarmAction);

      /// <summary>
      /// Locks a given resource for an application with a specified client id.
      /// </summary>
      /// <param name="clientId">The id of the client demanding the resource.</param>
      /// <param name="resource">The resource to lock.</param>
      /// <returns>true, if the resource is available and has been locked, false otherwise.</returns>
      bool LockResource(Guid clientId, RobotResources resource);

      /// <summary>
      /// Unlocks a given resource for an application with a specified client id.
      /// </summary>
      /// <param name="clientId">The id of the client demanding the unlock request.</param>
      /// <param name="resource">The resource to release</param>
      /// <returns>true, if the resource is available and has been released successfully, false otherwise.</returns>
      bool UnlockResource(Guid clientId, RobotResources resource);

      /// <summary>
      /// Checks if a resource may be locked.
      /// </summary>
      /// <param name="clientId">The id of the client demanding the resource.</param>
      /// <param name="resources">The resource to check</param>
      /// <returns>true, if a resource may be locked, false otherwise.</returns>
      bool CanLockResource(Guid clientId, RobotResources resources);

      /// <summary>
      /// Gets the resources claimed by a given client.
      /// </summary>
      /// <param name="clientId">The id of the client demanding the resource.</param>
      /// <returns>The resources claimed.</returns>
      RobotResources GetLockResource(Guid clientId);

      /// <summary>
      /// Gets a description of the current state.
      /// </summary>
      /// <returns>The currente state.</returns>
      StateDescription GetStateDescription();

      /// <summary>
      /// Enters the operation setup mode.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      void EnterOperationSetupMode(Guid clientId);

      /// <summary>
      /// Enters the (activity-) execution mode.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      void EnterActivityExecutionMode(Guid clientId);

      /// <summary>
      /// Enters the Backup/Restore mode.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      void EnterBackupRestoreMode(Guid clientId);
      
      /// <summary>
      /// Sets exclusive access. This means, that only the given client may operate machine actions.
      /// </summary>
      /// <param name="clientId">the client edit machine configurations</param>
      void SetExclusiveAccess(Guid clientId);

      /// <summary>
      /// Sets the shared access.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      void SetSharedAccess(Guid clientId);

      ///<summary>
      /// Disables the teaching mode, which is required to perform machine altering action such as executing activities.
      ///</summary>
      ///<param name="clientId">The client ID.</param>
      ///<param name="reference">The reference of the object the mode is disabled for. For an arm, this is the arm. For tools, that do not have a teaching method, this is their ITool parent.</param>
      void DisableTeaching(Guid clientId, MachineObjectReference reference);

      ///<summary>
      /// Enables the teaching mode, which is required to teach points.
      ///</summary>
      ///<param name="reference">The reference of the object the teaching mode is enabled for. For an arm, this is the arm. For tools, that do not have a teaching method, this is their ITool parent.</param>
      ///<param name="clientId">The client ID.</param>
      ///<param name="mode">The type of teaching.</param>
      void EnableTeaching(Guid clientId, TeachingMode mode, MachineObjectReference reference);

      /// <summary>
      /// Set to true/false in case this MachineControlService instance is used/not used by a terminal command.
      /// In case of a terminal command usage, some restrictions do exist, e.g. teachin may not be activated.
      /// </summary>
      bool IsTerminalOperation { set; }

      /// <summary>Enables the collision avoidance for the gantry scara type H.</summary>
      void EnableCollisionAvoidance();

      /// <summary>Disables the collision avoidance for the gantry scara type H.</summary>
      void DisableCollisionAvoidance();

      /// <summary>Gets a value indicating whether tool eeprom <paramref name="robotArm"/> access is enabled (device is responding).</summary>
      bool IsToolEepromAccessEnabled(MachineObjectReference robotArm);

      /// <summary>Enables the tool eeprom  <paramref name="robotArm"/> access.</summary>
      void EnableToolEepromAccess(MachineObjectReference robotArm);

      /// <summary>Disables the tool eeprom <paramref name="robotArm"/> access.</summary>
      void DisableToolEepromAccess(MachineObjectReference robotArm);
   }
}
