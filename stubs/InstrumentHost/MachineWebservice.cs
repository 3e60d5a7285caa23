// Stands in for the instrument's server (the robot's own web service, which cannot be had): the
// machine web service of the PalPlus API (011's contract PalPlusMachineWebserviceSoap). Each
// operation hands on to the project's own simulation (011's Simulation on the shipped machine
// configuration), converting with 011's own converters (Remote/XmlObjectFactory,
// Remote/DataObjectFactory). This part holds the service's state, its conversions and the
// operations a client calls to connect, read the machine and execute activities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Cryptography;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Session;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Routing;
using ApiVector = Telbezo.Palplus.Base.Mathematics.Vector;

namespace InstrumentHost
{
    /// <summary>
    /// The machine web service of the stand-in instrument. One instance serves every client; calls
    /// run at the same time (an activity call does not hold up the event polling of its client).
    /// </summary>
    [ServiceBehavior(Namespace = "http://api.example/pal3/api/v1/",
                     InstanceContextMode = InstanceContextMode.Single,
                     ConcurrencyMode = ConcurrencyMode.Multiple,
                     UseSynchronizationContext = false,
                     IncludeExceptionDetailInFaults = true)]
    [PalFaults]
    internal partial class MachineWebservice : PalPlusMachineWebserviceSoap, IPlainTextPage, IDisposable
    {
        private readonly IServiceFactory machine;
        private readonly IMachineDataService data;
        private readonly IMachineControlService control;
        private readonly IMachineExecutionService execution;
        private readonly IMachineStatusService status;
        private readonly IMachineLocalService local;
        private readonly IMachineMaintenanceService maintenance;
        private readonly ILogbookDataService logbook;

        /// <summary>
        /// Identifies this run of the service; a client that sees it change knows the event ids
        /// start anew.
        /// </summary>
        private readonly Guid runtimeId = Guid.NewGuid();

        public MachineWebservice(IServiceFactory machine)
        {
            if (machine == null)
            {
                throw new ArgumentNullException("machine");
            }
            this.machine = machine;
            data = machine.GetService<IMachineDataService>();
            control = machine.GetService<IMachineControlService>();
            execution = machine.GetService<IMachineExecutionService>();
            status = machine.GetService<IMachineStatusService>();
            local = machine.GetService<IMachineLocalService>();
            maintenance = machine.GetService<IMachineMaintenanceService>();
            logbook = machine.GetService<ILogbookDataService>();
            eventing = new EventingService(new NetTcpTransportFactory());
            SubscribeMachineEvents();
            StartScheduler();
        }

        public void Dispose()
        {
            UnsubscribeMachineEvents();
            StopScheduler();
        }

        #region conversions

        private static ReferenceType ToXml(MachineObjectReference reference)
        {
            return XmlObjectFactory.CreateMachineObjectReference(reference);
        }

        private static ReferenceType[] ToXml(IEnumerable<MachineObjectReference> references)
        {
            return references == null ? null : references.Select(XmlObjectFactory.CreateMachineObjectReference).ToArray();
        }

        private static MachineObjectType[] ToXml(IEnumerable<IMachineObjectData> machineObjects)
        {
            return machineObjects == null ? null : machineObjects.Select(XmlObjectFactory.CreateMachineObject).ToArray();
        }

        private static MachineObjectDescriptionType ToXml(IMachineObjectDescriptionData description)
        {
            return description == null ? null : new MachineObjectDescriptionType
            {
                name = description.Name,
                Definition = XmlObjectFactory.WriteXml("MachineObjectDescription", (IXmlSerializable)description)
            };
        }

        private static CapabilityDescriptionType ToXml(ICapabilityDescriptionData description)
        {
            return description == null ? null : new CapabilityDescriptionType
            {
                name = description.Name,
                Definition = XmlObjectFactory.WriteXml("CapabilityDescription", (IXmlSerializable)description)
            };
        }

