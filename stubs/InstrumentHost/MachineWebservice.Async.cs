// Stands in for the instrument's server (the robot's own web service, which cannot be had): the
// asynchronous halves of the contract. WCF dispatches every operation to its synchronous method
// (MachineWebservice.cs, MachineWebservice.Operations.cs); these pairs are never called by it.
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;

namespace InstrumentHost
{
    internal partial class MachineWebservice
    {
        /// <summary>
        /// Every member here is an explicit interface implementation that throws what
        /// NotServedAsynchronously returns instead of starting or completing the operation, so a
        /// caller that reaches a Begin or End through the PalPlusMachineWebserviceSoap interface
        /// gets an exception and never a result.
        /// </summary>
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetUnavailableTools(GetUnavailableToolsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetUnavailableToolsResponse PalPlusMachineWebserviceSoap.EndGetUnavailableTools(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSuspendSystemFeatures(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResumeSystemFeatures(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetAll(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetAll(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginAllowFwWebDownload(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        int PalPlusMachineWebserviceSoap.EndAllowFwWebDownload(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDisallowFwWebDownload(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndDisallowFwWebDownload(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExchangeNeedle(System.Guid toolId, System.Guid templateId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndExchangeNeedle(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForNeedleExchange(GetCandidatesForNeedleExchangeRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetCandidatesForNeedleExchangeResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForNeedleExchange(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginModifyProductNumber(System.Guid toolId, string newProductNumber, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndModifyProductNumber(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetSerialNumber(System.Guid clientId, string serialNumber, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndSetSerialNumber(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPushSmartSyringeData(System.Guid toolId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPushSmartSyringeData(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginReplacePlunger(System.Guid toolId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndReplacePlunger(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetValveDriveConfigurationFileNames(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetValveDriveConfigurationFileNames(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetValveDriveConfiguration(string filename, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        ValveDriveConfigurationType PalPlusMachineWebserviceSoap.EndGetValveDriveConfiguration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetAllValveDriveConfigurations(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        ValveDriveConfigurationType[] PalPlusMachineWebserviceSoap.EndGetAllValveDriveConfigurations(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginStoreValveDriveConfiguration(ValveDriveConfigurationType valveDriveConfig, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndStoreValveDriveConfiguration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDeleteValveDriveConfiguration(string filename, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndDeleteValveDriveConfiguration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginConnectDisconnectPluginLightAdapter(ReferenceType machineObject, bool connect, bool disable, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndConnectDisconnectPluginLightAdapter(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetAvailableLantronixAdapters(GetAvailableLantronixAdaptersRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetAvailableLantronixAdaptersResponse PalPlusMachineWebserviceSoap.EndGetAvailableLantronixAdapters(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginUpdateLantronixAdapter(ReferenceType machineObjectReference, LantronixAdapterInfoType adapterInfo, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndUpdateLantronixAdapter(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginAbortActivity(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndAbortActivity(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginAbortActivitySession(System.Guid clientId, uint sessionId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndAbortActivitySession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnterOperationSetupMode(SetOperationSetupMode request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        SetOperationSetupMode1 PalPlusMachineWebserviceSoap.EndEnterOperationSetupMode(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnterBackupRestoreMode(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEnterBackupRestoreMode(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetExclusiveAccess(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetExclusiveAccess(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetSharedAccess(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetSharedAccess(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSystemMessages(GetSystemMessagesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetSystemMessagesResponse PalPlusMachineWebserviceSoap.EndGetSystemMessages(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResolveAlarm(string messageId, int actionId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResolveAlarm(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGenerateObjectName(string machineObjectDescription, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string PalPlusMachineWebserviceSoap.EndGenerateObjectName(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateActivitySession(System.Guid clientId, string sessionName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        uint PalPlusMachineWebserviceSoap.EndCreateActivitySession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCloseActivitySession(uint scopeId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCloseActivitySession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginOpenSampleScope(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        uint PalPlusMachineWebserviceSoap.EndOpenSampleScope(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCloseSampleScope(uint scopeId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCloseSampleScope(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExecutePlausibilityChecks(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndExecutePlausibilityChecks(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEmitActivityEvent(uint scopeId, ActivityEventDataType activityEventData, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEmitActivityEvent(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEmitStatusMessage(uint activitySessionId, StatusMessageType statusMessage, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEmitStatusMessage(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityEvents(uint scopeId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        ActivityEventDataType[] PalPlusMachineWebserviceSoap.EndGetActivityEvents(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedStatusEndpoints(StatusSubscriptionType subscription, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetSupportedStatusEndpoints(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginAddDataLoggingSubscription(System.Guid clientId, StatusSubscriptionType subscription, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        int PalPlusMachineWebserviceSoap.EndAddDataLoggingSubscription(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginNotifyTopic(Notification notificationEvent, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndNotifyTopic(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCheckAccessLevels(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        AccessLevels PalPlusMachineWebserviceSoap.EndCheckAccessLevels(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRemoveDataLoggingSubscription(int subscriptionId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRemoveDataLoggingSubscription(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetStorageDeviceState(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndGetStorageDeviceState(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetDataLoggingUpdate(int subscriptionId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        StatusType PalPlusMachineWebserviceSoap.EndGetDataLoggingUpdate(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetIncompleteComposites(GetIncompleteCompositesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetIncompleteCompositesResponse PalPlusMachineWebserviceSoap.EndGetIncompleteComposites(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetIncompleteDeviceFunctions(ReferenceType composite, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetIncompleteDeviceFunctions(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetPalBusDevices(GetPalBusDevicesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetPalBusDevicesResponse PalPlusMachineWebserviceSoap.EndGetPalBusDevices(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetPalBusDevicesWithIdentification(GetPalBusDevicesWithIdentificationRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetPalBusDevicesWithIdentificationResponse PalPlusMachineWebserviceSoap.EndGetPalBusDevicesWithIdentification(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForDeviceFunction(GetCandidatesForDeviceFunctionRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetCandidatesForDeviceFunctionResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForDeviceFunction(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginAddToComposite(ReferenceType compositeMachineObject, ReferenceType child, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndAddToComposite(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRemoveFromComposite(ReferenceType child, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRemoveFromComposite(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMissingDevices(GetMissingDevicesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMissingDevicesResponse PalPlusMachineWebserviceSoap.EndGetMissingDevices(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForMissingDevice(GetCandidatesForMissingDeviceRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetCandidatesForMissingDeviceResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForMissingDevice(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginReplaceMissingDevice(ReferenceType oldMachineObject, ReferenceType newMachineObject, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndReplaceMissingDevice(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginChangeRobotType(ReferenceType oldRobotArm, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndChangeRobotType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginChangeRobotArmType(RobotResources moduleIdentification, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndChangeRobotArmType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRebrandModuleIdentification(RobotResources moduleIdentification, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRebrandModuleIdentification(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPurgeMachineObject(ReferenceType oldMachineObject, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPurgeMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEmitSystemMessage(string id, string localizationKey, SystemMessageSeverity severity, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEmitSystemMessage(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetDateTime(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        System.DateTime PalPlusMachineWebserviceSoap.EndGetDateTime(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetDateTime(System.DateTime newDateTime, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetDateTime(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSystemSettings(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        SystemSettingsType PalPlusMachineWebserviceSoap.EndGetSystemSettings(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedTimeZones(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetSupportedTimeZones(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedCultures(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetSupportedCultures(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedUICultures(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetSupportedUICultures(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetSystemSettings(SystemSettingsType settings, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetSystemSettings(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetNumberOfChunksForBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        int PalPlusMachineWebserviceSoap.EndGetNumberOfChunksForBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetBackup(GetBackupRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetBackupResponse PalPlusMachineWebserviceSoap.EndGetBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateDiagnosticsBackup(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCreateDiagnosticsBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateUserBackup(System.Guid clientId, string comment, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCreateUserBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginIsBackupRunning(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndIsBackupRunning(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetBackupArchives(GetBackupArchivesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetBackupArchivesResponse PalPlusMachineWebserviceSoap.EndGetBackupArchives(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRestoreBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRestoreBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCopyBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCopyBackup(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetConfiguration(string configurationName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetConfiguration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetConfigurations(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetConfigurations(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRestartSystem(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRestartSystem(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPrepareSystemForDowngradeToSeries1(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPrepareSystemForDowngradeToSeries1(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginShutdownSystem(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndShutdownSystem(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTestRountrip(TestRoundtrip request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        TestRoundtrip1 PalPlusMachineWebserviceSoap.EndTestRountrip(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTestExpensiveOperation(float input1, float input2, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        float PalPlusMachineWebserviceSoap.EndTestExpensiveOperation(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetAllMachineObjectParameters(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetAllMachineObjectParameters(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetMachineObjectParameters(ReferenceType reference, string[] parameterNames, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetMachineObjectParameters(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginImportTemplates(ImportTemplatesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        ImportTemplatesResponse PalPlusMachineWebserviceSoap.EndImportTemplates(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRegisterTemplates(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndRegisterTemplates(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExportTemplates(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndExportTemplates(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginImportDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndImportDeviceConfig(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExportDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndExportDeviceConfig(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPersistDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPersistDeviceConfig(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetTeachPoints(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetTeachPoints(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResetTeachingAndCalibration(string robotArmModuleIdentification, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResetTeachingAndCalibration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetStackDrawerMagnetPlateLocation(ReferenceType stackDrawer, StackDrawerMagnetPlateLocation location, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetStackDrawerMagnetPlateLocation(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetTeachingReference(Vector teachingReference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetTeachingReference(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetToolCalibration(RobotResources robotResource, ReferenceType machineObjectReference, Vector calibration, int referencePointId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetToolCalibration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTeach(TeachRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        TeachResponse PalPlusMachineWebserviceSoap.EndTeach(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExecuteToolTeachingAdapterAction(ReferenceType machineObjectReference, ToolTeachingAdapterAction action, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndExecuteToolTeachingAdapterAction(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnableToolEepromAccess(EnableToolAccess request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        EnableToolAccess1 PalPlusMachineWebserviceSoap.EndEnableToolEepromAccess(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDisableToolEepromAccess(DisableToolAccess request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        DisableToolAccess1 PalPlusMachineWebserviceSoap.EndDisableToolEepromAccess(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginIsToolEepromAccessEnabled(IsToolAccessEnabled request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        IsToolAccessEnabled1 PalPlusMachineWebserviceSoap.EndIsToolEepromAccessEnabled(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnableCollisionAvoidance(bool enable, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEnableCollisionAvoidance(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetIsTerminalOperation(bool isTerminalOperation, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetIsTerminalOperation(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectByGuid(System.Guid objectId, ParameterFragment parameterFragment, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndGetMachineObjectByGuid(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCanRename(ReferenceType machineObject, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndCanRename(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetRenameMode(ReferenceType machineObject, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        RenameMode PalPlusMachineWebserviceSoap.EndGetRenameMode(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginRenameMachineObject(ReferenceType machineObject, string newName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndRenameMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEventMessages(GetEventMessagesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetEventMessagesResponse PalPlusMachineWebserviceSoap.EndGetEventMessages(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetAllLogbookEntries(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetAllLogbookEntries(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetAllLogbookEntriesOfType(SystemMessageSeverity type, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetAllLogbookEntriesOfType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTryDeleteEntry(System.Guid entryId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndTryDeleteEntry(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginStopAllCurrentlyRunningIdleDrifts(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndStopAllCurrentlyRunningIdleDrifts(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetNewestLogbookEntries(int count, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetNewestLogbookEntries(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetNewestLogbookEntriesOfType(int count, SystemMessageSeverity type, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetNewestLogbookEntriesOfType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetOldestLogbookEntries(int count, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetOldestLogbookEntries(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetOldestLogbookEntriesOfType(int count, SystemMessageSeverity type, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetOldestLogbookEntriesOfType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEntriesFromDay(System.DateTime day, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        LogbookEntryType[] PalPlusMachineWebserviceSoap.EndGetEntriesFromDay(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityDates(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        System.DateTime[] PalPlusMachineWebserviceSoap.EndGetActivityDates(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginActivateServiceLock(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndActivateServiceLock(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCheckServiceLockAvailable(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndCheckServiceLockAvailable(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEventMessagesForClient(GetEventMessagesForClientRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetEventMessagesForClientResponse PalPlusMachineWebserviceSoap.EndGetEventMessagesForClient(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnableEventTypesForClient(System.Guid clientSessionId, string[] types, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEnableEventTypesForClient(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEventMessageId(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        long PalPlusMachineWebserviceSoap.EndGetEventMessageId(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetDataVersion(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        DataVersionType PalPlusMachineWebserviceSoap.EndGetDataVersion(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetProtocolInformation(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetProtocolInformation(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSystemInformation(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        SystemInformationType PalPlusMachineWebserviceSoap.EndGetSystemInformation(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectByName(GetMachineObjectByNameRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectByNameResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectByName(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectByNamePath(GetMachineObjectByNamePathRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectByNamePathResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectByNamePath(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectPath(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string[] PalPlusMachineWebserviceSoap.EndGetMachineObjectPath(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObject(ReferenceType reference, ParameterFragment parameterFragment, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndGetMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetObstacles(GetObstaclesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetObstaclesResponse PalPlusMachineWebserviceSoap.EndGetObstacles(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSaveMachineObject(MachineObjectType machineObjectData, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSaveMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginSetSignal(ReferenceType inputSignal, bool signalOn, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndSetSignal(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPersistMachineConfiguration(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPersistMachineConfiguration(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateMachineObject(ReferenceType referenceObject, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndCreateMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateMachineObjectChild(ReferenceType referenceObject, ReferenceType parentReference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndCreateMachineObjectChild(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCopyMachineObject(ReferenceType machineObjectSource, string targetName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndCopyMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateVial(RegisterVolatileObject request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        RegisterVolatileObject1 PalPlusMachineWebserviceSoap.EndCreateVial(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetVolatileObject(ReferenceType machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectType PalPlusMachineWebserviceSoap.EndGetVolatileObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDeleteMachineObject(ReferenceType objectReference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndDeleteMachineObject(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsReferences(GetMachineObjectsReferencesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectsReferencesResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsReferences(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMatchingMachineObjects(GetMatchingMachineObjectsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMatchingMachineObjectsResponse PalPlusMachineWebserviceSoap.EndGetMatchingMachineObjects(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjects(GetMachineObjectsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectsResponse PalPlusMachineWebserviceSoap.EndGetMachineObjects(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginHasMachineObjects(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndHasMachineObjects(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsRecursive(GetMachineObjectsRecursiveRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectsRecursiveResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsRecursive(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsOfType(GetMachineObjectsOfTypeRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectsOfTypeResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsOfType(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectTree(GetMachineObjectTreeRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectTreeResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectTree(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectDescriptionByInstance(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectDescriptionType PalPlusMachineWebserviceSoap.EndGetMachineObjectDescriptionByInstance(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectDescriptions(GetMachineObjectDescriptionsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetMachineObjectDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectDescriptions(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedMachineObjectChildren(GetSupportedMachineObjectChildrenRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetSupportedMachineObjectChildrenResponse PalPlusMachineWebserviceSoap.EndGetSupportedMachineObjectChildren(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectDescription(string descriptionName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        MachineObjectDescriptionType PalPlusMachineWebserviceSoap.EndGetMachineObjectDescription(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCapabilityDescriptions(GetCapabilityDescriptionsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetCapabilityDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetCapabilityDescriptions(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCapabilityDescription(string capabilityName, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        CapabilityDescriptionType PalPlusMachineWebserviceSoap.EndGetCapabilityDescription(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityDescriptions(GetActivityDescriptionsRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetActivityDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetActivityDescriptions(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityDescrtiption(GetActivityDescription request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetActivityDescription1 PalPlusMachineWebserviceSoap.EndGetActivityDescrtiption(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetUtilityActivities(GetUtilityActivitiesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetUtilityActivitiesResponse PalPlusMachineWebserviceSoap.EndGetUtilityActivities(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginLockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndLockResource(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginUnlockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndUnlockResource(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCanLockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndCanLockResource(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginKeepAlive(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        bool PalPlusMachineWebserviceSoap.EndKeepAlive(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCanOpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        string PalPlusMachineWebserviceSoap.EndCanOpenClientSession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginOpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role, string description, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        System.Guid PalPlusMachineWebserviceSoap.EndOpenClientSession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCloseClientSession(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndCloseClientSession(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnterActivityExecutionMode(SetActivityExecutionMode request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        SetActivityExecutionMode1 PalPlusMachineWebserviceSoap.EndEnterActivityExecutionMode(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetStateDescription(System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        StateDescriptionType PalPlusMachineWebserviceSoap.EndGetStateDescription(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetRunningActivities(GetRunningActivitiesRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        GetRunningActivitiesResponse PalPlusMachineWebserviceSoap.EndGetRunningActivities(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginMoveToPositionSynchronized(System.Guid clientId, ReferenceType objectReference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, double position, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndMoveToPositionSynchronized(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginMoveToPosition(System.Guid clientId, ReferenceType objectReference, RobotAxis robotAxis, RobotPart robotPart, double position, bool waitForTermination, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndMoveToPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginMoveToolToPosition(System.Guid clientId, ReferenceType objectReference, Vector position, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndMoveToolToPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginMoveHeadToPosition(System.Guid clientId, ReferenceType objectReference, Vector position, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndMoveHeadToPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetPosition(ReferenceType reference, RobotAxis robotAxis, RobotPart robotPart, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        double PalPlusMachineWebserviceSoap.EndGetPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetToolPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        Vector PalPlusMachineWebserviceSoap.EndGetToolPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetToolTipPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        Vector PalPlusMachineWebserviceSoap.EndGetToolTipPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetHeadPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        Vector PalPlusMachineWebserviceSoap.EndGetHeadPosition(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDisableTeaching(System.Guid clientId, ReferenceType objectReference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndDisableTeaching(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnableTeaching(System.Guid clientId, TeachingMode mode, ReferenceType objectReference, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndEnableTeaching(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExecuteActivity(System.Guid clientId, ActivityType activityData, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndExecuteActivity(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginPauseActivityExecution(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndPauseActivityExecution(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginResumeActivityExecution(System.Guid clientId, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        void PalPlusMachineWebserviceSoap.EndResumeActivityExecution(System.IAsyncResult result) { throw NotServedAsynchronously(); }

        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExecuteActivityAsync(ExecuteActivityAsyncRequest request, System.AsyncCallback callback, object asyncState) { throw NotServedAsynchronously(); }
        ExecuteActivityAsyncResponse PalPlusMachineWebserviceSoap.EndExecuteActivityAsync(System.IAsyncResult result) { throw NotServedAsynchronously(); }
    }
}
