// Data types of the scheduler web service contract (PalPlusSchedulerWebserviceSoap), the
// data half of the service reference that the proxy in PalPlusSchedulerWebservice.cs uses.
namespace Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SchedulerSettingsType {
        /// <summary>
        /// Every setting here is an attribute on one element. XmlSerializer writes an int or bool
        /// attribute whatever its value, so a zero bufferTime or a false flag is still sent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int bufferTime { get; set; }
        /// <summary>
        /// accessMode, errorReactionMode and scriptSyntaxVersion are free strings on the wire, and
        /// the serializer checks no set of allowed values.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string accessMode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool resetRobotWhenGoingIdle { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool automaticResetOnAbort { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool automaticResetOnError { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string errorReactionMode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string scriptSyntaxVersion { get; set; }
        /// <summary>
        /// maximumScriptSize is a long, so sizes beyond the int range still fit.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long maximumScriptSize { get; set; }
        /// <summary>
        /// Written only when enableDebugInExecutionLogSpecified is true. XmlSerializer pairs a
        /// member with its NameSpecified property and sets that flag on reading when the attribute
        /// is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enableDebugInExecutionLog { get; set; }
        /// <summary>
        /// Not serialized itself. Leaving it false drops the attribute from the message, and after
        /// reading it tells an absent attribute apart from an explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDebugInExecutionLogSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool disableTerminalStopDuringRun { get; set; }
        /// <summary>
        /// The same pairing applies to disableTerminalStopDuringRun: set this to true whenever that
        /// attribute must be sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableTerminalStopDuringRunSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ActionBlockTimingInformationDataType {
        /// <summary>
        /// One scheduled action block as the wire carries it, with every value as an attribute and
        /// type as a plain string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string assignedResourceType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string assignedResourceName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int assignedResourceIndex { get; set; }
        /// <summary>
        /// startTime and duration are plain integers on this type, as are the start times of the
        /// method and sample timing types, while the sample state types use DateTime.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int startTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int duration { get; set; }
        /// <summary>
        /// state is an int here, while the interface-side ActionBlockTimingInformation writes its
        /// state enum by name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int state { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class MethodTimingInformationDataType {
        /// <summary>
        /// XmlArrayItem gives a wrapper ActionBlocks element with one ActionBlock child per item;
        /// IsNullable=false means the items are not declared nillable.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionBlock", IsNullable=false)]
        public ActionBlockTimingInformationDataType[] ActionBlocks { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sampleId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int startTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ActionBlockReferenceDataType {
        /// <summary>
        /// Pairs an action block id with referenceId, the id of the block it refers to; these are
        /// the same two numbers the id-only ActionBlockTimingInformationReference constructor
        /// takes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int referenceId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SampleTimingInformationDataType {
        /// <summary>
        /// A sample lists its blocks as references inside an ActionBlockRefs wrapper rather than
        /// repeating the block data.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionBlockRef", IsNullable=false)]
        public ActionBlockReferenceDataType[] ActionBlockRefs { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sampleId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int startTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class TimingInformationDataTypeSampleTimings {
        /// <summary>
        /// XmlElement on an array writes the items directly, one SampleTimingInformation element
        /// each, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SampleTimingInformation")]
        public SampleTimingInformationDataType[] SampleTimingInformation { get; set; }
        /// <summary>
        /// Unlike the sample entries above, the blocks sit inside an ActionBlocks wrapper element,
        /// beside the per-sample entries that carry only references.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionBlock", IsNullable=false)]
        public ActionBlockTimingInformationDataType[] ActionBlocks { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ResourceDataType {
        /// <summary>
        /// A resource is identified by a string id, while action blocks use int ids.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int positionCount { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class TimingInformationDataType {
        /// <summary>
        /// A property without attributes becomes a child element named after it, SampleTimings, in
        /// the type's namespace.
        /// </summary>
        public TimingInformationDataTypeSampleTimings SampleTimings { get; set; }
        /// <summary>
        /// AllocatedResources becomes a wrapper element with one Resource child per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Resource", IsNullable=false)]
        public ResourceDataType[] AllocatedResources { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ImmutableActionBlockDataDataType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }
        /// <summary>
        /// type and executingHead travel as ints, not as names.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int executingHead { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ImmutableSampleDataDataType {
        /// <summary>
        /// The lower-case property name makes the wrapper element actionBlocks, while its items are
        /// named ActionBlock.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionBlock", IsNullable=false)]
        public ImmutableActionBlockDataDataType[] actionBlocks { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sampleId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int mode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string chromatographId { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCurrentBatchImmutableData", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCurrentBatchImmutableDataRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCurrentBatchImmutableDataResponse", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCurrentBatchImmutableDataResponse {
        /// <summary>
        /// Order fixes this member's place in the wrapped body. The array sits in a
        /// GetCurrentBatchImmutableDataResult element with one ImmutableSampleData child per
        /// sample.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ImmutableSampleData", IsNullable=false)]
        public ImmutableSampleDataDataType[] GetCurrentBatchImmutableDataResult;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SampleStateInfoDataType {
        /// <summary>
        /// A sample is identified by client id and sample id together, and its state is a string
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string clientId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sampleId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string state { get; set; }
        /// <summary>
        /// DateTime attributes are written in the xs:dateTime text form.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime startTime { get; set; }
        /// <summary>
        /// endTime always appears, since DateTime is a value type with no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime endTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SampleExecutionStatusDataType {
        /// <summary>
        /// Wrapper JitteringActionBlocks with one Id child element per int.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public int[] JitteringActionBlocks { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute("SampleState", IsNullable=false)]
        public SampleStateInfoDataType[] SampleStates { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isRunning { get; set; }
        /// <summary>
        /// With no Specified flag, executionStartTime is always sent, so an unset value goes out as
        /// DateTime.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime executionStartTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SequenceStatusDataType {
        /// <summary>
        /// The two samples are child elements and the times are attributes, the same layout
        /// SequenceStatus.WriteXml produces.
        /// </summary>
        public SampleStateInfoDataType CurrentSample { get; set; }
        /// <summary>
        /// A null sample writes no element, and a missing element reads back as null.
        /// </summary>
        public SampleStateInfoDataType NextSample { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime startTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime endTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class SampleExecutionInformationType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string clientId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sampleId { get; set; }
        /// <summary>
        /// XmlText puts Value into the element's text content, next to the clientId and sampleId
        /// attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ReferenceType {
        /// <summary>
        /// Points to an object by objectId, with name and descriptionName beside it, all as
        /// attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string descriptionName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string objectId { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferenceParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FloatParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoubleParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoubleUnitParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringParameterType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MachineObjectPathParameterType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public abstract partial class ParameterType {
        /// <summary>
        /// Base of all parameter kinds. Because it is abstract, it is never written itself; the
        /// XmlInclude list above tells the serializer which subclasses may appear, each marked with
        /// an xsi:type attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int assignedhead { get; set; }
        /// <summary>
        /// assignedhead is written only while this is true, as with the other Specified flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assignedheadSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ReferenceParameterType : ParameterType {
        /// <summary>
        /// A reference parameter carries its target as a Reference child element rather than as a
        /// value attribute.
        /// </summary>
        public ReferenceType Reference { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class IntParameterType : ParameterType {
        /// <summary>
        /// Each typed subclass adds a value attribute of its own CLR type, written in XML Schema
        /// form.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class FloatParameterType : ParameterType {
        /// <summary>
        /// The float and double parameters differ only in the precision of value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class DoubleParameterType : ParameterType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class DoubleUnitParameterType : ParameterType {
        /// <summary>
        /// Same as the double parameter, plus a unit attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double value { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class BooleanParameterType : ParameterType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class StringParameterType : ParameterType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class MachineObjectPathParameterType : ParameterType {
        /// <summary>
        /// Same shape as StringParameterType, so only xsi:type tells the two apart on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ScriptTypeSampleParameters {
        /// <summary>
        /// With an abstract item type, XmlElement writes each entry as a Parameter element whose
        /// xsi:type names the subclass, with no wrapper beyond the SampleParameters element itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public ParameterType[] Items { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ScriptTypeMethodParameters {
        /// <summary>
        /// Method parameters use the same layout, under a MethodParameters element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public ParameterType[] Items { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlainTextSourceCodeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncryptedSourceCodeType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public abstract partial class SourceCodeType {
        /// <summary>
        /// Both source forms share entryPoint, and the XmlInclude list limits ScriptSource to plain
        /// text or encrypted source.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entryPoint { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class PlainTextSourceCodeType : SourceCodeType {
        /// <summary>
        /// The plain source text goes in a Data child element.
        /// </summary>
        public string Data { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class EncryptedSourceCodeType : SourceCodeType {
        /// <summary>
        /// base64Binary makes the serializer write each byte array as base64 text in its own
        /// element and decode it back on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DataSignature { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Hash { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] HashSignature { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SessionKey { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SessionKeySignature { get; set; }
        /// <summary>
        /// The key numbers are attributes; keyId and both versions are unsigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint keyId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int encryptionKeyType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint encryptionKeyVersion { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint signatureKeyVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public partial class ScriptType {
        /// <summary>
        /// Both parameter lists and the source are child elements, and everything else in the
        /// script is an attribute.
        /// </summary>
        public ScriptTypeSampleParameters SampleParameters { get; set; }
        public ScriptTypeMethodParameters MethodParameters { get; set; }
        /// <summary>
        /// Declared as the abstract SourceCodeType, so the xsi:type on the ScriptSource element
        /// chooses the concrete form.
        /// </summary>
        public SourceCodeType ScriptSource { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string scriptName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string displayName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string scriptType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string methodName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string methodVersion { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string methodHash { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string returnValueTypeName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool hasToWaitForChromatographBeforeStart { get; set; }
        /// <summary>
        /// Both wait flags are always written, since no Specified property pairs with them.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool hasToWaitForCdsBeforeStart { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteSamplesStepwise", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ExecuteSamplesStepwise {
        /// <summary>
        /// Order 0 to 3 fixes the element order inside the ExecuteSamplesStepwise wrapper:
        /// clientId, sampleToExecute, executeStepwise, suppressAnyCleanupAndReset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=0)]
        public string clientId;
        /// <summary>
        /// The script to run, serialized with the ScriptType layout above.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=1)]
        public ScriptType sampleToExecute;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=2)]
        public bool executeStepwise;
        /// <summary>
        /// Unlike the settings type, these flags have no Specified partner and are always in the
        /// body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=3)]
        public bool suppressAnyCleanupAndReset;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteSamplesStepwiseResponse", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ExecuteSamplesStepwise1 {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExecutionLog", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetExecutionLogRequest {
        /// <summary>
        /// Selects one sample's log by the same clientId and sampleId pair used in the sample
        /// states.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=0)]
        public string clientId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=1)]
        public string sampleId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExecutionLogResponse", WrapperNamespace="http://instrument.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetExecutionLogResponse {
        /// <summary>
        /// The log comes back as raw bytes, base64-encoded in a GetExecutionLogResult element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://instrument.example/pal3/api/v1/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetExecutionLogResult;
    }
}
