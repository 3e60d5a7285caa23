// The data types of the PalPlus machine web service contract (PalPlusMachineWebserviceSoap), in
// the form svcutil gives XmlSerializer data contracts: attributes as lower case members, elements
// as PascalCase members, all in the api namespace. Machine objects, activities and descriptions
// carry the XML their API classes write (Data / Definition), so one converter serves both ends.
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Messaging;

    /// <summary>
    /// A reference to a machine object, a description or a capability.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ReferenceType
    {
        /// <summary>
        /// Each string attribute is written under the property's exact name and left out when null,
        /// so a reference may carry any mix of these four names and a reader sees only the ones
        /// that were set.
        /// </summary>
        [XmlAttribute]
        public string descriptionName { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string objectId { get; set; }

        /// <summary>
        /// Nothing ties capabilityName to the other three attributes. A reference to a capability
        /// and a reference to an object have the same type and differ only in which attributes are
        /// non-null.
        /// </summary>
        [XmlAttribute]
        public string capabilityName { get; set; }
    }

    /// <summary>
    /// A position: three values in one unit.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class Vector
    {
        /// <summary>
        /// A double has no matching Specified flag, so XmlSerializer always writes x, y and z. An
        /// unset coordinate therefore appears as "0" and is never left out.
        /// </summary>
        [XmlAttribute]
        public double x { get; set; }

        [XmlAttribute]
        public double y { get; set; }

        [XmlAttribute]
        public double z { get; set; }

        /// <summary>
        /// unit is the only part of a Vector that can be absent: a null unit omits the attribute.
        /// Nothing here converts the three numbers between units.
        /// </summary>
        [XmlAttribute]
        public string unit { get; set; }
    }

    /// <summary>
    /// The value of one parameter; a position or a reference goes in its element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ParameterType
    {
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// value carries the text form of a scalar parameter. It is written only when non-null, and
        /// this does not depend on the two child elements below.
        /// </summary>
        [XmlAttribute]
        public string value { get; set; }

        /// <summary>
        /// Position and Reference are child elements named after the properties, and each is
        /// omitted when null. Nothing in this class stops both, or neither, from being set.
        /// </summary>
        public Vector Position { get; set; }

        public ReferenceType Reference { get; set; }
    }

    /// <summary>
    /// A parameter description, given as the ParameterDescription element of the API.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ParameterDescriptionType
    {
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// XmlAnyElement makes Definition take the child element as it stands when reading and
        /// write it back unchanged. Its content is therefore checked by whatever reads it, not by
        /// this class.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Definition { get; set; }
    }

    /// <summary>
    /// A machine object; Data holds the MachineObject element of the API.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class MachineObjectType
    {
        /// <summary>
        /// These three attributes have the same names and string types as those in ReferenceType,
        /// so a reference to this object can be formed from them alone.
        /// </summary>
        [XmlAttribute]
        public string descriptionName { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string objectId { get; set; }

        /// <summary>
        /// Data carries the whole MachineObject element. The attributes above are serialized on
        /// their own, so they can disagree with the element's content unless the writer keeps them
        /// equal.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Data { get; set; }
    }

    /// <summary>
    /// A machine object description; Definition holds its MachineObjectDescription element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class MachineObjectDescriptionType
    {
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// Definition follows the same pass-through pattern as ParameterDescriptionType: the
        /// element travels untouched and only name is read by the serializer itself.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Definition { get; set; }
    }

    /// <summary>
    /// A capability description; Definition holds its CapabilityDescription element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class CapabilityDescriptionType
    {
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// The description element is passed through as it stands. name is the only field the
        /// serializer interprets.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Definition { get; set; }
    }

    /// <summary>
    /// An activity description; Definition holds its ActivityDescription element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityDescriptionType
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAnyElement]
        public XmlElement Definition { get; set; }
    }

    /// <summary>
    /// An activity with its parameter values; Data holds the Activity element of the API.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityType
    {
        /// <summary>
        /// activityName sits beside Data, so a receiver can read the activity's name without
        /// parsing the embedded element.
        /// </summary>
        [XmlAttribute]
        public string activityName { get; set; }

        [XmlAnyElement]
        public XmlElement Data { get; set; }
    }

    /// <summary>
    /// The result of an activity; Data holds the ActivityResult element of the API.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityResultType
    {
        [XmlAttribute]
        public string activityName { get; set; }

        /// <summary>
        /// The result element is passed through unchanged, just like ActivityType.Data.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Data { get; set; }
    }

    /// <summary>
    /// The activities a client asks to be executed in a session.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class AsyncActivityExecutionDataType
    {
        /// <summary>
        /// XmlElement on an array writes one Activity element per entry directly inside this
        /// element, with no wrapper. Array order becomes document order, and a null array writes no
        /// Activity element.
        /// </summary>
        [XmlElement("Activity")]
        public ActivityType[] Activity { get; set; }

        [XmlAttribute]
        public string clientId { get; set; }

        /// <summary>
        /// resource is an int without a Specified flag, so it is always written and reads as 0 when
        /// the XML lacks it.
        /// </summary>
        [XmlAttribute]
        public int resource { get; set; }

        /// <summary>
        /// sessionId is unsigned, so the XML text must lie between 0 and 4294967295. A negative or
        /// larger number makes deserialization fail.
        /// </summary>
        [XmlAttribute]
        public uint sessionId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityEventDataType
    {
        /// <summary>
        /// Event arguments repeat inline, like the activities above. Each is a pair of strings, so
        /// typed values travel as text and are parsed by the receiver.
        /// </summary>
        [XmlElement("EventArguments")]
        public ActivityEventArgumentDataType[] EventArguments { get; set; }

        [XmlAttribute]
        public string eventName { get; set; }

        [XmlAttribute]
        public DateTime timeStamp { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityEventArgumentDataType
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class LogbookEntryType
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string message { get; set; }

        /// <summary>
        /// messageType is a plain int, not an enum, so any integer is accepted on reading and no
        /// name check is made.
        /// </summary>
        [XmlAttribute]
        public int messageType { get; set; }

        [XmlAttribute]
        public DateTime timeStamp { get; set; }

        /// <summary>
        /// The offset is kept apart from timeStamp as a double, so half-hour zones are expressible;
        /// for example, 5.5 means five and a half hours.
        /// </summary>
        [XmlAttribute]
        public double utcOffsetInHours { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ValveDriveConfigurationType
    {
        [XmlAttribute]
        public string filename { get; set; }

        /// <summary>
        /// A byte array with no XML attribute becomes a Data element holding base64 text. For
        /// example, the bytes 1, 2, 3 are written as "AQID". A null array omits the element.
        /// </summary>
        public byte[] Data { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SystemSettingsType
    {
        /// <summary>
        /// Addresses, masks and gateways are plain strings, so nothing here checks their format.
        /// </summary>
        [XmlAttribute]
        public string ipAddress { get; set; }

        [XmlAttribute]
        public string subnetMask { get; set; }

        [XmlAttribute]
        public string defaultGateway { get; set; }

        /// <summary>
        /// The bools in this class have no Specified flags. They are always written as "true" or
        /// "false", and false is what an unset value sends.
        /// </summary>
        [XmlAttribute]
        public bool useDhcp { get; set; }

        [XmlAttribute]
        public string macAddress { get; set; }

        [XmlAttribute]
        public string nameServer1 { get; set; }

        [XmlAttribute]
        public string nameServer2 { get; set; }

        [XmlAttribute]
        public bool useDynamicNameservers { get; set; }

        [XmlAttribute]
        public string deviceName { get; set; }

        /// <summary>
        /// timeZone, culture and uiCulture are free text. Whether a value names a real zone or
        /// culture is left to the receiver.
        /// </summary>
        [XmlAttribute]
        public string timeZone { get; set; }

        [XmlAttribute]
        public bool autoDst { get; set; }

        [XmlAttribute]
        public string culture { get; set; }

        [XmlAttribute]
        public string uiCulture { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SystemInformationType
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string productId { get; set; }

        [XmlAttribute]
        public string serialNumber { get; set; }

        /// <summary>
        /// All version fields are strings, so comparing them compares text. For example, "10.0"
        /// sorts before "9.0".
        /// </summary>
        [XmlAttribute]
        public string softwareVersion { get; set; }

        [XmlAttribute]
        public string productVersion { get; set; }

        [XmlAttribute]
        public string protocolVersion { get; set; }

        [XmlAttribute]
        public string changeSet { get; set; }

        [XmlAttribute]
        public string edition { get; set; }

        [XmlAttribute]
        public string encryption { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StatusSubscriptionType
    {
        [XmlAttribute]
        public string address { get; set; }

        /// <summary>
        /// topicId is an always-written int. It has the same type as StatusTypePacket.topicId.
        /// </summary>
        [XmlAttribute]
        public int topicId { get; set; }
    }

    /// <summary>
    /// The data logging packets of a subscription.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StatusType
    {
        /// <summary>
        /// Packet elements are written inline, one per entry, with no wrapper element.
        /// </summary>
        [XmlElement("Packet")]
        public StatusTypePacket[] Packet { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StatusTypePacket
    {
        /// <summary>
        /// This is a choice: each item's runtime type picks its element name (bool gives Boolean,
        /// double gives Double, int gives Int, string gives String), and on reading the element
        /// name decides the boxed type. For example, {true, 2.5, "ok"} is written as Boolean,
        /// Double and String elements in that order. Any other item type, such as a long or a
        /// float, cannot be written and makes serialization fail.
        /// </summary>
        [XmlElement("Boolean", typeof(bool))]
        [XmlElement("Double", typeof(double))]
        [XmlElement("Int", typeof(int))]
        [XmlElement("String", typeof(string))]
        public object[] Items { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string objectId { get; set; }

        /// <summary>
        /// timestamp is a long, not a DateTime, so its unit and epoch are whatever the writer used.
        /// This class converts nothing.
        /// </summary>
        [XmlAttribute]
        public long timestamp { get; set; }

        [XmlAttribute]
        public int topicId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StatusMessageType
    {
        /// <summary>
        /// Items are written as repeated Argument elements of text, and array order is kept.
        /// </summary>
        [XmlElement("Argument")]
        public string[] Items { get; set; }

        [XmlAttribute]
        public string context { get; set; }

        [XmlAttribute]
        public string key { get; set; }

        [XmlAttribute]
        public string message { get; set; }

        /// <summary>
        /// displaydurationms is an int that is always written; an unset value sends 0.
        /// </summary>
        [XmlAttribute]
        public int displaydurationms { get; set; }
    }

    /// <summary>
    /// The operation state of the machine.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StateDescriptionType
    {
        /// <summary>
        /// Enum attributes are written by their XML names. A name in the incoming XML that the enum
        /// does not know makes deserialization fail.
        /// </summary>
        [XmlAttribute]
        public StateDescriptionTypeMachineOperationState machineOperationState { get; set; }

        [XmlAttribute]
        public StateDescriptionTypeReservationMode reservationMode { get; set; }

        /// <summary>
        /// lockedResources follows the same enum rule as the two attributes above.
        /// </summary>
        [XmlAttribute]
        public RobotResources lockedResources { get; set; }

        [XmlAttribute]
        public string pendingAction { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class LantronixAdapterInfoType
    {
        /// <summary>
        /// Without XmlAttribute, every property here becomes a child element named after the
        /// property. Null strings are omitted, while UseDHCP, Port and MustBeConfigured are always
        /// written.
        /// </summary>
        public string AdapterId { get; set; }

        public string Name { get; set; }

        public bool UseDHCP { get; set; }

        public string Address { get; set; }

        public int Port { get; set; }

        public string SubnetMask { get; set; }

        public string DefaultGateway { get; set; }

        public string MacAddress { get; set; }

        public string Info { get; set; }

        public bool MustBeConfigured { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class DataVersionType
    {
        /// <summary>
        /// The three version values are opaque strings; two DataVersionType values can only be
        /// compared for textual equality.
        /// </summary>
        [XmlAttribute]
        public string runtimeId { get; set; }

        [XmlAttribute]
        public string machineObjectDataVersion { get; set; }

        [XmlAttribute]
        public string activityDataVersion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class TeachPositionsType
    {
        /// <summary>
        /// XmlArrayItem makes LeftHead a wrapper element holding one Vector child per entry, unlike
        /// the inline arrays elsewhere. A null array omits the wrapper.
        /// </summary>
        [XmlArrayItem("Vector")]
        public Vector[] LeftHead { get; set; }

        /// <summary>
        /// RightHead is serialized independently of LeftHead, so the two arrays may differ in
        /// length.
        /// </summary>
        [XmlArrayItem("Vector")]
        public Vector[] RightHead { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class BackupArchiveType
    {
        [XmlAttribute]
        public string fileName { get; set; }

        [XmlAttribute]
        public string backupType { get; set; }

        /// <summary>
        /// created is a DateTime without a Specified flag, so it is always written, even when
        /// unset.
        /// </summary>
        [XmlAttribute]
        public DateTime created { get; set; }

        [XmlAttribute]
        public string comment { get; set; }

        [XmlAttribute]
        public string version { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class PalBusDeviceType
    {
        /// <summary>
        /// firmwareVersion and hardwareRevision are unsigned, so negative text in the XML makes
        /// deserialization fail.
        /// </summary>
        [XmlAttribute]
        public uint firmwareVersion { get; set; }

        [XmlAttribute]
        public uint hardwareRevision { get; set; }

        [XmlAttribute]
        public string hardwareType { get; set; }

        /// <summary>
        /// Only a reference travels here, so the receiver gets the names and id of the machine
        /// object, not its Data element.
        /// </summary>
        public ReferenceType MachineObject { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class PalBusDeviceWithIdentificationType
    {
        public PalBusDeviceType PalBusDevice { get; set; }

        /// <summary>
        /// Identification is a wrapper element whose Entry children hold the strings in array
        /// order.
        /// </summary>
        [XmlArrayItem("Entry")]
        public string[] Identification { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class InaccessibleSpaceType
    {
        public ReferenceType Owner { get; set; }

        /// <summary>
        /// Origin and Extents each carry their own unit attribute. Nothing here checks that the two
        /// agree.
        /// </summary>
        public Vector Origin { get; set; }

        public Vector Extents { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class MachineObjectTreeType
    {
        public ReferenceType Node { get; set; }

        /// <summary>
        /// The tree is recursive: each Child element is a full subtree with its own Node and
        /// Children. Depth is limited only by the data.
        /// </summary>
        [XmlElement("Child")]
        public MachineObjectTreeType[] Children { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SystemMessageType
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string localizationKey { get; set; }

        /// <summary>
        /// severity is an enum attribute and follows the same name rule as the state attributes
        /// above.
        /// </summary>
        [XmlAttribute]
        public SystemMessageSeverity severity { get; set; }

        [XmlAttribute]
        public DateTime created { get; set; }

        [XmlAttribute]
        public string message { get; set; }

        [XmlElement("Argument")]
        public string[] Arguments { get; set; }

        /// <summary>
        /// Arguments and Actions each repeat inline as their own element names, so both lists keep
        /// their order side by side.
        /// </summary>
        [XmlElement("Action")]
        public string[] Actions { get; set; }
    }

    /// <summary>
    /// An event message of the machine: its id, its type and the event arguments in its detail.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class EventMessageType
    {
        /// <summary>
        /// Detail is a child element; its Args choice decides which kind of event the message
        /// carries.
        /// </summary>
        public EventMessageDetailType Detail { get; set; }

        /// <summary>
        /// id is a long that is always written. type is a string, and nothing here checks it
        /// against the kind of Args.
        /// </summary>
        [XmlAttribute]
        public long id { get; set; }

        [XmlAttribute]
        public string type { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class EventMessageDetailType
    {
        /// <summary>
        /// This is a choice: the runtime type of Args selects the element name, and on reading the
        /// element name selects the type. For example, a SequenceEventArgsType with sequenceId 7 is
        /// written as a SequenceEventArgs element with sequenceId="7" inside Detail. A null Args
        /// leaves Detail empty, and an object of an unlisted type makes serialization fail.
        /// </summary>
        [XmlElement("StateDescriptionEventArgs", typeof(StateDescriptionEventArgsType))]
        [XmlElement("NotificationEventArgs", typeof(NotificationEventArgsType))]
        [XmlElement("StatusMessageEventArgs", typeof(StatusMessageEventArgsType))]
        [XmlElement("MachineObjectEventArgs", typeof(MachineObjectEventArgsType))]
        [XmlElement("ActivityEventArgs", typeof(ActivityEventArgsType))]
        [XmlElement("LogbookEntryCreatedEventArgs", typeof(LogbookEntryCreatedEventArgsType))]
        [XmlElement("StoppedAtNextActivityEventArgs", typeof(StoppedAtNextActivityEventArgsType))]
        [XmlElement("SampleStateChangedEventArgs", typeof(SampleStateChangedEventArgsType))]
        [XmlElement("InjectedSignalEventArgs", typeof(InjectedSignalEventArgsType))]
        [XmlElement("SequenceEventArgs", typeof(SequenceEventArgsType))]
        [XmlElement("ScheduleEventArgs", typeof(ScheduleEventArgsType))]
        public object Args { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StateDescriptionEventArgsType
    {
        public StateDescriptionType StateDescription { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class NotificationEventArgsType
    {
        /// <summary>
        /// The @ lets the C# keyword serve as a member name. In the XML the attribute is named
        /// plainly "event".
        /// </summary>
        [XmlAttribute]
        public string @event { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StatusMessageEventArgsType
    {
        /// <summary>
        /// This has the same shape and element names as StatusMessageType, so the two serialize
        /// identically apart from their enclosing element.
        /// </summary>
        [XmlElement("Argument")]
        public string[] Items { get; set; }

        [XmlAttribute]
        public string context { get; set; }

        [XmlAttribute]
        public string key { get; set; }

        [XmlAttribute]
        public string message { get; set; }

        [XmlAttribute]
        public int displaydurationms { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class MachineObjectEventArgsType
    {
        /// <summary>
        /// ModifiedMachineObject carries the full object including its Data element, while Parent
        /// carries only a reference.
        /// </summary>
        public MachineObjectType ModifiedMachineObject { get; set; }

        public ReferenceType Parent { get; set; }

        /// <summary>
        /// changedType is a string, not an enum, so any value passes through unchecked.
        /// </summary>
        [XmlAttribute]
        public string changedType { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ActivityEventArgsType
    {
        /// <summary>
        /// ModifiedActivity is an ActivityDescriptionType, so it carries a Definition rather than
        /// activity parameter values.
        /// </summary>
        public ActivityDescriptionType ModifiedActivity { get; set; }

        [XmlAttribute]
        public string changedType { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class LogbookEntryCreatedEventArgsType
    {
        public LogbookEntryType Entry { get; set; }
    }

    // The details of the scheduler's events, in the form of the other event details.
    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SourceBoundsType
    {
        /// <summary>
        /// The four positions are ints that are always written, so unset bounds read as 0. Nothing
        /// checks that the start comes before the end.
        /// </summary>
        [XmlAttribute]
        public int startLine { get; set; }

        [XmlAttribute]
        public int startColumn { get; set; }

        [XmlAttribute]
        public int endLine { get; set; }

        [XmlAttribute]
        public int endColumn { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StoppedAtNextActivityEventArgsType
    {
        /// <summary>
        /// NextActivity is a full ActivityType with its Data element. NextActivityBounds places it
        /// in source text.
        /// </summary>
        public ActivityType NextActivity { get; set; }

        public SourceBoundsType NextActivityBounds { get; set; }

        [XmlAttribute]
        public string clientId { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SampleStateChangedEventArgsType
    {
        [XmlAttribute]
        public string clientId { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }

        /// <summary>
        /// newState is free text. invalidReason is omitted when null, so a valid sample can send no
        /// reason at all.
        /// </summary>
        [XmlAttribute]
        public string newState { get; set; }

        [XmlAttribute]
        public string invalidReason { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class InjectedSignalEventArgsType
    {
        /// <summary>
        /// The guid attributes are strings, not Guid values, so their format is not checked on
        /// either end.
        /// </summary>
        [XmlAttribute]
        public string outputSignalGuid { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }

        [XmlAttribute]
        public string chromatographGuid { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SequenceEventArgsType
    {
        /// <summary>
        /// sequenceId is a long, which is wider than the int ids used by ScheduleEventArgsType.
        /// </summary>
        [XmlAttribute]
        public long sequenceId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ScheduleEventArgsType
    {
        [XmlAttribute]
        public string eventType { get; set; }

        /// <summary>
        /// actionblockId, startTime, duration and state are always-written ints. Their units and
        /// meanings are not fixed by this class.
        /// </summary>
        [XmlAttribute]
        public int actionblockId { get; set; }

        /// <summary>
        /// guid is a plain string and is omitted when null.
        /// </summary>
        [XmlAttribute]
        public string guid { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }

        [XmlAttribute]
        public int startTime { get; set; }

        [XmlAttribute]
        public int duration { get; set; }

        /// <summary>
        /// state is an int rather than an enum, so any integer deserializes without a name check.
        /// </summary>
        [XmlAttribute]
        public int state { get; set; }
    }
}