        private static ActivityDescriptionType ToXml(IActivityDescriptionData description)
        {
            return description == null ? null : new ActivityDescriptionType
            {
                name = description.ActivityName,
                Definition = XmlObjectFactory.WriteXml("ActivityDescription", (IXmlSerializable)description)
            };
        }

        private static ActivityResultType ToXml(IActivityResultData result)
        {
            return new ActivityResultType
            {
                activityName = result.ActivityName,
                Data = XmlObjectFactory.WriteXml("ActivityResult", (IXmlSerializable)result)
            };
        }

        private static StateDescriptionType ToXml(StateDescription state)
        {
            if (state == null)
            {
                return null;
            }
            var xml = new StateDescriptionType
            {
                reservationMode = state.ReservationMode == AccessMode.Exclusive ? StateDescriptionTypeReservationMode.Exclusive : StateDescriptionTypeReservationMode.Shared,
                lockedResources = state.LockedResources
            };
            switch (state.OperationState)
            {
                case MachineOperationState.OperationSetup:
                    xml.machineOperationState = StateDescriptionTypeMachineOperationState.OperationSetup;
                    break;
                case MachineOperationState.BackupRestore:
                    xml.machineOperationState = StateDescriptionTypeMachineOperationState.BackupRestore;
                    break;
                case MachineOperationState.ServiceLock:
                    xml.machineOperationState = StateDescriptionTypeMachineOperationState.ServiceLock;
                    break;
                default:
                    xml.machineOperationState = StateDescriptionTypeMachineOperationState.ActivityExecution;
                    break;
            }
            return xml;
        }

        private static LogbookEntryType ToXml(ILogbookEntry entry)
        {
            return new LogbookEntryType
            {
                id = entry.Id.ToString("D"),
                message = entry.Message,
                messageType = entry.MessageType,
                timeStamp = entry.TimeStamp,
                utcOffsetInHours = entry.TimeStampOffset.Offset.TotalHours
            };
        }

        private static MachineObjectReference ToApi(ReferenceType reference)
        {
            return DataObjectFactory.CreateMachineObjectReference(reference);
        }

        private static List<MachineObjectReference> ToApi(IEnumerable<ReferenceType> references)
        {
            return (references ?? new ReferenceType[0]).Select(DataObjectFactory.CreateMachineObjectReference).ToList();
        }

        private static ApiVector ToApi(Vector vector)
        {
            return DataObjectFactory.CreateVector(vector);
        }

        private IMachineObjectData ToApi(MachineObjectType machineObject)
        {
            return DataObjectFactory.CreateMachineObject(data.GetMachineObjectDescription(machineObject.descriptionName), machineObject);
        }

        private IActivityData ToApi(ActivityType activity)
        {
            return DataObjectFactory.CreateActivity(data.GetActivityDescription(activity.activityName, true), activity);
        }

        private static StatusMessage ToApi(StatusMessageType message)
        {
            return new StatusMessage(
                string.IsNullOrEmpty(message.context) ? Guid.Empty : new Guid(message.context),
                message.key,
                message.message,
                (message.Items ?? new string[0]).Select(DataObjectFactory.ToFormattableArgument).ToArray(),
                message.displaydurationms);
        }

        #endregion

        /// <summary>
        /// The fault for an operation of the contract that the simulation does not have; the client
        /// raises it as a PalInvalidOperationException with this reason.
        /// </summary>
        private static FaultException NotServed(string operation)
        {
            return PalFaultsAttribute.CreateFault("PalInvalidOperationException",
                string.Format("The instrument stand-in does not serve {0}: the simulation has no such operation.", operation));
        }

        private static NotSupportedException NotServedAsynchronously()
        {
            return new NotSupportedException("The instrument stand-in serves the operations of the contract synchronously.");
        }

        #region connection

