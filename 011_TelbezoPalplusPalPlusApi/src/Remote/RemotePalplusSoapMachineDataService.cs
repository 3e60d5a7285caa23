/*
 * Serves the machine data interface for a remote machine by forwarding each operation through Call
 * to the SOAP client. XmlObjectFactory converts the arguments and DataObjectFactory converts the
 * replies. Connection state and proxy handling are delegated to the owning
 * RemotePalPlusMachineService, whose description cache this class shares. The Fetch methods fill
 * that cache in bulk, and the single-description getters fill it when a lookup misses. Each
 * machine object is completed with the description named by its descriptionName, which may cost a
 * further server call the first time a type is seen. A null reply array is treated as empty, and
 * lists are built eagerly with ToList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Vector = Telbezo.Palplus.Base.Mathematics.Vector;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// The machine data service of a remote machine, called over the web service client of the
    /// remote machine service. Descriptions are kept in the description cache of that service and
    /// fetched from the server only when they are not there.
    /// </summary>
    internal class RemotePalplusSoapMachineDataService : RemoteServiceBase, IMachineDataService
    {
        private readonly RemotePalPlusMachineService remote;
        /// <summary>
        /// May be null: construction still succeeds, and the absence shows only when Client is
        /// read.
        /// </summary>
        private readonly PalPlusMachineWebserviceSoapClient soapClient;

        public RemotePalplusSoapMachineDataService(RemotePalPlusMachineService remote, PalPlusMachineWebserviceSoapClient soapClient)
        {
            if (remote == null)
            {
                throw new ArgumentNullException("remote");
            }
            this.remote = remote;
            this.soapClient = soapClient;
        }

        #region RemoteServiceBase

        /// <summary>
        /// Connection state comes from the owning service, so this class and the remote service
        /// always report the same endpoint and state.
        /// </summary>
        public override Uri ConnectedEndpoint
        {
            get { return remote.ConnectedEndpoint; }
        }

        public override bool IsConnected
        {
            get { return remote.IsConnected; }
        }

        /// <summary>
        /// Opening and closing act on the owning service's proxy; the readonly soapClient field
        /// stays the client passed to the constructor.
        /// </summary>
        protected internal override void OpenProxy(Uri endpoint)
        {
            remote.OpenProxy(endpoint);
        }

        protected internal override void CloseProxy()
        {
            remote.CloseProxy();
        }

        #endregion

        /// <summary>
        /// The changes are reported by the remote machine service, which receives the events.
        /// </summary>
        public event EventHandler<MachineObjectEventArgs> MachineObjectChanged;

        public event EventHandler<ActivityEventArgs> ActivityChanged;

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool UsesConfigurationCache
        {
            get { return false; }
        }

        /// <summary>
        /// The cache belongs to the remote service, so descriptions fetched here are visible there
        /// and the other way round.
        /// </summary>
        private DescriptionDataCache Descriptions
        {
            get { return remote._descriptionDataCache; }
        }

        private PalPlusMachineWebserviceSoapClient Client
        {
            get
            {
                // Every operation fails with this exception at the moment it reads Client, not at
                // construction.
                if (soapClient == null)
                {
                    throw new System.ServiceModel.CommunicationException("The service is not connected.");
                }
                return soapClient;
            }
        }

        private static ReferenceType ToXml(MachineObjectReference reference)
        {
            return XmlObjectFactory.CreateMachineObjectReference(reference);
        }

        private static IEnumerable<MachineObjectReference> ToReferences(IEnumerable<ReferenceType> references)
        {
            // ToList converts the whole list before returning; a null reply gives an empty list.
            return (references ?? new ReferenceType[0]).Select(DataObjectFactory.CreateMachineObjectReference).ToList();
        }

        private IMachineObjectData ToMachineObject(MachineObjectType machineObject)
        {
            if (machineObject == null)
            {
                return null;
            }
            // The description is found by name, from the cache or the server. Converting objects
            // of a type not seen before therefore costs one extra call, and later objects of that
            // type use the cache.
            return DataObjectFactory.CreateMachineObject(GetMachineObjectDescription(machineObject.descriptionName), machineObject);
        }

        private IEnumerable<IMachineObjectData> ToMachineObjects(IEnumerable<MachineObjectType> machineObjects)
        {
            // Materialized at once, so all description lookups and their server calls happen
            // inside this method.
            return (machineObjects ?? new MachineObjectType[0]).Select(ToMachineObject).ToList();
        }

        #region Protocol and descriptions

        /// <summary>
        /// Reads the server's protocol information and sets the protocol features it offers.
        /// </summary>
        public ProtocolInformationWrapper UpdateFeaturesAndGetProtocolInfo()
        {
            // The protocol information is read first; its feature code, when present, decides the
            // features on its own.
            var information = new ProtocolInformationWrapper(Call(() => Client.GetProtocolInformation()));
            var features = (ProtocolFeaturesManager)remote.Features;
            if (!string.IsNullOrEmpty(information.FeatureCode))
            {
                features.SetByFeatureCode(information.FeatureCode);
            }
            else
            {
                // Without a feature code, a second call reads the system information and the
                // product version decides the features. If neither is known, the features are left
                // as they were.
                var systemInformation = GetSystemInformation();
                if (systemInformation != null && systemInformation.ProductVersion != null)
                {
                    features.SetByVersion(systemInformation.ProductVersion);
                }
            }
            return information;
        }

        public void FetchActivityDescriptions()
        {
            // Each description from the server is handed to the cache's update; a null reply
            // changes nothing.
            foreach (var description in Call(() => Client.GetActivityDescriptions(true)) ?? new ActivityDescriptionType[0])
            {
                Descriptions.UpdateActivityDescription(DataObjectFactory.CreateActivityDescription(description));
            }
        }

        public void FetchMachineObjectDescriptions()
        {
            foreach (var description in Call(() => Client.GetMachineObjectDescriptions()) ?? new MachineObjectDescriptionType[0])
            {
                Descriptions.UpdateMachineObjectDescription(DataObjectFactory.CreateMachineObjectDescription(description));
            }
        }

        public void FetchCapabilityDescriptions()
        {
            foreach (var description in Call(() => Client.GetCapabilityDescriptions()) ?? new CapabilityDescriptionType[0])
            {
                Descriptions.UpdateCapabilityDescription(DataObjectFactory.CreateCapabilityDescription(description));
            }
        }

        public IEnumerable<IActivityDescriptionData> GetActivityDescriptions()
        {
            return GetActivityDescriptions(false);
        }

        public IEnumerable<IActivityDescriptionData> GetActivityDescriptions(bool includeUnavailable)
        {
            // Answered from the cache only, with no server call, so it returns only what a Fetch
            // or a single lookup has already cached.
            return Descriptions.GetActivityDescriptions(includeUnavailable);
        }

        public IActivityDescriptionData GetActivityDescription(string activityName)
        {
            return GetActivityDescription(activityName, false);
        }

        /// <summary>
        /// Takes the description from the cache; one not cached yet is fetched from the server.
        /// </summary>
        public IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable)
        {
            // The cache and the server are both asked with true, so unavailable descriptions are
            // cached too; availability is applied only in the return.
            var description = Descriptions.GetActivityDescription(activityName, true);
            if (description == null)
            {
                description = DataObjectFactory.CreateActivityDescription(Call(() => Client.GetActivityDescrtiption(activityName, true)));
                if (description == null)
                {
                    return null;
                }
                Descriptions.UpdateActivityDescription(description);
            }
            // For example, a description whose IsAvailable is false gives null when
            // includeUnavailable is false and the description itself when it is true.
            return includeUnavailable || description.IsAvailable ? description : null;
        }

        public bool CheckActivityAvailability(string activityName)
        {
            // An activity counts as available only when its description exists and its IsAvailable
            // is true.
            return GetActivityDescription(activityName, false) != null;
        }

        public IEnumerable<IActivityDescriptionData> GetUtilityActivities(MachineObjectReference machineObjectReference)
        {
            // The cached instance is preferred for each description in the reply. On a cache miss
            // GetActivityDescription asks the server once more by name, and the conversion of the
            // reply item is used only if that also gives null.
            return (Call(() => Client.GetUtilityActivities(ToXml(machineObjectReference))) ?? new ActivityDescriptionType[0])
                .Select(d => GetActivityDescription(d.name, true) ?? DataObjectFactory.CreateActivityDescription(d))
                .ToList();
        }

        public Version GetActivityDataVersion()
        {
            var version = Call(() => Client.GetDataVersion());
            // Both version getters make the same server call and read a different field; a missing
            // or empty version gives null, and text with fewer than two parts makes new Version
            // throw.
            return version == null || string.IsNullOrEmpty(version.activityDataVersion) ? null : new Version(version.activityDataVersion);
        }

        public Version GetMachineObjectDataVersion()
        {
            var version = Call(() => Client.GetDataVersion());
            return version == null || string.IsNullOrEmpty(version.machineObjectDataVersion) ? null : new Version(version.machineObjectDataVersion);
        }

        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
        {
            // Cache only, like the other list getters for descriptions.
            return Descriptions.GetCapabilityDescriptions();
        }

        public ICapabilityDescriptionData GetCapabilityDescription(string capabilityName)
        {
            // A miss is fetched by name and cached only when the server returns one. Unlike
            // activities, no availability filter applies.
            var description = Descriptions.GetCapabilityDescription(capabilityName);
            if (description == null)
            {
                description = DataObjectFactory.CreateCapabilityDescription(Call(() => Client.GetCapabilityDescription(capabilityName)));
                if (description != null)
                {
                    Descriptions.UpdateCapabilityDescription(description);
                }
            }
            return description;
        }

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
        {
            return Descriptions.GetMachineObjectDescriptions();
        }

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptionsByCapability(string capability)
        {
            // Only cached machine object descriptions are searched, so a type not yet fetched is
            // missing from the result.
            return GetMachineObjectDescriptions().Where(d => d.HasCapability(capability)).ToList();
        }

        public IEnumerable<IMachineObjectDescriptionData> GetSupportedMachineObjectChildren(MachineObjectReference reference)
        {
            // Each supported child type is taken from the cache, fetched by name on a miss, and
            // only as a last resort converted from the reply item itself.
            return (Call(() => Client.GetSupportedMachineObjectChildren(ToXml(reference))) ?? new MachineObjectDescriptionType[0])
                .Select(d => GetMachineObjectDescription(d.name) ?? DataObjectFactory.CreateMachineObjectDescription(d))
                .ToList();
        }

        /// <summary>
        /// Takes the description from the cache; one not cached yet is fetched from the server.
        /// </summary>
        public IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName)
        {
            // A null name gives null before any lookup, which also covers objects in a reply that
            // carry no descriptionName.
            if (descriptionName == null)
            {
                return null;
            }
            var description = Descriptions.GetMachineObjectDescription(descriptionName);
            if (description == null)
            {
                description = DataObjectFactory.CreateMachineObjectDescription(Call(() => Client.GetMachineObjectDescription(descriptionName)));
                if (description != null)
                {
                    Descriptions.UpdateMachineObjectDescription(description);
                }
            }
            return description;
        }

        #endregion

        #region System

        public ISystemInformation GetSystemInformation()
        {
            // A null reply gives null through the factory.
            return DataObjectFactory.CreateSystemInformation(Call(() => Client.GetSystemInformation()));
        }

        public IEnumerable<ISystemMessage> GetSystemMessages()
        {
            // A null reply gives an empty list; each message's numeric arguments become numbers in
            // the conversion.
            return (Call(() => Client.GetSystemMessages()) ?? new SystemMessageType[0]).Select(DataObjectFactory.CreateSystemMessage).ToList();
        }

        #endregion

        #region Machine objects

        public IEnumerable<IMachineObjectData> GetMachineObjectByName(string name)
        {
            return ToMachineObjects(Call(() => Client.GetMachineObjectByName(name)));
        }

        public IEnumerable<IMachineObjectData> GetMachineObjectByName(IEnumerable<string> pathNames)
        {
            // The names are copied to an array before the call, so the sequence is enumerated only
            // once.
            var path = pathNames.ToArray();
            return ToMachineObjects(Call(() => Client.GetMachineObjectByNamePath(path)));
        }

        public IEnumerable<string> GetMachineObjectPath(MachineObjectReference reference)
        {
            return Call(() => Client.GetMachineObjectPath(ToXml(reference))) ?? new string[0];
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment, bool avoidCache)
        {
            return GetMachineObject(objectReference, parameterFragment);
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment)
        {
            return ToMachineObject(Call(() => Client.GetMachineObject(ToXml(objectReference), parameterFragment)));
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference)
        {
            // Requests every parameter of the object.
            return GetMachineObject(objectReference, ParameterFragment.All);
        }

        public IMachineObjectData GetMachineObject(Guid objectId, ParameterFragment parameterFragment)
        {
            return ToMachineObject(Call(() => Client.GetMachineObjectByGuid(objectId, parameterFragment)));
        }

        public IMachineObjectData GetMachineObjectParent(IMachineObjectData childObject, ParameterFragment parameterFragment)
        {
            if (childObject == null)
            {
                throw new ArgumentNullException("childObject");
            }
            // An object without a parent gives null without a server call; otherwise the parent is
            // looked up by its reference.
            return childObject.Parent == null ? null : GetMachineObject(childObject.Parent, parameterFragment);
        }

        public bool HasMachineObject(MachineObjectReference reference)
        {
            return Call(() => Client.HasMachineObjects(ToXml(reference)));
        }

        public IMachineObjectData CreateMachineObject(MachineObjectReference reference)
        {
            return ToMachineObject(Call(() => Client.CreateMachineObject(ToXml(reference))));
        }

        public IMachineObjectData CreateMachineObject(MachineObjectReference child, MachineObjectReference parent)
        {
            return CreateMachineObject(child, parent, null);
        }

        /// <summary>
        /// Creates an object as child of the parent; a given id is passed as the id of the new
        /// object's reference.
        /// </summary>
        public IMachineObjectData CreateMachineObject(MachineObjectReference child, MachineObjectReference parent, Guid? newObjectId)
        {
            // With a given id, a new reference is built from the child's description and name
            // together with that id; without one, the child reference is sent as it is.
            var reference = newObjectId.HasValue ? MachineObjectReference.FromObject(child.DescriptionName, child.ObjectName, newObjectId.Value) : child;
            // Without a parent the object is created on its own; with one, the service creates it
            // as that parent's child.
            return ToMachineObject(parent == null
                ? Call(() => Client.CreateMachineObject(ToXml(reference)))
                : Call(() => Client.CreateMachineObjectChild(ToXml(reference), ToXml(parent))));
        }

        public IMachineObjectData CopyMachineObject(MachineObjectReference machineObjectSource, MachineObjectReference machineObjectTarget)
        {
            // Only the target's object name is sent; its description and id are not used.
            return ToMachineObject(Call(() => Client.CopyMachineObject(ToXml(machineObjectSource), machineObjectTarget.ObjectName)));
        }

        public MachineObjectReference CreateVial(MachineObjectReference target, int index, uint sampleScopeId)
        {
            // The reply is the new vial's reference, which becomes null when the service returns
            // none.
            return DataObjectFactory.CreateMachineObjectReference(Call(() => Client.CreateVial(ToXml(target), index, sampleScopeId)));
        }

        public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, uint sampleScopeId)
        {
            return GetVolatileObject(machineObjectReference, ParameterFragment.All, sampleScopeId);
        }

        public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId)
        {
            return ToMachineObject(Call(() => Client.GetVolatileObject(ToXml(machineObjectReference), parameterFragment, sampleScopeId)));
        }

        public void DeleteMachineObject(MachineObjectReference reference)
        {
            Call(() => Client.DeleteMachineObject(ToXml(reference)));
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects()
        {
            return GetMachineObjects(ParameterFragment.All, false);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference)
        {
            return GetMachineObjects(descriptionReference, ParameterFragment.All, false);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment)
        {
            return GetMachineObjects(descriptionReference, parameterFragment, false);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment)
        {
            return ToMachineObjects(Call(() => Client.GetMachineObjects(parameterFragment)));
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment, bool recurse)
        {
            // Without recursion the call falls back to the plain server operation for all objects.
            return recurse
                ? ToMachineObjects(Call(() => Client.GetMachineObjectsRecursive(parameterFragment)))
                : GetMachineObjects(parameterFragment);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment, bool recurse)
        {
            // This overload always uses the typed operation and passes recurse through to the
            // server.
            return ToMachineObjects(Call(() => Client.GetMachineObjectsOfType(ToXml(descriptionReference), parameterFragment, recurse)));
        }

        public ITree<MachineObjectReference> GetMachineObjectTree(MachineObjectReference machineObject)
        {
            var trees = Call(() => Client.GetMachineObjectTree(ToXml(machineObject)));
            // Only the first tree of the reply is used; an empty or null reply gives null.
            return trees == null || trees.Length == 0 ? null : DataObjectFactory.CreateMachineObjectTree(trees[0]);
        }

        /// <summary>
        /// The trees of all root objects: the tree operation without a reference.
        /// </summary>
        public IEnumerable<ITree<MachineObjectReference>> GetMachineObjectTrees()
        {
            // Every root tree is converted at once by ToList, each through the recursive factory.
            return (Call(() => Client.GetMachineObjectTree(null)) ?? new MachineObjectTreeType[0]).Select(DataObjectFactory.CreateMachineObjectTree).ToList();
        }

        public IEnumerable<MachineObjectReference> GetMachineObjectsReferences(MachineObjectReference reference)
        {
            return ToReferences(Call(() => Client.GetMachineObjectsReferences(ToXml(reference))));
        }

        public IEnumerable<MachineObjectReference> GetMatchingObjects(MachineObjectReference machineObjectReference, ParameterDescription<MachineObjectReference> parameter)
        {
            // Only the parameter's name is sent to the server.
            return ToReferences(Call(() => Client.GetMatchingMachineObjects(ToXml(machineObjectReference), parameter.Name)));
        }

        public string GenerateObjectName(MachineObjectReference descriptionReference)
        {
            // Only the description name of the reference is sent.
            return Call(() => Client.GenerateObjectName(descriptionReference.DescriptionName));
        }

        public IEnumerable<InaccessibleSpaceData> GetObstacles()
        {
            return (Call(() => Client.GetObstacles()) ?? new InaccessibleSpaceType[0]).Select(DataObjectFactory.CreateInaccessibleSpace).ToList();
        }

        public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference)
        {
            Call(() => Client.ResetAllMachineObjectParameters(ToXml(machineObjectReference)));
        }

        public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference, IEnumerable<IParameterDescription> parameters)
        {
            // The parameter names are copied to an array before the call.
            var names = parameters.Select(p => p.Name).ToArray();
            Call(() => Client.ResetMachineObjectParameters(ToXml(machineObjectReference), names));
        }

        public IEnumerable<IMachineObjectData> ImportTemplates(string pathToTemplateDirectory)
        {
            return ToMachineObjects(Call(() => Client.ImportTemplates(pathToTemplateDirectory)));
        }

        private static ReferenceType[] ToXml(List<MachineObjectReference> machineObjects)
        {
            // Each reference is converted on its own to the service's reference type for the
            // template and device config calls below.
            return machineObjects.Select(XmlObjectFactory.CreateMachineObjectReference).ToArray();
        }

        public void RegisterTemplates(List<MachineObjectReference> machineObjects)
        {
            Call(() => Client.RegisterTemplates(ToXml(machineObjects)));
        }

        public void ExportTemplates(List<MachineObjectReference> machineObjects)
        {
            Call(() => Client.ExportTemplates(ToXml(machineObjects)));
        }

        public void ImportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            Call(() => Client.ImportDeviceConfig(ToXml(machineObjects)));
        }

        public void ExportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            Call(() => Client.ExportDeviceConfig(ToXml(machineObjects)));
        }

        public void PersistDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            Call(() => Client.PersistDeviceConfig(ToXml(machineObjects)));
        }

        public void PersistMachineConfiguration()
        {
            Call(() => Client.PersistMachineConfiguration());
        }

        public void SaveMachineObject(IMachineObjectData machineObjectData)
        {
            // The whole object, with its parameters, is turned into the service type before the
            // call.
            Call(() => Client.SaveMachineObject(XmlObjectFactory.CreateMachineObject(machineObjectData)));
        }

        public void SetSignal(MachineObjectReference inputSignal, bool signalOn)
        {
            Call(() => Client.SetSignal(ToXml(inputSignal), signalOn));
        }

        public void ResetTeachPoints()
        {
            Call(() => Client.ResetTeachPoints());
        }

        public void ResetTeachingAndCalibration(string robotArmModuleIdentification)
        {
            Call(() => Client.ResetTeachingAndCalibration(robotArmModuleIdentification));
        }

        public void SetStackDrawerMagnetPlateLocation(MachineObjectReference stackDrawer, StackDrawerMagnetPlateLocation location)
        {
            Call(() => Client.SetStackDrawerMagnetPlateLocation(ToXml(stackDrawer), location));
        }

        public void SetTeachingReference(Vector teachingReference)
        {
            Call(() => Client.SetTeachingReference(XmlObjectFactory.CreateVector(teachingReference)));
        }

        public void SetToolCalibration(RobotResources robotResource, MachineObjectReference machineObjectReference, Vector calibration, int referencePointId)
        {
            Call(() => Client.SetToolCalibration(robotResource, ToXml(machineObjectReference), XmlObjectFactory.CreateVector(calibration), referencePointId));
        }

        public void ExecuteToolTeachingAdapterAction(MachineObjectReference machineObjectReference, ToolTeachingAdapterAction action)
        {
            Call(() => Client.ExecuteToolTeachingAdapterAction(ToXml(machineObjectReference), action));
        }

        public TeachPositionsData Teach(RobotResources robotResource, MachineObjectReference machineObjectReference, IEnumerable<Vector> teachPoints)
        {
            // The points are converted eagerly; a null reply becomes TeachPositionsData.Empty
            // through the factory, never null.
            var points = teachPoints.Select(XmlObjectFactory.CreateVector).ToArray();
            return DataObjectFactory.CreateTeachPositions(Call(() => Client.Teach(robotResource, ToXml(machineObjectReference), points)));
        }

        #endregion

        #region Valve drive configurations

        public string[] GetValveDriveConfigurationFileNames()
        {
            // A null reply gives an empty array.
            return Call(() => Client.GetValveDriveConfigurationFileNames()) ?? new string[0];
        }

        public void SaveValveDriveConfiguration(string filename, byte[] data)
        {
            Call(() => Client.StoreValveDriveConfiguration(new ValveDriveConfigurationType { filename = filename, Data = data }));
        }

        public Stream GetValveDriveConfiguration(string filename)
        {
            var configuration = Call(() => Client.GetValveDriveConfiguration(filename));
            // The stream is read-only over the received bytes; a missing configuration or missing
            // data gives an empty stream rather than null.
            return new MemoryStream(configuration == null || configuration.Data == null ? new byte[0] : configuration.Data, false);
        }

        public void DeleteValveDriveConfiguration(string filename)
        {
            Call(() => Client.DeleteValveDriveConfiguration(filename));
        }

        #endregion
    }
}
