/*
 * Keeps the driver's module cache in step with machine-object changes and data-log parameter
 * updates, and turns those changes into typed driver events. It also validates the configuration
 * and creates backups. The data-log and machine-data subscriptions are attached in InitService
 * when the driver connects and detached in ReleaseService when it disconnects; Dispose only
 * unhooks the connect and disconnect handlers. Both change paths take one shared lock, so cache
 * updates from the two sources never interleave, and every event is raised on a Task.Factory task.
 * CreateBackup releases the execution and scheduler locks, then runs the backup under a
 * maintenance resource lock that a finally block always ends, then downloads the newest user
 * archive chunk by chunk.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Modules;
    using Telbezo.Palplus.Integration.Driver.Scheduled;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using Task = System.Threading.Tasks.Task;

    /// <summary>
    /// The base service supplies TrayConfiguration, ModuleManager, MachineDataService,
    /// MachineMaintenanceService, MachineRemoteService, the Can-fire flags and the Fire methods
    /// used below.
    /// </summary>
    internal class PalPlusConfigurationService : PalPlusConfigurationBaseService
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Source of per-parameter data-log change events; it is subscribed only between
        /// InitService and ReleaseService.
        /// </summary>
        private readonly IDataLogsToEventsMediator _dataLogsProcessorToEventsMediator;

        /// <summary>
        /// Used only to run plausibility checks in ValidateConfiguration.
        /// </summary>
        private readonly IMachineExecutionService _machineExecutionService;

        /// <summary>
        /// Used for system messages, the maintenance resource lock, switching between exclusive and
        /// shared access, and entering backup-restore and activity-execution modes.
        /// </summary>
        private readonly IMachineControlService _machineControlService;

        /// <summary>
        /// Shared by both change-processing methods, so a module's old value is read, its new value
        /// is written and the cache is updated as one step relative to the other source.
        /// </summary>
        private readonly object _processUpdateLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="PalPlusConfigurationService" /> class.
        /// </summary>
        /// <param name="driver">The driver.</param>
        internal PalPlusConfigurationService(IPalPlusDriverInternal driver)
            : base(driver, driver.PalPlusServices)
        {
            // All three services are resolved once here and reused for the life of the instance.
            this._machineExecutionService = this.GetPalPlusService<IMachineExecutionService>();
            this._machineControlService = this.GetPalPlusService<IMachineControlService>();
            this._dataLogsProcessorToEventsMediator = this.GetPalPlusService<IDataLogsToEventsMediator>();

            // The data subscriptions are not attached here; they are attached on each connect
            // through InitService.
            driver.ConnectDriver += this.HandleConnectDriver;
            driver.DisconnectDriver += this.HandleDisconnectDriver;
        }

        private void HandleConnectDriver(object sender, EventArgs e)
        {
            // Runs on every connect. Because ReleaseService removes the same handlers on
            // disconnect, a reconnect adds exactly one subscription per event instead of stacking
            // duplicates.
            this.InitService();
        }

        private void HandleDisconnectDriver(object sender, EventArgs e)
        {
            this.ReleaseService();
        }

        protected internal override void InitService()
        {
            // The base initialization runs before the two change handlers are attached.
            base.InitService();

            this._dataLogsProcessorToEventsMediator.MachineObjectChangedDataLogReceive += this.dataLoggerProcessor_MachineObjectChangedDataLogReceive;
            this.MachineDataService.MachineObjectChanged += this.machineDataService_MachineObjectChanged;
        }

        protected override void ReleaseService()
        {
            // Removes exactly the handlers that InitService added, so a later InitService does not
            // double them.
            base.ReleaseService();

            this._dataLogsProcessorToEventsMediator.MachineObjectChangedDataLogReceive -=
                this.dataLoggerProcessor_MachineObjectChangedDataLogReceive;
            this.MachineDataService.MachineObjectChanged -= this.machineDataService_MachineObjectChanged;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public override void Dispose()
        {
            // Only the connect and disconnect handlers are removed here; the data subscriptions
            // depend on ReleaseService having run.
            if (this.Driver != null)
            {
                this.Driver.ConnectDriver -= this.HandleConnectDriver;
                this.Driver.DisconnectDriver -= this.HandleDisconnectDriver;
            }

            base.Dispose();
        }

        /// <summary>
        /// Machine data service machine object changed.
        /// </summary>
        private void machineDataService_MachineObjectChanged(object sender, MachineObjectEventArgs e)
        {
          // Passes the event fields straight through, so ProcessMachineObjectChanged can also be
          // called directly with the same arguments.
          this.ProcessMachineObjectChanged(e.ChangedType, e.ModifiedMachineObject, e.Parent);
        }

        /// <summary>
        /// Processes the machine object changed.
        /// </summary>
        /// <param name="changedType">Type of the changed.</param>
        /// <param name="machineObj">The machine object.</param>
        /// <param name="parentReference">The parent.</param>
        internal void ProcessMachineObjectChanged(
            MachineObjectChangedType changedType,
            IMachineObjectData machineObj,
            MachineObjectReference parentReference)
        {
            // A null object is ignored before the lock is taken, and no event is raised for it.
            if (machineObj == null)
            {
                return;
            }

            // ReSharper disable once InconsistentlySynchronizedField
            lock (this._processUpdateLock)
            {
                TraySystemChangeEventArgs traySystemChange;
                // The tray configuration handles the change first. A false result ends processing
                // without touching the module cache, and a reported tray change makes that tray
                // the module for the event.
                if (!this.TrayConfiguration.HandleMachineObjectChanged(changedType, machineObj, parentReference, out traySystemChange))
                {
                    return;
                }

                Module module;
                if (traySystemChange != null && traySystemChange.Tray != null)
                {
                    // The cast requires the reported tray to be a Module instance.
                    module = (Module)traySystemChange.Tray;
                }
                else
                {
                    // A deletion removes the cached module and hands back the removed instance
                    // through the out parameter, so the event can still describe it. Any other
                    // change type rebuilds or updates the module from the machine object data.
                    if (changedType == MachineObjectChangedType.MachineObjectDeleted)
                    {
                        this.ModuleManager.RemoveModuleFromCache(machineObj.ObjectId, out module);
                    }
                    else
                    {
                        module = this.ModuleManager.UpdateModule(machineObj);
                    }
                }

                // check that datachange is not triggered before all modules have been updated
                if (this.CanFireModuleDataUpdated && module != null)
                {
                    // The event carries only the change type and the module, with no parameter or
                    // values. It is queued on a task, so subscribers run outside the lock, and the
                    // order relative to other queued events is not fixed.
                    var moduleEventUpdate = new ModuleDataUpdateEventArgs(changedType)
                    {
                        Module = module,
                        ObjectId = module.ObjectId
                    };
                    Task.Factory.StartNew(() => this.FireModuleDataUpdated(moduleEventUpdate));
                }
            }
        }

        private void dataLoggerProcessor_MachineObjectChangedDataLogReceive(object sender, DataLogMachineObjectEventArgs e)
        {
            // The result is null for a plain data-log event, so the tool-handling type and the
            // child reference reach the processing method as null through the ?. operators.
            DataLogToolHandlingMachineObjectEventArgs typedParameters = e as DataLogToolHandlingMachineObjectEventArgs;
            this.ProcessMachineObjectChangedDataLogReceive(e.ChangedType,
                                                           e.ObjectReference,
                                                           e.ParameterName,
                                                           e.ParameterValue,
                                                           e.Topic,
                                                           typedParameters?.ToolHandling,
                                                           typedParameters?.ToolReference);
        }

        /// <summary>
        /// Machines the object changed data log receive.
        /// </summary>
        /// <param name="changeType">Type of the change.</param>
        /// <param name="machineObjReference">The machine object reference.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">The parameter value.</param>
        /// <param name="topic">The topic.</param>
        /// <param name="toolHandling"></param>
        /// <param name="toolHandlingChildReference"></param>
        internal void ProcessMachineObjectChangedDataLogReceive(
            MachineObjectChangedType changeType,
            MachineObjectReference machineObjReference,
            string parameterName,
            object parameterValue,
            SubscriptionTopics? topic,
            ToolHandlingTypes? toolHandling,
            MachineObjectReference toolHandlingChildReference)
        {
            // Writes every received change to the console before any argument is checked.
            Console.WriteLine($"ChangedDataLogReceive '{changeType}' ref:{machineObjReference} {parameterName}={parameterValue} '{topic}' ({toolHandling}) {toolHandlingChildReference}");
            // A null reference is rejected with an exception rather than ignored, unlike a null
            // machine object on the other path.
            if (machineObjReference == null)
            {
                throw new ArgumentNullException("machineObjReference");
            }

            var objId = machineObjReference.ObjectId;
            // A missing module manager is logged and the change is dropped, without throwing.
            if (this.ModuleManager == null)
            {
                logger.Error("MachineObjectChangedDataLogReceive : moduleManager is Null");
                return;
            }

            // ReSharper disable once InconsistentlySynchronizedField
            lock (this._processUpdateLock)
            {
                // Only the cache is consulted here, so oldValue is null when the module has not
                // been loaded yet. It is captured before SetValue, so the events carry the value
                // from before the update.
                var tempModule = this.ModuleManager.GetCachedModule(objId);

                var oldValue = tempModule == null ? null : tempModule[parameterName];

                logger.Debug("MachineObjectChangedDataLogReceive : Update MachineObject:[{0}] {1} ",
                             parameterName, machineObjReference);
                var module = tempModule;

                // When a tool-handling child reference is present, the parent module is fetched
                // again rather than taken from the cache, so the parent reflects the tool change.
                if (toolHandlingChildReference != null)
                {
                    logger.Debug("MachineObjectChangedDataLogReceive : Update Tool" + toolHandlingChildReference);
                    if (changeType == MachineObjectChangedType.MachineObjectDeleted)
                    {
                        Module module1;
                        // On deletion the child tool module is dropped from the cache first, and
                        // then the parent is fetched without the extra flag.
                        this.ModuleManager.RemoveModuleFromCache(toolHandlingChildReference.ObjectId, out module1); // remove child
                        module = this.ModuleManager.GetModule(machineObjReference);
                    }
                    else
                    {
                        // On add or update, the parent and the tool are fetched, and the tool's
                        // first child whose type name matches either smart syringe or smart SPME
                        // description is looked up.
                        module = this.ModuleManager.GetModule(machineObjReference, true);
                        var toolModule = this.ModuleManager.GetModule(toolHandlingChildReference);
                        if (toolModule.Children != null)
                        {
                            var plunger = toolModule.Children.FirstOrDefault(x => (
                                x.ModuleTypeName.Equals("SmartSyringeDescription")
                                || x.ModuleTypeName.Equals("SmartSpmeDescription")));
                            if (plunger != null)
                            {
                                // The plunger's address is turned into an object reference and
                                // fetched with the same true flag as the parent. The result is
                                // discarded, so the call is made only for its side effects on the
                                // module manager.
                                var plungerRef = ModuleReference.FromAddress(plunger.Address).ReferenceObject;
                                this.ModuleManager.GetModule(plungerRef, true);
                            }
                        }
                    }
                }

                // This is the fallback when neither the cache nor the tool branch gave a module.
                // If the flagged fetch also returns null, the change is logged and dropped, and no
                // event is raised.
                if (module == null)
                {
                    module = this.ModuleManager.GetModule(machineObjReference, true);
                    if (module == null)
                    {
                        logger.Error("MachineObjectChangedDataLogReceive : Module is not found!" + machineObjReference);
                        return;
                    }
                }

                // A module without a data object cannot take the value, so the change is logged
                // and dropped.
                if (module.DataObject == null)
                {
                    logger.Error("MachineObjectChangedDataLogReceive : DataObject is NULL !" + machineObjReference);
                    return;
                }

                // The value is written onto the data object, and UpdateModule then re-syncs the
                // cached module from that object. Reversing the two calls would cache the stale
                // value.
                module.DataObject.SetValue(parameterName, parameterValue);

                this.ModuleManager.UpdateModule(module.DataObject);

                // Only the new value is converted from the base Quantity to the entity Quantity.
                // The old value is passed on exactly as the module's indexer returned it.
                object newValue = parameterValue;
                if (newValue is Telbezo.Palplus.Base.Units.Quantity)
                {
                    newValue = new Entities.Quantity((Telbezo.Palplus.Base.Units.Quantity)newValue);
                }

                // A null topic, or any topic without a case, skips straight to the generic update
                // event. Configuration returns at once, so configuration changes raise no module
                // data event at all.
                switch (topic)
                {
                    case SubscriptionTopics.Configuration:
                        return;
                    case SubscriptionTopics.UsageData:
                        // Usage data raises the smart-parameter event only for the two smart
                        // module types. The tool is taken from the module's parent, which must be
                        // an ITool.
                        if (module.ModuleTypeName.Equals("SmartSyringeDescription")
                        || module.ModuleTypeName.Equals("SmartSpmeDescription"))
                        {
                            Task.Factory.StartNew(() =>
                                {
                                    var achangedData = new SmartUsageDataParameterChangeEventArgs
                                    {
                                        Module = module,
                                        ObjectId = module.ObjectId,
                                        Tool = (ITool)module.ParentObject,
                                        ParameterName = parameterName,
                                        OldValue = oldValue,
                                        NewValue = newValue
                                    };
                                    this.FireOnSmartObjectParameterChanged(achangedData);
                                });
                        }

                        break;
                    case SubscriptionTopics.States:
                        {
                            // Tool-specific handling applies only when both a child reference and
                            // a tool-handling type arrived with the event.
                            if (toolHandlingChildReference != null && toolHandling.HasValue)
                            {
                                // In the park-slot case the module itself must be an IParkSlot and
                                // its "Tool" parameter an ITool. The station name stays null when
                                // the slot has no parent, and the break skips the valve checks but
                                // not the generic event.
                                if (toolHandling == ToolHandlingTypes.ParkSlot)
                                {
                                    if (this.CanFireToolOnParkStationChanged)
                                    {
                                        logger.Debug("UpdateParkSlot " + module);
                                        Task.Factory.StartNew(
                                            () =>
                                                {
                                                    string parkStationName = null;
                                                    if (module.ParentObject != null)
                                                    {
                                                        parkStationName = module.ParentObject.Name;
                                                    }

                                                    var tool = (ITool)module["Tool"];
                                                    ParkStationToolChangeEventArgs changedData = new ParkStationToolChangeEventArgs()
                                                        {
                                                            ObjectId = module.ObjectId,
                                                            ParkStation = parkStationName,
                                                            Tool = tool,
                                                            ParkSlot = (IParkSlot)module
                                                        };
                                                    this.FireToolOnParkStationChanged(changedData);
                                                });
                                    }

                                    break;
                                }

                                if ((toolHandling == ToolHandlingTypes.Controller)
                                || (toolHandling == ToolHandlingTypes.ToolMountingState))
                                {
                                    // A mounting-state change continues only when the value equals
                                    // MountingSucceeded; any other state value returns and raises
                                    // no event at all. The value must be a boxed int for the
                                    // unboxing cast.
                                    if ((toolHandling == ToolHandlingTypes.ToolMountingState) && ((int)parameterValue != (int)ToolMountingState.MountingSucceeded))
                                    {
                                        return;
                                    }

                                    logger.Debug("Tool controller changed");

                                    // tool robotArm changed
                                    var controller = module;
                                    // The controller or tool relationship is updated in the module
                                    // manager before the arm is looked up, so the lookup sees the
                                    // new mounting.
                                    this.ModuleManager.UpdateToolOrController(controller);

                                    if (this.CanFireToolOnHeadChanged)
                                    {
                                        var head = this.ModuleManager.GetArmFromControllerOrMountedTool(controller);
                                        if (head == null)
                                        {
                                            // If no arm is found, the method returns, and the
                                            // generic module data event is skipped as well.
                                            return;
                                        }

                                        Task.Factory.StartNew(
                                            () =>
                                                {
                                                    // The head's orientation value is cast straight to
                                                    // PalPlusResourceType, and the tool is the module
                                                    // the head currently reports as mounted.
                                                    var changedData = new HeadToolChangeEventArgs
                                                        {
                                                            ObjectId = controller.ObjectId,
                                                            Head = (PalPlusResourceType)head.Orientation,
                                                            Tool = (ITool)head.DriverToolModule
                                                        };
                                                    this.FireToolOnHeadChanged(changedData);
                                                });
                                    }

                                    break;
                                }
                            }

                            // These valve checks run only when no tool-handling case above broke
                            // out. Parameter names are compared case-insensitively, and newValue
                            // must unbox as int.
                            if (module.DataObject.MachineObjectDescription.HasCapability("ITwoPositionNPortValve")
                                && parameterName.Equals("Status", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Task.Factory.StartNew(
                                    () =>
                                    this.OnSwitchValveStatusChanged(new SwitchValveStatusChangedEventArgs(module, (int)newValue)));
                            }
                            else if (module.DataObject.MachineObjectDescription.HasCapability("ISelectorValve")
                                     && parameterName.Equals("Port", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Task.Factory.StartNew(
                                    () =>
                                    this.OnSelectorValvePortChanged(new SelectorValvePortChangedEventArgs(module, (int)newValue)));
                            }

                            break;
                        }
                }

                // check that datachange is not triggered before all modules have been updated
                if (this.CanFireModuleDataUpdated && module.Definition != null)
                {
                    // This event is queued only for modules that have a definition. It is queued
                    // after any specific event above, but the tasks may still run in any order.
                    Task.Factory.StartNew(() =>
                        {
                            var changedData = new ModuleDataUpdateEventArgs()
                                {
                                    Module = module,
                                    ParameterName = parameterName,
                                    ObjectId = module.ObjectId,
                                    OldValue = oldValue,
                                    NewValue = newValue
                                };
                            this.FireModuleDataUpdated(changedData);
                        });
                }
            }
        }

        /// <summary>
        /// Validates the configuration.
        /// </summary>
        public override IEnumerable<IValidationMessage> ValidateConfiguration()
        {
            // Plain validation never triggers plausibility checks.
            return this.ValidateConfiguration(false);
        }

        /// <summary>
        /// Validates the configuration
        /// </summary>
        /// <param name="executePlausibilityChecks">Execute/Re-Execute plausibility  checks</param>
        public override IEnumerable<IValidationMessage> ValidateConfiguration(bool executePlausibilityChecks)
        {
            // When disconnected, a request that includes plausibility checks throws, while a plain
            // request returns an empty list. A disconnected driver therefore reports no messages
            // instead of failing.
            if (!this.MachineRemoteService.IsConnected)
            {
                if (executePlausibilityChecks)
                {
                    throw new Exceptions.DriverException("The Driver is not connected.");
                }
                else
                {
                    return new List<IValidationMessage>(0);
                }
            }

            try
            {
                if (executePlausibilityChecks)
                {
                    /* Plausibility Checks are performed without locking resources.
                        * Therefore, plausibility checks results can be affected by activities triggered from other clients. */
                    this._machineExecutionService.ExecutePlausibilityChecks();
                }

                var result = new List<IValidationMessage>();
                // Incomplete composites and missing devices are each guarded separately, so a
                // failure in one is logged and the other still contributes. Incomplete composites
                // are reported as Information and missing devices as Error.
                try
                {
                    foreach (var type in this.MachineMaintenanceService.GetIncompleteComposites())
                    {
                        var item = new ValidationMessage("IncompleteComposite", "IncompleteComposite", string.Format(CultureInfo.InvariantCulture, TerminalResources.Task_IncompleteModule, type.ObjectName), MessageSeverity.Information);

                        result.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error ValidateConfiguration GetIncompleteComposites! " + ex.Message);
                }

                try
                {
                    foreach (var type in this.MachineMaintenanceService.GetMissingDevices())
                    {
                        var item = new ValidationMessage("MissingDevice", "MissingDevice", string.Format(CultureInfo.InvariantCulture, TerminalResources.Task_MissingModule, type.ObjectName), MessageSeverity.Error);
                        result.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error ValidateConfiguration GetMissingDevices! " + ex.Message);
                }

                // System messages are not guarded, so a failure here reaches the outer catch and
                // discards the messages gathered above.
                var messages = this._machineControlService.GetSystemMessages();
                foreach (var type in messages)
                {
                    // The message severity is cast straight to MessageSeverity, and both
                    // identifiers are left null.
                    var item = new ValidationMessage(null, null, type.GetLocalizedMessage(), (MessageSeverity)type.MessageSeverity);

                    result.Add(item);
                }

                // The same list is also handed to the pending-messages model when one exists,
                // before it is returned.
                if (this.Driver.RobotInformationCenter != null && this.Driver.RobotInformationCenter.PendingMessagesModel != null)
                {
                    this.Driver.RobotInformationCenter.PendingMessagesModel.SetValidationResult(result);
                }

                return result;
            }
            catch (PalException ex)
            {
                // Only these three exception types are mapped to driver errors; any other
                // exception propagates unchanged.
                throw ServiceBase.RaiseDriverOperationFailed("Unable to validate configuration", ex);
            }
            catch (CommunicationException ex)
            {
                throw ServiceBase.RaiseDriverCommunicationError(ex);
            }
            catch (TimeoutException ex)
            {
                throw ServiceBase.RaiseDriverCommunicationError(ex);
            }
        }

        /// <summary>
        /// Creates the backup.
        /// </summary>
        /// <param name="comments">The comments.</param>
        public override byte[] CreateBackup(string comments)
        {
            // The connection check runs first, so a disconnected driver fails before the comment
            // is examined.
            this.CheckConnected();

            if (string.IsNullOrEmpty(comments))
            {
                // An empty string is rejected with the same ArgumentNullException as null.
                throw new ArgumentNullException("comments");
            }

            // Any lock held on the direct execution service or the scheduler is released before
            // maintenance mode is requested, and neither is locked again afterwards.
            var execution = this.Driver.Services.GetDirectExecutionService();
            if (execution != null)
            {
                if (execution.IsLocked)
                {
                    execution.Unlock();
                }
            }

            IPalPlusSchedulerService schedulerService;
            if (this.Driver.Services.TryGetSchedulerService(out schedulerService))
            {
                if (schedulerService.IsLocked)
                {
                    schedulerService.Unlock();
                }
            }

            BackupArchiveData backupArchiveData = null;
            try
            {
                // If maintenance mode cannot start, this throws, but the finally block still calls
                // EndMaintenanceMode, which then tries to set shared access and release the lock.
                if (!this.StartMaintenanceMode())
                {
                    throw new PalInvalidResourceException("Cannot acquire maintenance Lock!");
                }

                // Backup-restore mode is entered only after maintenance mode has started and
                // before the backup request.
                this._machineControlService.EnterBackupRestoreMode(this.Driver.ClientId);

                this.MachineMaintenanceService.CreateUserBackup(this.Driver.ClientId, comments);

                // The newest archive of type User by creation time is taken as the one just
                // created. The method returns null if no user archive is listed.
                backupArchiveData =
                    this.MachineMaintenanceService.GetBackupArchives()
                        .OrderByDescending(a => a.Created)
                        .FirstOrDefault(a => a.BackupType == BackupArchiveData.BackupTypes.User);
            }
            finally
            {
                this.EndMaintenanceMode();
            }

            if (backupArchiveData == null)
            {
                return null;
            }

            return this.GetBackupFromPAL(backupArchiveData);
        }

        /// <summary>
        /// Fetches the stated number of chunks in index order and appends each one to one stream.
        /// For example, chunks of 1000, 1000 and 200 bytes give a 2200-byte array, and zero chunks
        /// give an empty array.
        /// </summary>
        private byte[] GetBackupFromPAL(BackupArchiveData backupArchiveData)
        {
            logger.Debug("GetBackupFromPAL:Acquiring Backup from PAL: {0}", backupArchiveData);
            var numberOfChunks = this.MachineMaintenanceService.GetNumberOfChunksForBackup(this.Driver.ClientId, backupArchiveData);
            var memoryStream = new MemoryStream();
            for (var index = 0; index < numberOfChunks; index++)
            {
                logger.Trace("GetBackupFromPAL:Acquiring Backup Chunk {0} from PAL: {1}", index, backupArchiveData);
                var chunk = this.MachineMaintenanceService.GetBackup(this.Driver.ClientId, backupArchiveData, index);
                memoryStream.Write(chunk, 0, chunk.Length);
            }

            return memoryStream.ToArray();
        }

        /// <summary>
        /// Takes the maintenance resource lock, forces exclusive access if the current reservation
        /// is not exclusive, and enters activity-execution mode. The three listed PAL exceptions
        /// are logged and reported as false, and other exceptions propagate.
        /// </summary>
        private bool StartMaintenanceMode()
        {
            var started = false;
            try
            {
                started = this._machineControlService.LockResource(this.Driver.ClientId, RobotResources.Maintenance);
                if (started)
                {
                    // Make sure we have exclusive access
                    var state = this._machineControlService.GetStateDescription();
                    // If the lock is granted but a later step throws one of the caught exceptions,
                    // false is returned while the lock is still held; CreateBackup's finally block
                    // then releases it.
                    if (state.ReservationMode != AccessMode.Exclusive)
                    {
                        this._machineControlService.SetExclusiveAccess(this.Driver.ClientId);
                    }

                    this._machineControlService.EnterActivityExecutionMode(this.Driver.ClientId);

                    started = true;
                }
            }
            catch (PalAccessDeniedException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "StartMaintenanceMode:Access denied: " + pex.Message);
                started = false;
            }
            catch (PalOperationFailedException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "StartMaintenanceMode:Operation failed: " + pex.Message);
                started = false;
            }
            catch (PalInvalidOperationException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "StartMaintenanceMode:Invalid operation: " + pex.Message);
                started = false;
            }

            return started;
        }

        /// <summary>
        /// Undoes StartMaintenanceMode: it enters activity-execution mode, switches exclusive
        /// access back to shared, and releases the lock. The return value is ignored by
        /// CreateBackup.
        /// </summary>
        private bool EndMaintenanceMode()
        {
            var unlocked = false;
            try
            {
                try
                {
                    this._machineControlService.EnterActivityExecutionMode(this.Driver.ClientId);

                    var state = this._machineControlService.GetStateDescription();
                    if (state.ReservationMode == AccessMode.Exclusive)
                    {
                        this._machineControlService.SetSharedAccess(this.Driver.ClientId);
                    }
                }
                finally
                {
                    // The unlock sits in a finally block, so the maintenance lock is released even
                    // when the mode or access calls throw.
                    unlocked = this._machineControlService.UnlockResource(this.Driver.ClientId, RobotResources.Maintenance);
                }
            }
            catch (PalAccessDeniedException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "EndMaintenanceMode:Access denied: " + pex.Message);
                unlocked = false;
            }
            catch (PalOperationFailedException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "EndMaintenanceMode:Operation failed: " + pex.Message);
                unlocked = false;
            }
            catch (PalInvalidOperationException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "EndMaintenanceMode:Invalid operation: " + pex.Message);
                unlocked = false;
            }

            return unlocked;
        }
    }
}
