// Stands in for the instrument's server (the robot's own web service, which cannot be had): the
// operations of the contract besides those of MachineWebservice.cs and its eventing part. Each
// hands on to the simulation where the simulation has the operation; the others answer with a
// fault that says the stand-in does not serve them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace InstrumentHost
{
    internal partial class MachineWebservice
    {
        public GetUnavailableToolsResponse GetUnavailableTools(GetUnavailableToolsRequest request)
        {
            return new GetUnavailableToolsResponse(ToXml(maintenance.GetUnavailTools()));
        }

        public void SuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures)
        {
            execution.SuspendSystemFeatures(sessionId, systemFeatures);
        }

        public void ResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures)
        {
            execution.ResumeSystemFeatures(sessionId, systemFeatures);
        }

        public void ResetAll(System.Guid clientId)
        {
            execution.ResetAll(clientId);
        }

        public int AllowFwWebDownload()
        {
            int installTimeout;
            maintenance.AllowFwWebDownload(out installTimeout);
            return installTimeout;
        }

        public void DisallowFwWebDownload()
        {
            maintenance.DisallowFwWebDownload();
        }

        public bool ExchangeNeedle(System.Guid toolId, System.Guid templateId)
        {
            return maintenance.ExchangeNeedle(toolId, templateId);
        }

        public GetCandidatesForNeedleExchangeResponse GetCandidatesForNeedleExchange(GetCandidatesForNeedleExchangeRequest request)
        {
            return new GetCandidatesForNeedleExchangeResponse(ToXml(maintenance.GetCandidatesForNeedleExchange(request.toolId)));
        }

        public bool ModifyProductNumber(System.Guid toolId, string newProductNumber)
        {
            return maintenance.ModifyProductNumber(toolId, newProductNumber);
        }

        public bool SetSerialNumber(System.Guid clientId, string serialNumber)
        {
            return maintenance.SetSerialNumber(clientId, serialNumber);
        }

        public void PushSmartSyringeData(System.Guid toolId)
        {
            maintenance.PushSmartSyringeData(toolId);
        }

        public bool ReplacePlunger(System.Guid toolId)
        {
            return maintenance.ReplacePlunger(toolId);
        }

        public string[] GetValveDriveConfigurationFileNames()
        {
            return data.GetValveDriveConfigurationFileNames();
        }

        public ValveDriveConfigurationType GetValveDriveConfiguration(string filename)
        {
            using (var stream = data.GetValveDriveConfiguration(filename))
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return new ValveDriveConfigurationType { filename = filename, Data = copy.ToArray() };
            }
        }

        public ValveDriveConfigurationType[] GetAllValveDriveConfigurations()
        {
            throw NotServed("GetAllValveDriveConfigurations");
        }

        public void StoreValveDriveConfiguration(ValveDriveConfigurationType valveDriveConfig)
        {
            data.SaveValveDriveConfiguration(valveDriveConfig.filename, valveDriveConfig.Data);
        }

        public void DeleteValveDriveConfiguration(string filename)
        {
            data.DeleteValveDriveConfiguration(filename);
        }

        public bool ConnectDisconnectPluginLightAdapter(ReferenceType machineObject, bool connect, bool disable)
        {
            return connect
                ? maintenance.ConnectPluginLightAdapter(ToApi(machineObject))
                : maintenance.DisconnectPluginLightAdapter(ToApi(machineObject), disable);
        }

        public GetAvailableLantronixAdaptersResponse GetAvailableLantronixAdapters(GetAvailableLantronixAdaptersRequest request)
        {
            return new GetAvailableLantronixAdaptersResponse(maintenance.GetAvailableLantronixAdapters(ToApi(request.machineObject))
                .Select(adapter => new LantronixAdapterInfoType
                {
                    AdapterId = adapter.AdapterId,
                    Name = adapter.Name,
                    UseDHCP = adapter.UseDHCP,
                    Address = adapter.Address,
                    Port = adapter.Port,
                    SubnetMask = adapter.SubnetMask,
                    DefaultGateway = adapter.DefaultGateway,
                    MacAddress = adapter.MacAddress,
                    Info = adapter.Info,
                    MustBeConfigured = adapter.MustBeConfigured
                }).ToArray());
        }

        public void UpdateLantronixAdapter(ReferenceType machineObjectReference, LantronixAdapterInfoType adapterInfo)
        {
            maintenance.UpdateLantronixAdapter(ToApi(machineObjectReference), new LantronixAdapterInfo(adapterInfo.AdapterId)
            {
                Name = adapterInfo.Name,
                UseDHCP = adapterInfo.UseDHCP,
                Address = adapterInfo.Address,
                Port = adapterInfo.Port,
                SubnetMask = adapterInfo.SubnetMask,
                DefaultGateway = adapterInfo.DefaultGateway,
                MacAddress = adapterInfo.MacAddress,
                Info = adapterInfo.Info,
                MustBeConfigured = adapterInfo.MustBeConfigured
            });
        }

        public void AbortActivity(System.Guid clientId)
        {
            execution.AbortActivity(clientId);
        }

        public void AbortActivitySession(System.Guid clientId, uint sessionId)
        {
            execution.AbortActivitySession(clientId, sessionId);
        }

        public SetOperationSetupMode1 EnterOperationSetupMode(SetOperationSetupMode request)
        {
            control.EnterOperationSetupMode(request.clientId);
            return new SetOperationSetupMode1();
        }

        public void EnterBackupRestoreMode(System.Guid clientId)
        {
            control.EnterBackupRestoreMode(clientId);
        }

        public void SetExclusiveAccess(System.Guid clientId)
        {
            control.SetExclusiveAccess(clientId);
        }

        public void SetSharedAccess(System.Guid clientId)
        {
            control.SetSharedAccess(clientId);
        }

        public GetSystemMessagesResponse GetSystemMessages(GetSystemMessagesRequest request)
        {
            return new GetSystemMessagesResponse(control.GetSystemMessages().Select(ToXml).ToArray());
        }

        public void ResolveAlarm(string messageId, int actionId)
        {
            var message = control.GetSystemMessages().First(m => m.Id == messageId);
            control.ResolveAlarm(message, message.AvailableActions.ElementAt(actionId));
        }

        public string GenerateObjectName(string machineObjectDescription)
        {
            return data.GenerateObjectName(MachineObjectReference.FromDescription(machineObjectDescription));
        }

        public uint OpenSampleScope()
        {
            throw NotServed("OpenSampleScope");
        }

        public void CloseSampleScope(uint scopeId)
        {
            throw NotServed("CloseSampleScope");
        }

        public void ExecutePlausibilityChecks()
        {
            execution.ExecutePlausibilityChecks();
        }

        public void EmitActivityEvent(uint scopeId, ActivityEventDataType activityEventData)
        {
            execution.EmitActivityEvent(scopeId, new ActivityEventData(activityEventData.eventName,
                (activityEventData.EventArguments ?? new ActivityEventArgumentDataType[0]).Select(a => new ActivityEventArgumentData(a.name, a.value)),
                activityEventData.timeStamp));
        }

        public ActivityEventDataType[] GetActivityEvents(uint scopeId)
        {
            return execution.GetActivityEvents(scopeId).Select(e => new ActivityEventDataType
            {
                eventName = e.EventName,
                timeStamp = e.TimeStamp,
                EventArguments = e.EventArguments.Select(a => new ActivityEventArgumentDataType { name = a.Name, value = a.Value }).ToArray()
            }).ToArray();
        }

        public AccessLevels CheckAccessLevels()
        {
            return control.CheckAccessLevels();
        }

        public bool GetStorageDeviceState()
        {
            return maintenance.GetStorageDeviceState();
        }

        public GetIncompleteCompositesResponse GetIncompleteComposites(GetIncompleteCompositesRequest request)
        {
            return new GetIncompleteCompositesResponse(ToXml(maintenance.GetIncompleteComposites()));
        }

        public string[] GetIncompleteDeviceFunctions(ReferenceType composite)
        {
            return maintenance.GetIncompleteDeviceFunctions(ToApi(composite)).ToArray();
        }

        public GetPalBusDevicesResponse GetPalBusDevices(GetPalBusDevicesRequest request)
        {
            return new GetPalBusDevicesResponse(maintenance.GetPalBusDevices().Select(ToXml).ToArray());
        }

        public GetPalBusDevicesWithIdentificationResponse GetPalBusDevicesWithIdentification(GetPalBusDevicesWithIdentificationRequest request)
        {
            throw NotServed("GetPalBusDevicesWithIdentification");
        }

        public GetCandidatesForDeviceFunctionResponse GetCandidatesForDeviceFunction(GetCandidatesForDeviceFunctionRequest request)
        {
            return new GetCandidatesForDeviceFunctionResponse(ToXml(maintenance.GetCandidatesForDeviceFunction(ToApi(request.composite), request.deviceFunction)));
        }

        public void AddToComposite(ReferenceType compositeMachineObject, ReferenceType child)
        {
            maintenance.AddToComposite(ToApi(compositeMachineObject), ToApi(child));
        }

        public void RemoveFromComposite(ReferenceType child)
        {
            maintenance.RemoveFromComposite(ToApi(child));
        }

        public GetMissingDevicesResponse GetMissingDevices(GetMissingDevicesRequest request)
        {
            return new GetMissingDevicesResponse(ToXml(maintenance.GetMissingDevices()));
        }

        public GetCandidatesForMissingDeviceResponse GetCandidatesForMissingDevice(GetCandidatesForMissingDeviceRequest request)
        {
            return new GetCandidatesForMissingDeviceResponse(ToXml(maintenance.GetCandidatesForMissingDevice(ToApi(request.missingDevice))));
        }

        public void ReplaceMissingDevice(ReferenceType oldMachineObject, ReferenceType newMachineObject)
        {
            maintenance.ReplaceMissingDevice(ToApi(oldMachineObject), ToApi(newMachineObject));
        }

        public void ChangeRobotType(ReferenceType oldRobotArm)
        {
            maintenance.ChangeRobotType(ToApi(oldRobotArm));
        }

        public void ChangeRobotArmType(RobotResources moduleIdentification)
        {
            maintenance.ChangeRobotArmType(moduleIdentification);
        }

        public void RebrandModuleIdentification(RobotResources moduleIdentification)
        {
            maintenance.RebrandModuleIdentification(moduleIdentification);
        }

        public void PurgeMachineObject(ReferenceType oldMachineObject)
        {
            maintenance.PurgeMachineObject(ToApi(oldMachineObject));
        }

        public void EmitSystemMessage(string id, string localizationKey, SystemMessageSeverity severity)
        {
            maintenance.EmitSystemMessage(new SystemMessageData(id, localizationKey, severity, new object[0], new MessageAction[0], DateTime.Now, localizationKey));
        }

        public System.DateTime GetDateTime()
        {
            return maintenance.GetDateTime();
        }

        public void SetDateTime(System.DateTime newDateTime)
        {
            maintenance.SetDateTime(newDateTime);
        }

        public string[] GetSupportedTimeZones()
        {
            return maintenance.GetSupportedTimeZones().Select(timeZone => string.Join("|", timeZone)).ToArray();
        }

        public string[] GetSupportedCultures()
        {
            return maintenance.GetSupportedCultures().ToArray();
        }

        public string[] GetSupportedUICultures()
        {
            return maintenance.GetSupportedUICultures().ToArray();
        }

        public void SetSystemSettings(SystemSettingsType settings)
        {
            maintenance.SetSystemSettings(DataObjectFactory.CreateSystemSettings(settings));
        }

        public int GetNumberOfChunksForBackup(System.Guid clientId, string backupFilePath)
        {
            return maintenance.GetNumberOfChunksForBackup(clientId, FindBackup(backupFilePath));
        }

        public GetBackupResponse GetBackup(GetBackupRequest request)
        {
            return new GetBackupResponse(maintenance.GetBackup(request.clientId, FindBackup(request.backupFilePath), request.requestedChunk));
        }

        public void CreateDiagnosticsBackup(System.Guid clientId)
        {
            maintenance.CreateDiagnosticsBackup(clientId);
        }

        public void CreateUserBackup(System.Guid clientId, string comment)
        {
            maintenance.CreateUserBackup(clientId, comment);
        }

        public bool IsBackupRunning()
        {
            throw NotServed("IsBackupRunning");
        }

        public GetBackupArchivesResponse GetBackupArchives(GetBackupArchivesRequest request)
        {
            return new GetBackupArchivesResponse(maintenance.GetBackupArchives().Select(ToXml).ToArray());
        }

        public void RestoreBackup(System.Guid clientId, string backupFilePath)
        {
            maintenance.RestoreBackup(clientId, FindBackup(backupFilePath));
        }

        public void CopyBackup(System.Guid clientId, string backupFilePath)
        {
            maintenance.CopyBackup(clientId, FindBackup(backupFilePath));
        }

        public void ResetConfiguration(string configurationName)
        {
            maintenance.ResetConfiguration(configurationName);
        }

        public string[] GetConfigurations()
        {
            return maintenance.GetConfigurations().ToArray();
        }

        public void RestartSystem(System.Guid clientId)
        {
            maintenance.RestartSystem(clientId);
        }

        public void PrepareSystemForDowngradeToSeries1()
        {
            maintenance.PrepareSystemForDowngradeToSeries1();
        }

        public void ShutdownSystem(System.Guid clientId)
        {
            maintenance.ShutdownSystem(clientId);
        }

        public TestRoundtrip1 TestRountrip(TestRoundtrip request)
        {
            throw NotServed("TestRountrip");
        }

        public float TestExpensiveOperation(float input1, float input2)
        {
            throw NotServed("TestExpensiveOperation");
        }

        public void ResetAllMachineObjectParameters(ReferenceType reference)
        {
            data.ResetMachineObjectParameters(ToApi(reference));
        }

        public void ResetMachineObjectParameters(ReferenceType reference, string[] parameterNames)
        {
            var machineObject = ToApi(reference);
            var description = data.GetMachineObjectDescription(machineObject.DescriptionName);
            data.ResetMachineObjectParameters(machineObject, parameterNames.Select(name => ((IParameterDescriptionContainer)description).GetParameterDescription(name)).ToList());
        }

        public ImportTemplatesResponse ImportTemplates(ImportTemplatesRequest request)
        {
            return new ImportTemplatesResponse(ToXml(data.ImportTemplates(request.pathToTemplateDirectory)));
        }

        public void RegisterTemplates(ReferenceType[] machineObjects)
        {
            data.RegisterTemplates(ToApi(machineObjects));
        }

        public void ExportTemplates(ReferenceType[] machineObjects)
        {
            data.ExportTemplates(ToApi(machineObjects));
        }

        public void ImportDeviceConfig(ReferenceType[] machineObjects)
        {
            data.ImportDeviceConfig(ToApi(machineObjects));
        }

        public void ExportDeviceConfig(ReferenceType[] machineObjects)
        {
            data.ExportDeviceConfig(ToApi(machineObjects));
        }

        public void PersistDeviceConfig(ReferenceType[] machineObjects)
        {
            data.PersistDeviceConfig(ToApi(machineObjects));
        }

        public void ResetTeachPoints()
        {
            data.ResetTeachPoints();
        }

        public void ResetTeachingAndCalibration(string robotArmModuleIdentification)
        {
            data.ResetTeachingAndCalibration(robotArmModuleIdentification);
        }

        public void SetStackDrawerMagnetPlateLocation(ReferenceType stackDrawer, StackDrawerMagnetPlateLocation location)
        {
            data.SetStackDrawerMagnetPlateLocation(ToApi(stackDrawer), location);
        }

        public void SetTeachingReference(Vector teachingReference)
        {
            data.SetTeachingReference(ToApi(teachingReference));
        }

        public void SetToolCalibration(RobotResources robotResource, ReferenceType machineObjectReference, Vector calibration, int referencePointId)
        {
            data.SetToolCalibration(robotResource, ToApi(machineObjectReference), ToApi(calibration), referencePointId);
        }

        public TeachResponse Teach(TeachRequest request)
        {
            var positions = data.Teach(request.robotResource, ToApi(request.machineObjectReference), (request.teachPoints ?? new Vector[0]).Select(ToApi));
            return new TeachResponse(new TeachPositionsType
            {
                LeftHead = positions.TeachPointsLeftHead.Select(XmlObjectFactory.CreateVector).ToArray(),
                RightHead = positions.TeachPointsRightHead.Select(XmlObjectFactory.CreateVector).ToArray()
            });
        }

        public void ExecuteToolTeachingAdapterAction(ReferenceType machineObjectReference, ToolTeachingAdapterAction action)
        {
            data.ExecuteToolTeachingAdapterAction(ToApi(machineObjectReference), action);
        }

        public EnableToolAccess1 EnableToolEepromAccess(EnableToolAccess request)
        {
            control.EnableToolEepromAccess(ToApi(request.robotArm));
            return new EnableToolAccess1();
        }

        public DisableToolAccess1 DisableToolEepromAccess(DisableToolAccess request)
        {
            control.DisableToolEepromAccess(ToApi(request.robotArm));
            return new DisableToolAccess1();
        }

        public IsToolAccessEnabled1 IsToolEepromAccessEnabled(IsToolAccessEnabled request)
        {
            return new IsToolAccessEnabled1(control.IsToolEepromAccessEnabled(ToApi(request.robotArm)));
        }

        public void EnableCollisionAvoidance(bool enable)
        {
            if (enable)
            {
                control.EnableCollisionAvoidance();
            }
            else
            {
                control.DisableCollisionAvoidance();
            }
        }

        public void SetIsTerminalOperation(bool isTerminalOperation)
        {
            control.IsTerminalOperation = isTerminalOperation;
        }

        public bool CanRename(ReferenceType machineObject)
        {
            return maintenance.CanRename(ToApi(machineObject));
        }

        public RenameMode GetRenameMode(ReferenceType machineObject)
        {
            return maintenance.GetRenameMode(ToApi(machineObject));
        }

        public bool RenameMachineObject(ReferenceType machineObject, string newName)
        {
            return maintenance.RenameMachineObject(ToApi(machineObject), newName);
        }

        public LogbookEntryType[] GetAllLogbookEntries()
        {
            return logbook.GetAllEntries().Select(ToXml).ToArray();
        }

        public LogbookEntryType[] GetAllLogbookEntriesOfType(SystemMessageSeverity type)
        {
            return logbook.GetAllEntriesOfType(type).Select(ToXml).ToArray();
        }

        public bool TryDeleteEntry(System.Guid entryId)
        {
            return logbook.TryDeleteEntry(entryId);
        }

        public void StopAllCurrentlyRunningIdleDrifts()
        {
            execution.StopAllCurrentlyRunningIdleDrifts();
        }

        public LogbookEntryType[] GetNewestLogbookEntries(int count)
        {
            return logbook.GetNewestEntries(count).Select(ToXml).ToArray();
        }

        public LogbookEntryType[] GetNewestLogbookEntriesOfType(int count, SystemMessageSeverity type)
        {
            return logbook.GetNewestEntriesOfType(count, type).Select(ToXml).ToArray();
        }

        public LogbookEntryType[] GetOldestLogbookEntries(int count)
        {
            return logbook.GetOldestEntries(count).Select(ToXml).ToArray();
        }

        public LogbookEntryType[] GetOldestLogbookEntriesOfType(int count, SystemMessageSeverity type)
        {
            return logbook.GetOldestEntriesOfType(count, type).Select(ToXml).ToArray();
        }

        public LogbookEntryType[] GetEntriesFromDay(System.DateTime day)
        {
            return logbook.GetEntriesFromDay(day).Select(ToXml).ToArray();
        }

        public System.DateTime[] GetActivityDates()
        {
            return logbook.GetActivityDates().ToArray();
        }

        public void ActivateServiceLock(System.Guid clientId)
        {
            ServiceLock("ActivateServiceLock").ActivateServiceLock(clientId);
        }

        public bool CheckServiceLockAvailable(System.Guid clientId)
        {
            return ServiceLock("CheckServiceLockAvailable").CheckServiceLockAvailable(clientId);
        }

        public GetObstaclesResponse GetObstacles(GetObstaclesRequest request)
        {
            return new GetObstaclesResponse(data.GetObstacles().Select(space => new InaccessibleSpaceType
            {
                Owner = ToXml(space.Owner),
                Origin = XmlObjectFactory.CreateVector(space.Cuboid.Origin),
                Extents = XmlObjectFactory.CreateVector(space.Cuboid.Extents)
            }).ToArray());
        }

        public void SetSignal(ReferenceType inputSignal, bool signalOn)
        {
            data.SetSignal(ToApi(inputSignal), signalOn);
        }

        public void PersistMachineConfiguration()
        {
            data.PersistMachineConfiguration();
        }

        public MachineObjectType CreateMachineObject(ReferenceType referenceObject)
        {
            return XmlObjectFactory.CreateMachineObject(data.CreateMachineObject(ToApi(referenceObject)));
        }

        public MachineObjectType CreateMachineObjectChild(ReferenceType referenceObject, ReferenceType parentReference)
        {
            var child = ToApi(referenceObject);
            var newObjectId = string.IsNullOrEmpty(referenceObject.objectId) ? (Guid?)null : child.ObjectId;
            return XmlObjectFactory.CreateMachineObject(data.CreateMachineObject(child, ToApi(parentReference), newObjectId));
        }

        public MachineObjectType CopyMachineObject(ReferenceType machineObjectSource, string targetName)
        {
            var source = ToApi(machineObjectSource);
            return XmlObjectFactory.CreateMachineObject(data.CopyMachineObject(source, MachineObjectReference.FromObject(source.DescriptionName, targetName)));
        }

        public RegisterVolatileObject1 CreateVial(RegisterVolatileObject request)
        {
            return new RegisterVolatileObject1(ToXml(data.CreateVial(ToApi(request.target), request.index, request.sampleScopeId)));
        }

        public MachineObjectType GetVolatileObject(ReferenceType machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId)
        {
            return XmlObjectFactory.CreateMachineObject(data.GetVolatileObject(ToApi(machineObjectReference), parameterFragment, sampleScopeId));
        }

        public void DeleteMachineObject(ReferenceType objectReference)
        {
            data.DeleteMachineObject(ToApi(objectReference));
        }

        public GetMachineObjectsReferencesResponse GetMachineObjectsReferences(GetMachineObjectsReferencesRequest request)
        {
            return new GetMachineObjectsReferencesResponse(ToXml(data.GetMachineObjectsReferences(ToApi(request.reference))));
        }

        public GetMatchingMachineObjectsResponse GetMatchingMachineObjects(GetMatchingMachineObjectsRequest request)
        {
            var machineObject = ToApi(request.machineObject);
            var description = (IParameterDescriptionContainer)data.GetMachineObjectDescription(machineObject.DescriptionName);
            var parameter = (ParameterDescription<MachineObjectReference>)description.GetParameterDescription(request.parameterName);
            return new GetMatchingMachineObjectsResponse(ToXml(data.GetMatchingObjects(machineObject, parameter)));
        }

        public bool HasMachineObjects(ReferenceType reference)
        {
            return data.HasMachineObject(ToApi(reference));
        }

        public GetMachineObjectTreeResponse GetMachineObjectTree(GetMachineObjectTreeRequest request)
        {
            var trees = request.reference == null
                ? data.GetMachineObjectTrees()
                : new[] { data.GetMachineObjectTree(ToApi(request.reference)) };
            return new GetMachineObjectTreeResponse(trees.Where(tree => tree != null).Select(ToXml).ToArray());
        }

        public MachineObjectDescriptionType GetMachineObjectDescriptionByInstance(ReferenceType reference)
        {
            throw NotServed("GetMachineObjectDescriptionByInstance");
        }

        public GetSupportedMachineObjectChildrenResponse GetSupportedMachineObjectChildren(GetSupportedMachineObjectChildrenRequest request)
        {
            return new GetSupportedMachineObjectChildrenResponse(data.GetSupportedMachineObjectChildren(ToApi(request.reference)).Select(ToXml).ToArray());
        }

        public GetUtilityActivitiesResponse GetUtilityActivities(GetUtilityActivitiesRequest request)
        {
            return new GetUtilityActivitiesResponse(data.GetUtilityActivities(ToApi(request.machineObjectReference)).Select(ToXml).ToArray());
        }

        public bool LockResource(System.Guid clientId, RobotResources resource)
        {
            return control.LockResource(clientId, resource);
        }

        public bool UnlockResource(System.Guid clientId, RobotResources resource)
        {
            return control.UnlockResource(clientId, resource);
        }

        public bool CanLockResource(System.Guid clientId, RobotResources resource)
        {
            return control.CanLockResource(clientId, resource);
        }

        public SetActivityExecutionMode1 EnterActivityExecutionMode(SetActivityExecutionMode request)
        {
            control.EnterActivityExecutionMode(request.clientId);
            return new SetActivityExecutionMode1();
        }

        public StateDescriptionType GetStateDescription()
        {
            return ToXml(control.GetStateDescription());
        }

        public GetRunningActivitiesResponse GetRunningActivities(GetRunningActivitiesRequest request)
        {
            return new GetRunningActivitiesResponse(execution.GetRunningActivities(request.robotResource).Select(XmlObjectFactory.CreateActivity).ToArray());
        }

        public void MoveToPositionSynchronized(System.Guid clientId, ReferenceType objectReference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, double position)
        {
            execution.MoveToPositionSynchronized(clientId, ToApi(objectReference), firstAxis, secondAxis, robotPart, new Quantity(position, "m"));
        }

        public void MoveToPosition(System.Guid clientId, ReferenceType objectReference, RobotAxis robotAxis, RobotPart robotPart, double position, bool waitForTermination)
        {
            execution.MoveToPosition(clientId, ToApi(objectReference), robotAxis, robotPart, new Quantity(position, "m"), waitForTermination);
        }

        public void MoveToolToPosition(System.Guid clientId, ReferenceType objectReference, Vector position)
        {
            execution.MoveToolToPosition(clientId, ToApi(objectReference), ToApi(position));
        }

        public void MoveHeadToPosition(System.Guid clientId, ReferenceType objectReference, Vector position)
        {
            execution.MoveHeadToPosition(clientId, ToApi(objectReference), ToApi(position));
        }

        public double GetPosition(ReferenceType reference, RobotAxis robotAxis, RobotPart robotPart)
        {
            return execution.GetPosition(ToApi(reference), robotAxis, robotPart).ValueSI;
        }

        public Vector GetToolPosition(ReferenceType reference)
        {
            return XmlObjectFactory.CreateVector(execution.GetToolPosition(ToApi(reference)));
        }

        public Vector GetToolTipPosition(ReferenceType reference)
        {
            return XmlObjectFactory.CreateVector(execution.GetToolTipPosition(ToApi(reference)));
        }

        public Vector GetHeadPosition(ReferenceType reference)
        {
            return XmlObjectFactory.CreateVector(execution.GetHeadPosition(ToApi(reference)));
        }

        public void DisableTeaching(System.Guid clientId, ReferenceType objectReference)
        {
            control.DisableTeaching(clientId, ToApi(objectReference));
        }

        public void EnableTeaching(System.Guid clientId, TeachingMode mode, ReferenceType objectReference)
        {
            control.EnableTeaching(clientId, mode, ToApi(objectReference));
        }

        public void ExecuteActivity(System.Guid clientId, ActivityType activityData)
        {
            execution.ExecuteActivity(clientId, ToApi(activityData));
        }

        public void PauseActivityExecution(System.Guid clientId)
        {
            execution.PauseActivityExecution(clientId);
        }

        public void ResumeActivityExecution(System.Guid clientId)
        {
            execution.ResumeActivityExecution(clientId);
        }

        #region helpers of these operations

        /// <summary>
        /// The backup archive of the given file name.
        /// </summary>
        private BackupArchiveData FindBackup(string backupFilePath)
        {
            return maintenance.GetBackupArchives().First(backup => backup.FileName == backupFilePath);
        }

        /// <summary>
        /// The simulation's service lock, or the fault that it has none.
        /// </summary>
        private IServiceLockService ServiceLock(string operation)
        {
            var serviceLock = machine.GetService<IServiceLockService>();
            if (serviceLock == null)
            {
                throw NotServed(operation);
            }
            return serviceLock;
        }

        private static SystemMessageType ToXml(ISystemMessage message)
        {
            return new SystemMessageType
            {
                id = message.Id,
                localizationKey = message.LocalizationKey,
                severity = message.MessageSeverity,
                created = message.Created,
                message = message.UntranslatableBackupMessage,
                Arguments = message.Arguments.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)).ToArray(),
                Actions = message.AvailableActions.Select(a => a.Action).ToArray()
            };
        }

        private static PalBusDeviceType ToXml(PalBusDeviceData device)
        {
            return new PalBusDeviceType
            {
                firmwareVersion = device.FirmwareVersion,
                hardwareRevision = device.HardwareRevision,
                hardwareType = device.HardwareType,
                MachineObject = ToXml(device.MachineObject)
            };
        }

        private static BackupArchiveType ToXml(BackupArchiveData backup)
        {
            return new BackupArchiveType
            {
                fileName = backup.FileName,
                backupType = backup.BackupType.ToString(),
                created = backup.Created,
                comment = backup.Comment,
                version = Convert.ToString(backup.Version)
            };
        }

        private static MachineObjectTreeType ToXml(ITree<MachineObjectReference> tree)
        {
            return new MachineObjectTreeType
            {
                Node = ToXml(tree.Node),
                Children = tree.Children.Select(ToXml).ToArray()
            };
        }

        #endregion
    }
}