        /// <summary>
        /// The page at the HTTP address: "?version" gives the protocol version of the service.
        /// </summary>
        public Message Get(Message request)
        {
            object property;
            var http = request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property) ? (HttpRequestMessageProperty)property : null;
            if (http != null && http.QueryString == "version")
            {
                return PlainTextReplyEncodingBindingElement.CreateReply(
                    "PalPlusWebservice\r\nVersion:" + ProtocolVersions.PalPlusMachineWebserviceStub_Version + "\r\n", HttpStatusCode.OK);
            }
            return PlainTextReplyEncodingBindingElement.CreateReply("PalPlusWebservice\r\n", HttpStatusCode.NotFound);
        }

        public string CanOpenClientSession(Guid clientId, Guid clientAuthenticationToken, string role)
        {
            string information;
            return local.CanOpenClientSession(clientId, role, out information) ? "OK" : information;
        }

        public Guid OpenClientSession(Guid clientId, Guid clientAuthenticationToken, string role, string description)
        {
            local.OpenClientSession(clientId, ClientLocation.Remote, role, description);
            return clientId;
        }

        public void CloseClientSession(Guid clientId)
        {
            local.CloseClientSession(clientId);
        }

        public bool KeepAlive(Guid clientId)
        {
            return control.KeepAlive(clientId);
        }

        /// <summary>
        /// The protocol of 011's client, the features of this version of it, and the version of the
        /// descriptions (the key of the client's description cache).
        /// </summary>
        public string[] GetProtocolInformation()
        {
            return new ProtocolInformationWrapper
            {
                ProtocolVersion = ProtocolVersions.PalPlusMachineWebserviceStub_Version.ToString(),
                FeatureCode = ProtocolFeaturesManager.GetThisVersionFeatureCode(),
                DescriptionVersion = DescriptionVersion(),
                ProductVersion = data.GetSystemInformation().ProductVersion
            }.ToEntries();
        }

        /// <summary>
        /// A hash of all descriptions: clients keep the descriptions they fetched under it.
        /// </summary>
        private string DescriptionVersion()
        {
            var descriptions = data.GetMachineObjectDescriptions().Select(d => ToXml(d).Definition.OuterXml)
                .Concat(data.GetActivityDescriptions(true).Select(d => ToXml(d).Definition.OuterXml))
                .Concat(data.GetCapabilityDescriptions().Select(d => ToXml(d).Definition.OuterXml));
            return MD5Helper.CalculateMD5HashAsGuid(Guid.Empty, string.Concat(descriptions)).ToString("N");
        }

        public DataVersionType GetDataVersion()
        {
            return new DataVersionType
            {
                runtimeId = runtimeId.ToString("D"),
                machineObjectDataVersion = Convert.ToString(data.GetMachineObjectDataVersion()),
                activityDataVersion = Convert.ToString(data.GetActivityDataVersion())
            };
        }

        public SystemInformationType GetSystemInformation()
        {
            var information = data.GetSystemInformation();
            return information == null ? null : new SystemInformationType
            {
                name = information.Name,
                productId = information.ProductId,
                serialNumber = information.SerialNumber,
                softwareVersion = Convert.ToString(information.SoftwareVersion),
                productVersion = information.ProductVersion,
                protocolVersion = Convert.ToString(information.ProtocolVersion),
                changeSet = information.ChangeSet,
                edition = information.Edition,
                encryption = information.Encryption
            };
        }

        public SystemSettingsType GetSystemSettings()
        {
            return XmlObjectFactory.CreateSystemSettings(maintenance.GetSystemSettings());
        }

        #endregion

        #region descriptions

        public GetActivityDescriptionsResponse GetActivityDescriptions(GetActivityDescriptionsRequest request)
        {
            return new GetActivityDescriptionsResponse(data.GetActivityDescriptions(request.includeUnavailable).Select(ToXml).ToArray());
        }

        public GetActivityDescription1 GetActivityDescrtiption(GetActivityDescription request)
        {
            return new GetActivityDescription1(ToXml(data.GetActivityDescription(request.activityName, request.includeUnavailable)));
        }

        public GetMachineObjectDescriptionsResponse GetMachineObjectDescriptions(GetMachineObjectDescriptionsRequest request)
        {
            return new GetMachineObjectDescriptionsResponse(data.GetMachineObjectDescriptions().Select(ToXml).ToArray());
        }

