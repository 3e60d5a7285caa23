namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Messaging;
   using Telbezo.Palplus.Base.PlugInSystem.Light;

   /// <summary>
   /// Maintenance of the machine: configurations and resets, composites and devices, renaming,
   /// tools, backups, system settings, firmware download and light adapters.
   /// </summary>
   public interface IMachineMaintenanceService : IService
   {
      /// <summary>
      /// Gets a value indicating whether this service is open in read-only mode.
      /// </summary>
      bool IsReadOnly { get; }

      ///<summary>
      /// Resets the configuration.       
      /// </summary>
      /// <param name="configuration">The name of the configuration file in backup directory in PalPlus backend.
      /// Set to "Example" to reset System Configuration back to Factory defaults!</param>
      void ResetConfiguration(string configuration);

      /// <summary>
      /// Returns the names of the configurations in the backup directory. Any of these names can be
      /// passed to ResetConfiguration.
      /// </summary>
      IEnumerable<string> GetConfigurations();

      /// <summary>
      /// Sends the given system message into the messaging system.
      /// </summary>
      void EmitSystemMessage(ISystemMessage systemMessage);

      /// <summary>
      /// Returns all devices found on the PalBus.
      /// </summary>
      IEnumerable<PalBusDeviceData> GetPalBusDevices();

      /// <summary>
      /// Returns only the PalBus devices whose identification satisfies the given predicate.
      /// </summary>
      IEnumerable<PalBusDeviceData> SelectPalBusDevices(Predicate<DeviceIdentification> match);

      /// <summary>
      /// Returns the composites that still have device functions without an assigned device.
      /// </summary>
      IEnumerable<MachineObjectReference> GetIncompleteComposites();

      /// <summary>
      /// Returns the names of the unassigned device functions of the given composite.
      /// </summary>
      IEnumerable<string> GetIncompleteDeviceFunctions(MachineObjectReference composite);

      /// <summary>
      /// Returns the machine objects that could fill the given device function of the composite.
      /// </summary>
      IEnumerable<MachineObjectReference> GetCandidatesForDeviceFunction(MachineObjectReference composite,
                                                                         string deviceFunction);

      /// <summary>
      /// Adds the child machine object to the given composite.
      /// </summary>
      void AddToComposite(MachineObjectReference compositeMachineObject, MachineObjectReference child);

      /// <summary>
      /// Removes the child from the composite that contains it.
      /// </summary>
      void RemoveFromComposite(MachineObjectReference child);

      /// <summary>
      /// Permanently removes the given machine object.
      /// </summary>
      void PurgeMachineObject(MachineObjectReference oldMachineObject);

      /// <summary>
      /// Returns the configured devices that are not present on the machine.
      /// </summary>
      IEnumerable<MachineObjectReference> GetMissingDevices();

      /// <summary>
      /// Returns the tools that are currently unavailable.
      /// </summary>
      IEnumerable<MachineObjectReference> GetUnavailTools();

      /// <summary>
      /// Returns the objects that could replace the given missing device.
      /// </summary>
      IEnumerable<MachineObjectReference> GetCandidatesForMissingDevice(MachineObjectReference missingDevice);

      /// <summary>
      /// Replaces the missing device with the new machine object.
      /// </summary>
      void ReplaceMissingDevice(MachineObjectReference oldMachineObject, MachineObjectReference newMachineObject);

      /// <summary>
      /// Changes robot arm type.
      /// </summary>
      /// <param name="oldRobotArm">Old robot arm.</param>
      [Obsolete("Deprecated")]
      void ChangeRobotType(MachineObjectReference oldRobotArm);

      /// <summary>
      /// Changes the robot arm type.
      /// </summary>
      /// <param name="moduleIdentification">module identification of the robot arm to change type for</param>
      void ChangeRobotArmType(RobotResources moduleIdentification);

      /// <summary>
      /// Adopt the software-generated product number of the physical module to its entry in the device configuration.
      /// </summary>
      /// <param name="moduleIdentification">module identification of the robot arm to change type for</param>
      void RebrandModuleIdentification(RobotResources moduleIdentification);

      /// <summary>
      /// Indiciates whether the device may be renamed or not.
      /// </summary>
      bool CanRename(MachineObjectReference machineObject);

      /// <summary>
      /// Returns a RenameMode depending on the machine object type. For some types it is allowed to rename the physical module as well.
      /// </summary>
      RenameMode GetRenameMode(MachineObjectReference machineObject);

      /// <summary>
      /// Renames the machine object. Before calling this method you have to check via the CanRename and Renamable property if
      /// the object can be renamed at all.
      /// </summary>
      /// <param name="machineObject">The machine object to rename.
      /// Must be a device or a composite that is not a robot arm and must have the deactivated status. </param>
      /// <param name="newName">The new name of the object to rename</param>
      /// <returns>true, if the name change was confirmed.</returns>
      bool RenameMachineObject(MachineObjectReference machineObject, String newName);

      /// <summary>
      /// Exchanges the needle of a syringe.
      /// </summary>
      /// <param name="toolId">MachineObjectReference of the tool with the needle that should be exchanged.</param>
      /// <param name="templateId">MachineObjectReference of the tool with the needle to swap to.</param>
      /// <returns>true, if all succeeds</returns>
      bool ExchangeNeedle(Guid toolId, Guid templateId);

      /// <summary>
      /// Gets a list of potential tools to exchange a needle for.
      /// </summary>
      /// <param name="toolId">MachineObjectReference of the tool to get candidates for.</param>
      /// <returns>IEnumerable containing MachineObjectReferences of candidates</returns>
      IEnumerable<MachineObjectReference> GetCandidatesForNeedleExchange(Guid toolId);

      /// <summary>
      /// Modifies the product number of a tool
      /// </summary>
      /// <param name="toolId">MachineObjectReference of the tool whose product number should be changed.</param>
      /// <param name="newProductNumber">The new product number.</param>
      /// <returns>true, if all succeeds</returns>
      bool ModifyProductNumber(Guid toolId, string newProductNumber);

      /// <summary>
      /// Sets a serial number without restarting the system
      /// </summary>
      /// <param name="clientId">The client id</param>
      /// <param name="serialNumber">The new product serial number</param>
      /// <returns>true, if all succeeds</returns>
      bool SetSerialNumber(Guid clientId, string serialNumber);

      /// <summary>
      /// Pushes all SmartSyringe settings (calibration + nominal flow rate) to the firmware
      /// </summary>
      /// <param name="toolId">MachineObjectReference of the tool to push settings to.</param>
      void PushSmartSyringeData(Guid toolId);

      /// <summary>
      /// Replaces the plunger of a syringe.
      /// </summary>
      /// <param name="toolId">MachineObjectReference of the tool with the plunger that should be replaced.</param>
      /// <returns>true, if all succeeds</returns>
      bool ReplacePlunger(Guid toolId);

      ///<summary>
      /// Creates a diagnosis file from System and uploads them automatically to ERR_BACKUP_PATH.
      ///</summary>
      void CreateDiagnosticsBackup(Guid clientId);

      ///<summary>
      /// Creates a backup of the Management Indepdendent Memory System and uploads them automatically to USB_BACKUP_PATH.
      ///</summary>
      ///<param name="comment">User defined backup comment. Only valid ASCII chars are allowed. Invalid chars are replaced by an underscore.</param>
      void CreateUserBackup(Guid clientId, String comment);

      /// <summary>
      /// Lists the backup archives that are available on the machine.
      /// </summary>
      IEnumerable<BackupArchiveData> GetBackupArchives();

      /// <summary>
      /// Restores the machine from the given backup archive.
      /// </summary>
      void RestoreBackup(Guid clientId, BackupArchiveData backup);

      /// <summary>
      /// Copies the given backup archive.
      /// </summary>
      void CopyBackup(Guid clientId, BackupArchiveData backup);

      /// <summary>
      /// Returns how many chunks the given backup is split into. Download them one after another
      /// with GetBackup, passing requestedChunk from 0 up to this count minus one.
      /// </summary>
      int GetNumberOfChunksForBackup(Guid clientId, BackupArchiveData backup);

      /// <summary>
      /// Returns a single chunk of the backup. The chunk index must lie within the count returned
      /// by GetNumberOfChunksForBackup.
      /// </summary>
      byte[] GetBackup(Guid clientId, BackupArchiveData backup, int requestedChunk);

      /// <summary>
      /// Gets the date and time of the frontend.
      /// </summary>
      DateTime GetDateTime();

      /// <summary>
      /// Sets the date and time of the frontend.
      /// </summary>
      /// <param name="newDateTime">the new time to set.</param>
      void SetDateTime(DateTime newDateTime);

      /// <summary>
      /// Gets the list of supported timezones.
      /// </summary>
      /// <returns>list of timezone descriptions (user displayName and Olson Name) </returns>
      IEnumerable<String[]> GetSupportedTimeZones();

      /// <summary>
      /// Gets the list of supported cultures.
      /// </summary>
      /// <returns>list of culture strings </returns>
      IEnumerable<String> GetSupportedCultures();

      /// <summary>
      /// Gets the list of supported ui cultures.
      /// </summary>
      /// <returns>list of culture strings </returns>
      IEnumerable<String> GetSupportedUICultures();

      /// <summary>
      /// Gets the System Settings.
      /// </summary>
      /// <returns>SystemSettings object.</returns>
      SystemSettings GetSystemSettings();

      /// <summary>
      /// Sets the new Time Zone, Culture and UICulture.
      /// </summary>
      /// <param name="settings">The new settings.</param>
      void SetSystemSettings(SystemSettings settings);

      /// <summary>Restarts the system.</summary>
      void RestartSystem(Guid clientId);

      /// <summary>Shutdowns the system.</summary>
      void ShutdownSystem(Guid clientId);

      /// <summary>
      /// Gets state of the system attached flash disk. 
      /// </summary>
      /// <returns>True if the disk is inserted and mounted, or false in case storage is unavailable.</returns>
      bool GetStorageDeviceState();

      /// <summary>
      /// Allow to download firmware from the PalPlus web interface. Must be called on the firmware file system.
      /// </summary>
      /// <param name="installTimeout">Amount of time this authorization will be valid for. If the firmware is not downloaded in this period the authorization will expire. The value is set in seconds.</param>
      void AllowFwWebDownload(out int installTimeout);

      /// <summary>
      /// Prevents the firmware from the web interface. Must be called on the firmware file system. This may be used in case the user does not engage in a firmware download operation.
      /// </summary>
      void DisallowFwWebDownload();

      /// <summary>
      /// The system is prepared for using a PalPlusNG 1.x
      /// </summary>
      void PrepareSystemForDowngradeToSeries1();

      /// <summary>
      /// Connects the plugin lantronix light adapter.
      /// </summary>
      /// <returns>true or false depending on success.</returns>
      bool ConnectPluginLightAdapter(MachineObjectReference machineObjectReference);

      /// <summary>
      /// Disconnects the plugin light adapter and disables Lantronix if needed.
      /// </summary>
      /// <returns>true or false depending on success.</returns>
      bool DisconnectPluginLightAdapter(MachineObjectReference machineObjectReference, bool disable);
      /// <summary>
      /// Lists the Lantronix adapters that are available for the given machine object.
      /// </summary>
      IEnumerable<LantronixAdapterInfo> GetAvailableLantronixAdapters(MachineObjectReference machineObjectReference);

      /// <summary>
      /// Applies the given adapter information to the adapter of the machine object.
      /// </summary>
      void UpdateLantronixAdapter(MachineObjectReference machineObjectReference, LantronixAdapterInfo adapterInfo);
   }
}
