/*
 * Converts the web service's generated data types into the API's data objects, returning null for
 * a null input in most cases. Plain types are copied field by field, and text fields are parsed on
 * the way. GUIDs go through new Guid, enums through Enum.Parse, versions through Version and
 * addresses through IPAddress.Parse, so malformed text throws from those calls. Machine objects,
 * descriptions, activities and results carry an XML element, which ReadXml feeds to the object's
 * own IXmlSerializable reader. Objects that need a description are then completed through
 * IPartialSerialized, so a description has to be created before the objects that use it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Vector = Telbezo.Palplus.Base.Mathematics.Vector;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Creates the API data objects from the data types of the web service.
    /// </summary>
    internal static class DataObjectFactory
    {
        /// <summary>
        /// Returns null for null.
        /// </summary>
        public static MachineObjectReference CreateMachineObjectReference(ReferenceType reference)
        {
            if (reference == null)
            {
                return null;
            }
            // A capability name takes precedence over every other field: a reference that also
            // carries a name or an object id still becomes a capability reference.
            if (!string.IsNullOrEmpty(reference.capabilityName))
            {
                return MachineObjectReference.FromCapability(reference.capabilityName);
            }
            // With neither a name nor an id the reference denotes a description only; for example
            // descriptionName "X" with empty name and id gives FromDescription("X").
            if (string.IsNullOrEmpty(reference.name) && string.IsNullOrEmpty(reference.objectId))
            {
                return MachineObjectReference.FromDescription(reference.descriptionName);
            }
            // A reference with an id but no name also ends here and passes its empty name on; the
            // id text is parsed by new Guid, which throws FormatException for text that is not a
            // GUID.
            return string.IsNullOrEmpty(reference.objectId)
                ? MachineObjectReference.FromObject(reference.descriptionName, reference.name)
                : MachineObjectReference.FromObject(reference.descriptionName, reference.name, new Guid(reference.objectId));
        }

        public static Vector CreateVector(PalPlusWebservice.Vector vector)
        {
            // The vector must not be null, since its fields are read directly; a missing unit
            // becomes an empty string, so the API vector never holds a null unit.
            return new Vector(vector.x, vector.y, vector.z, vector.unit ?? string.Empty);
        }

        /// <summary>
        /// Reads an API object from the XML element a data type carries.
        /// </summary>
        private static T ReadXml<T>(XmlElement element, T instance) where T : IXmlSerializable
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "The data type carries no data.");
            }
            // Whitespace and comment nodes are skipped, so the object's ReadXml sees only
            // elements, attributes and text.
            var settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
            // The element is written out through OuterXml and parsed again, so the reader's
            // document starts with this element, whatever its parent document was.
            using (var reader = XmlReader.Create(new StringReader(element.OuterXml), settings))
            {
                // MoveToContent puts the reader on the root element, the start position
                // IXmlSerializable.ReadXml expects.
                reader.MoveToContent();
                instance.ReadXml(reader);
            }
            return instance;
        }

        /// <summary>
        /// Creates the machine object and completes it with its description.
        /// </summary>
        public static IMachineObjectData CreateMachineObject(IMachineObjectDescriptionData description, MachineObjectType machineObject)
        {
            if (machineObject == null)
            {
                return null;
            }
            // A type without a Data element makes ReadXml throw ArgumentNullException; only a null
            // type gives null.
            var data = ReadXml(machineObject.Data, new MachineObjectData());
            // Without a description, CompleteDeserialization is skipped and the object is returned
            // as ReadXml left it.
            if (description != null)
            {
                ((IPartialSerialized)data).CompleteDeserialization(description);
            }
            return data;
        }

        public static IMachineObjectDescriptionData CreateMachineObjectDescription(MachineObjectDescriptionType description)
        {
            // A null type gives null, while a type whose Definition is missing throws from
            // ReadXml; the same holds for the two factories below.
            return description == null ? null : ReadXml(description.Definition, new MachineObjectDescriptionData());
        }

        public static ICapabilityDescriptionData CreateCapabilityDescription(CapabilityDescriptionType description)
        {
            return description == null ? null : ReadXml(description.Definition, new CapabilityDescriptionData());
        }

        public static IActivityDescriptionData CreateActivityDescription(ActivityDescriptionType description)
        {
            return description == null ? null : ReadXml(description.Definition, new ActivityDescriptionData());
        }

        /// <summary>
        /// Creates the activity and completes it with its description.
        /// </summary>
        public static IActivityData CreateActivity(IActivityDescriptionData description, ActivityType activity)
        {
            if (activity == null)
            {
                return null;
            }
            // Unlike CreateMachineObject, the description is handed to CompleteDeserialization
            // even when it is null, so how that case behaves rests with the activity data.
            var data = ReadXml(activity.Data, new ActivityData());
            ((IPartialSerialized)data).CompleteDeserialization(description);
            return data;
        }

        /// <summary>
        /// Creates the activity result and completes it with the activity's description.
        /// </summary>
        public static IActivityResultData CreateActivityResult(IActivityDescriptionData description, ActivityResultType activityResult)
        {
            if (activityResult == null)
            {
                return null;
            }
            // The result is completed with the activity's description in the same way, also
            // without a null check.
            var data = ReadXml(activityResult.Data, new ActivityResultData());
            ((IPartialSerialized)data).CompleteDeserialization(description);
            return data;
        }

        public static StateDescription CreateStateDescription(StateDescriptionType state)
        {
            if (state == null)
            {
                return null;
            }
            MachineOperationState operationState;
            // Only three states are mapped by name; every other value of the service enum becomes
            // ActivityExecution.
            switch (state.machineOperationState)
            {
                case StateDescriptionTypeMachineOperationState.OperationSetup:
                    operationState = MachineOperationState.OperationSetup;
                    break;
                case StateDescriptionTypeMachineOperationState.BackupRestore:
                    operationState = MachineOperationState.BackupRestore;
                    break;
                case StateDescriptionTypeMachineOperationState.ServiceLock:
                    operationState = MachineOperationState.ServiceLock;
                    break;
                default:
                    operationState = MachineOperationState.ActivityExecution;
                    break;
            }
            // Any mode other than Exclusive becomes Shared.
            var reservationMode = state.reservationMode == StateDescriptionTypeReservationMode.Exclusive ? AccessMode.Exclusive : AccessMode.Shared;
            // Empty or null text means None. Any other text must name a MachineStatePendingAction
            // member with exact case, or be a number, or Enum.Parse throws ArgumentException.
            var pendingAction = string.IsNullOrEmpty(state.pendingAction)
                ? MachineStatePendingAction.None
                : (MachineStatePendingAction)Enum.Parse(typeof(MachineStatePendingAction), state.pendingAction);
            return new StateDescription(operationState, reservationMode, state.lockedResources, pendingAction);
        }

        /// <summary>
        /// Gives an argument of a status message as a number when it reads as one, so it can be
        /// formatted like one.
        /// </summary>
        public static object ToFormattableArgument(string item)
        {
            if (item == null)
            {
                return null;
            }
            // Integers are tried before doubles, so "42" gives the int 42 rather than 42.0. "4.5"
            // fails the integer parse and gives the double 4.5, and "abc" stays a string.
            // Invariant culture makes "4.5" read the same on every locale, while "4,5" stays a
            // string because thousands separators are not allowed.
            int intValue;
            if (int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                return intValue;
            }
            double doubleValue;
            if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue))
            {
                return doubleValue;
            }
            return item;
        }

        public static PalBusDeviceData CreatePalBusDeviceObject(PalBusDeviceType device)
        {
            if (device == null)
            {
                return null;
            }
            // A missing hardware type becomes an empty string; a missing MachineObject becomes a
            // null reference through CreateMachineObjectReference.
            return new PalBusDeviceData(device.firmwareVersion, device.hardwareRevision, device.hardwareType ?? string.Empty, CreateMachineObjectReference(device.MachineObject));
        }

        public static BackupArchiveData CreateBackupArchive(BackupArchiveType backup)
        {
            if (backup == null)
            {
                return null;
            }
            // backupType must name a BackupTypes member; a null text makes Enum.Parse throw
            // ArgumentNullException.
            var backupType = (BackupArchiveData.BackupTypes)Enum.Parse(typeof(BackupArchiveData.BackupTypes), backup.backupType);
            // An empty version gives null. Otherwise new Version needs at least major and minor,
            // so "2.1" parses but "2" throws ArgumentException.
            return new BackupArchiveData(backup.fileName, backupType, backup.created, backup.comment,
                string.IsNullOrEmpty(backup.version) ? null : new Version(backup.version));
        }

        public static SystemSettings CreateSystemSettings(SystemSettingsType settings)
        {
            if (settings == null)
            {
                return null;
            }
            var result = new SystemSettings();
            // Missing addresses become IPAddress.None rather than null, so the network settings
            // never hold a null address.
            result.Network.IPAddress = ParseAddress(settings.ipAddress);
            result.Network.SubnetMask = ParseAddress(settings.subnetMask);
            result.Network.DefaultGateway = ParseAddress(settings.defaultGateway);
            result.Network.UseDHCP = settings.useDhcp;
            result.Network.MacAddress = settings.macAddress;
            result.Network.NameServer1 = ParseAddress(settings.nameServer1);
            result.Network.NameServer2 = ParseAddress(settings.nameServer2);
            result.Network.UseDynamicNameservers = settings.useDynamicNameservers;
            result.DeviceName = settings.deviceName;
            result.TimeZone = settings.timeZone;
            result.AutoDst = settings.autoDst;
            result.Culture = settings.culture;
            result.UICulture = settings.uiCulture;
            return result;
        }

        private static IPAddress ParseAddress(string text)
        {
            return string.IsNullOrEmpty(text) ? IPAddress.None : IPAddress.Parse(text);
        }

        public static ISystemInformation CreateSystemInformation(SystemInformationType information)
        {
            if (information == null)
            {
                return null;
            }
            // Software and protocol versions follow the same empty-means-null rule as backup
            // versions, while the product version is copied as text.
            return new SystemInformationData(information.name, information.productId, information.serialNumber,
                string.IsNullOrEmpty(information.softwareVersion) ? null : new Version(information.softwareVersion),
                information.productVersion,
                string.IsNullOrEmpty(information.protocolVersion) ? null : new Version(information.protocolVersion),
                information.changeSet, information.edition, information.encryption);
        }

        public static TeachPositionsData CreateTeachPositions(TeachPositionsType positions)
        {
            if (positions == null)
            {
                // A missing type gives the shared empty instance rather than null, so callers
                // never get null teach positions from here.
                return TeachPositionsData.Empty;
            }
            // Missing head arrays become empty sequences. Select is deferred, so CreateVector runs
            // only when TeachPositionsData enumerates the sequences.
            return new TeachPositionsData(
                (positions.LeftHead ?? new PalPlusWebservice.Vector[0]).Select(CreateVector),
                (positions.RightHead ?? new PalPlusWebservice.Vector[0]).Select(CreateVector));
        }

        public static InaccessibleSpaceData CreateInaccessibleSpace(InaccessibleSpaceType space)
        {
            // Expects the space and its Origin and Extents to be set, since their fields are read
            // directly. A missing Owner gives a null owner reference.
            return new InaccessibleSpaceData(CreateMachineObjectReference(space.Owner),
                new Base.Mathematics.Cuboid(CreateVector(space.Origin), CreateVector(space.Extents)));
        }

        public static ITree<MachineObjectReference> CreateMachineObjectTree(MachineObjectTreeType tree)
        {
            // Builds the tree by calling itself for every child. Missing Children make the node a
            // leaf, and the deferred Select converts each subtree only when it is enumerated.
            return new MachineObjectTree(CreateMachineObjectReference(tree.Node),
                (tree.Children ?? new MachineObjectTreeType[0]).Select(CreateMachineObjectTree));
        }

        public static ISystemMessage CreateSystemMessage(SystemMessageType message)
        {
            if (message == null)
            {
                return null;
            }
            // Arguments pass through ToFormattableArgument, so numeric ones arrive as int or
            // double, and each action text is wrapped in a MessageAction; missing lists become
            // empty.
            return new SystemMessageData(message.id, message.localizationKey, message.severity,
                (message.Arguments ?? new string[0]).Select(ToFormattableArgument),
                (message.Actions ?? new string[0]).Select(a => new MessageAction(a)),
                message.created, message.message);
        }
    }
}