        public MachineObjectDescriptionType GetMachineObjectDescription(string descriptionName)
        {
            return ToXml(data.GetMachineObjectDescription(descriptionName));
        }

        public GetCapabilityDescriptionsResponse GetCapabilityDescriptions(GetCapabilityDescriptionsRequest request)
        {
            return new GetCapabilityDescriptionsResponse(data.GetCapabilityDescriptions().Select(ToXml).ToArray());
        }

        public CapabilityDescriptionType GetCapabilityDescription(string capabilityName)
        {
            return ToXml(data.GetCapabilityDescription(capabilityName));
        }

        #endregion

        #region machine objects

        public GetMachineObjectsResponse GetMachineObjects(GetMachineObjectsRequest request)
        {
            return new GetMachineObjectsResponse(ToXml(data.GetMachineObjects(request.parameterFragment)));
        }

        public GetMachineObjectsRecursiveResponse GetMachineObjectsRecursive(GetMachineObjectsRecursiveRequest request)
        {
            return new GetMachineObjectsRecursiveResponse(ToXml(data.GetMachineObjects(request.parameterFragment, true)));
        }

        public GetMachineObjectsOfTypeResponse GetMachineObjectsOfType(GetMachineObjectsOfTypeRequest request)
        {
            return new GetMachineObjectsOfTypeResponse(ToXml(data.GetMachineObjects(ToApi(request.descriptionReference), request.parameterFragment, request.recurse)));
        }

        public MachineObjectType GetMachineObject(ReferenceType reference, ParameterFragment parameterFragment)
        {
            return XmlObjectFactory.CreateMachineObject(data.GetMachineObject(ToApi(reference), parameterFragment));
        }

        public MachineObjectType GetMachineObjectByGuid(Guid objectId, ParameterFragment parameterFragment)
        {
            return XmlObjectFactory.CreateMachineObject(data.GetMachineObject(objectId, parameterFragment));
        }

        public GetMachineObjectByNameResponse GetMachineObjectByName(GetMachineObjectByNameRequest request)
        {
            return new GetMachineObjectByNameResponse(ToXml(data.GetMachineObjectByName(request.name)));
        }

        public GetMachineObjectByNamePathResponse GetMachineObjectByNamePath(GetMachineObjectByNamePathRequest request)
        {
            return new GetMachineObjectByNamePathResponse(ToXml(data.GetMachineObjectByName(request.pathNames)));
        }

        public string[] GetMachineObjectPath(ReferenceType reference)
        {
            return data.GetMachineObjectPath(ToApi(reference)).ToArray();
        }

        public void SaveMachineObject(MachineObjectType machineObjectData)
        {
            data.SaveMachineObject(ToApi(machineObjectData));
        }

        #endregion

        #region activities

        public uint CreateActivitySession(Guid clientId, string sessionName)
        {
            return execution.CreateActivitySession(clientId, sessionName);
        }

        public void CloseActivitySession(uint scopeId)
        {
            execution.CloseActivitySession(scopeId);
        }

        /// <summary>
        /// Executes the activities one after the other and answers with their results once all
        /// have run; a failed activity is reported in its result.
        /// </summary>
        public ExecuteActivityAsyncResponse ExecuteActivityAsync(ExecuteActivityAsyncRequest request)
        {
            var call = request.asyncActivityExecutionData;
            var activities = (call.Activity ?? new ActivityType[0]).Select(ToApi).ToList();
            var pending = execution.BeginExecuteActivities(new Guid(call.clientId), (RobotResources)call.resource, activities, call.sessionId, null);
            return new ExecuteActivityAsyncResponse(execution.EndExecuteActivities(pending, false).Select(ToXml).ToArray());
        }

        public void EmitStatusMessage(uint activitySessionId, StatusMessageType statusMessage)
        {
            status.EmitStatusMessage(activitySessionId, ToApi(statusMessage));
        }

        #endregion
    }
}
