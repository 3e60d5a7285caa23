// The request and response messages of the wrapped operations of the PalPlus machine web
// service contract, in the form svcutil gives XmlSerializer message contracts.
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUnavailableTools", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetUnavailableToolsRequest
    {
        public GetUnavailableToolsRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUnavailableToolsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetUnavailableToolsResponse
    {
        /// <summary>
        /// The result array is the only body member, at Order 0, so it is the sole element inside
        /// the response wrapper. No Name is given on the attribute, so the element takes the
        /// field's own name. Renaming this field changes what goes on the wire, and a peer
        /// expecting the old name would no longer find the element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetUnavailableToolsResult;

        /// <summary>
        /// A message built with this constructor carries a null result array until the field is
        /// assigned. A sender that uses it must fill the field itself, or the message goes out
        /// without a result.
        /// </summary>
        public GetUnavailableToolsResponse()
        {
        }

        /// <summary>
        /// The array reference is stored as passed, with no copy and no null check. A caller that
        /// changes the array before the message is written changes what gets sent.
        /// </summary>
        public GetUnavailableToolsResponse(ReferenceType[] GetUnavailableToolsResult)
        {
            this.GetUnavailableToolsResult = GetUnavailableToolsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForNeedleExchange", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForNeedleExchangeRequest
    {
        /// <summary>
        /// Guid is a value type, so this member can never be null. A request built with the
        /// parameterless constructor still sends a value, which is the field's default.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public System.Guid toolId;

        /// <summary>
        /// The parameterless constructor leaves toolId at its default. A caller must set the field
        /// before sending if that default is not the intended tool.
        /// </summary>
        public GetCandidatesForNeedleExchangeRequest()
        {
        }

        /// <summary>
        /// The argument is written straight into the only body member, so this request differs from
        /// the empty one only by this value.
        /// </summary>
        public GetCandidatesForNeedleExchangeRequest(System.Guid toolId)
        {
            this.toolId = toolId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForNeedleExchangeResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForNeedleExchangeResponse
    {
        /// <summary>
        /// The result is an array of references. It can hold any number of entries, and a null
        /// array is stored just as readily as an empty one, since nothing here checks.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetCandidatesForNeedleExchangeResult;

        public GetCandidatesForNeedleExchangeResponse()
        {
        }

        public GetCandidatesForNeedleExchangeResponse(ReferenceType[] GetCandidatesForNeedleExchangeResult)
        {
            // The given array is kept as is. Nothing here filters duplicates or null entries.
            this.GetCandidatesForNeedleExchangeResult = GetCandidatesForNeedleExchangeResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableLantronixAdapters", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetAvailableLantronixAdaptersRequest
    {
        /// <summary>
        /// A single reference, not an array, is the only input to this operation. The constructor
        /// below does not check it, so null can be placed here and sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType machineObject;

        public GetAvailableLantronixAdaptersRequest()
        {
        }

        public GetAvailableLantronixAdaptersRequest(ReferenceType machineObject)
        {
            this.machineObject = machineObject;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailableLantronixAdaptersResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetAvailableLantronixAdaptersResponse
    {
        /// <summary>
        /// The response carries adapter info records rather than plain references, so callers read
        /// typed entries instead of resolving references one by one.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public LantronixAdapterInfoType[] GetAvailableLantronixAdaptersResult;

        public GetAvailableLantronixAdaptersResponse()
        {
        }

        public GetAvailableLantronixAdaptersResponse(LantronixAdapterInfoType[] GetAvailableLantronixAdaptersResult)
        {
            // The result array is stored without copying, so the response and its creator share
            // one array instance.
            this.GetAvailableLantronixAdaptersResult = GetAvailableLantronixAdaptersResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetOperationSetupMode", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class SetOperationSetupMode
    {
        /// <summary>
        /// The class name matches its WrapperName, so this request type and its operation share a
        /// name. The response type below uses a different class name with the WrapperName that ends
        /// in Response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public System.Guid clientId;

        /// <summary>
        /// Leaves clientId at its default value. Set it before sending if the call must name a
        /// specific client.
        /// </summary>
        public SetOperationSetupMode()
        {
        }

        /// <summary>
        /// Stores the single Guid argument into the only body member. No other state is kept.
        /// </summary>
        public SetOperationSetupMode(System.Guid clientId)
        {
            this.clientId = clientId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetOperationSetupModeResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class SetOperationSetupMode1
    {
        /// <summary>
        /// This response wrapper has no body members, so the reply holds only the empty wrapper
        /// element. The element's name comes from WrapperName in the attribute above, never from
        /// this class name, so renaming the class leaves the wire format unchanged.
        /// </summary>
        public SetOperationSetupMode1()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSystemMessages", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetSystemMessagesRequest
    {
        /// <summary>
        /// A request with no body members. The wrapper element alone is sent, and the wrapper name
        /// is what picks the operation, so there are no arguments to validate.
        /// </summary>
        public GetSystemMessagesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSystemMessagesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetSystemMessagesResponse
    {
        /// <summary>
        /// The response element is an array of system message records, stored in the single Order 0
        /// slot of the wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public SystemMessageType[] GetSystemMessagesResult;

        public GetSystemMessagesResponse()
        {
        }

        /// <summary>
        /// The constructor only assigns the array. Whether it is empty, null or full is up to the
        /// caller that builds the response.
        /// </summary>
        public GetSystemMessagesResponse(SystemMessageType[] GetSystemMessagesResult)
        {
            this.GetSystemMessagesResult = GetSystemMessagesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIncompleteComposites", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetIncompleteCompositesRequest
    {
        /// <summary>
        /// Like the other argument-free requests here, this wrapper is sent empty. Adding a body
        /// member would change the request's element content for every peer.
        /// </summary>
        public GetIncompleteCompositesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIncompleteCompositesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetIncompleteCompositesResponse
    {
        /// <summary>
        /// The incomplete composites come back as references only. A caller that needs their
        /// details must use them in further requests.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetIncompleteCompositesResult;

        public GetIncompleteCompositesResponse()
        {
        }

        public GetIncompleteCompositesResponse(ReferenceType[] GetIncompleteCompositesResult)
        {
            // The array is stored by reference with no null check.
            this.GetIncompleteCompositesResult = GetIncompleteCompositesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPalBusDevices", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetPalBusDevicesRequest
    {
        /// <summary>
        /// An argument-free request. The wrapper element in the contract namespace is all that is
        /// sent.
        /// </summary>
        public GetPalBusDevicesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPalBusDevicesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetPalBusDevicesResponse
    {
        /// <summary>
        /// An array of bus device records fills the only slot of this response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public PalBusDeviceType[] GetPalBusDevicesResult;

        public GetPalBusDevicesResponse()
        {
        }

        /// <summary>
        /// Assigns the result array unchanged.
        /// </summary>
        public GetPalBusDevicesResponse(PalBusDeviceType[] GetPalBusDevicesResult)
        {
            this.GetPalBusDevicesResult = GetPalBusDevicesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPalBusDevicesWithIdentification", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetPalBusDevicesWithIdentificationRequest
    {
        /// <summary>
        /// Another request with no body, sent as an empty wrapper element.
        /// </summary>
        public GetPalBusDevicesWithIdentificationRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPalBusDevicesWithIdentificationResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetPalBusDevicesWithIdentificationResponse
    {
        /// <summary>
        /// The element type differs from the plain device list above. It carries identification
        /// data per device, so the two responses are not interchangeable on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public PalBusDeviceWithIdentificationType[] GetPalBusDevicesWithIdentificationResult;

        public GetPalBusDevicesWithIdentificationResponse()
        {
        }

        public GetPalBusDevicesWithIdentificationResponse(PalBusDeviceWithIdentificationType[] GetPalBusDevicesWithIdentificationResult)
        {
            // The given array is kept as the response body, with no copy.
            this.GetPalBusDevicesWithIdentificationResult = GetPalBusDevicesWithIdentificationResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForDeviceFunction", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForDeviceFunctionRequest
    {
        /// <summary>
        /// The composite reference is written first because of its Order 0. The Order values, not
        /// the field declaration order, fix the element sequence inside the wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType composite;

        /// <summary>
        /// The device function is a plain string at Order 1. Nothing here checks it, so null or
        /// empty strings pass through unchanged.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public string deviceFunction;

        /// <summary>
        /// Both members stay unset, so the reference and the string are null until they are
        /// assigned.
        /// </summary>
        public GetCandidatesForDeviceFunctionRequest()
        {
        }

        /// <summary>
        /// The parameters follow the same order as the Order values, composite then deviceFunction.
        /// Passing them swapped would put the values into the wrong fields without any error, since
        /// one is a reference and the other a string only by their declared types.
        /// </summary>
        public GetCandidatesForDeviceFunctionRequest(ReferenceType composite, string deviceFunction)
        {
            this.composite = composite;
            this.deviceFunction = deviceFunction;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForDeviceFunctionResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForDeviceFunctionResponse
    {
        /// <summary>
        /// A reference array as the result. Any number of candidates can come back in it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetCandidatesForDeviceFunctionResult;

        public GetCandidatesForDeviceFunctionResponse()
        {
        }

        public GetCandidatesForDeviceFunctionResponse(ReferenceType[] GetCandidatesForDeviceFunctionResult)
        {
            // Stores the candidates array as given.
            this.GetCandidatesForDeviceFunctionResult = GetCandidatesForDeviceFunctionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMissingDevices", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMissingDevicesRequest
    {
        /// <summary>
        /// An argument-free request, sent as its bare wrapper element.
        /// </summary>
        public GetMissingDevicesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMissingDevicesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMissingDevicesResponse
    {
        /// <summary>
        /// Missing devices are returned as references in the only body slot.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetMissingDevicesResult;

        public GetMissingDevicesResponse()
        {
        }

        public GetMissingDevicesResponse(ReferenceType[] GetMissingDevicesResult)
        {
            // Assigns the result array unchanged.
            this.GetMissingDevicesResult = GetMissingDevicesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForMissingDevice", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForMissingDeviceRequest
    {
        /// <summary>
        /// The reference passed here is meant to be one of those found in the missing devices
        /// response above, going by the member name. The constructor itself accepts any reference,
        /// or null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType missingDevice;

        public GetCandidatesForMissingDeviceRequest()
        {
        }

        public GetCandidatesForMissingDeviceRequest(ReferenceType missingDevice)
        {
            // Stores the argument straight into the body member.
            this.missingDevice = missingDevice;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCandidatesForMissingDeviceResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCandidatesForMissingDeviceResponse
    {
        /// <summary>
        /// Candidates come back as a reference array, just as in the other candidate lookups in
        /// this file.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetCandidatesForMissingDeviceResult;

        public GetCandidatesForMissingDeviceResponse()
        {
        }

        public GetCandidatesForMissingDeviceResponse(ReferenceType[] GetCandidatesForMissingDeviceResult)
        {
            this.GetCandidatesForMissingDeviceResult = GetCandidatesForMissingDeviceResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBackup", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetBackupRequest
    {
        /// <summary>
        /// The first of three members, in Order 0 to 2. The wrapper lists clientId, then
        /// backupFilePath, then requestedChunk, and peers read them in that sequence.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public System.Guid clientId;

        /// <summary>
        /// The path is a plain string with no checks here. An empty or null path is sent as given.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public string backupFilePath;

        /// <summary>
        /// The chunk number is a signed int, so negative values are accepted by the type and reach
        /// the peer unfiltered. With the parameterless constructor it stays at the field default,
        /// 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=2)]
        public int requestedChunk;

        /// <summary>
        /// All three members keep their defaults: the Guid and the int hold their type defaults,
        /// and the string is null.
        /// </summary>
        public GetBackupRequest()
        {
        }

        /// <summary>
        /// Each argument lands in the field whose Order matches its position, 0 through 2, so the
        /// constructor's parameter order mirrors the wire order.
        /// </summary>
        public GetBackupRequest(System.Guid clientId, string backupFilePath, int requestedChunk)
        {
            this.clientId = clientId;
            this.backupFilePath = backupFilePath;
            this.requestedChunk = requestedChunk;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBackupResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetBackupResponse
    {
        /// <summary>
        /// The backup result is raw bytes in a single element. One response holds the bytes for the
        /// one chunk number named in its request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public byte[] GetBackupResult;

        public GetBackupResponse()
        {
        }

        /// <summary>
        /// The byte array is kept by reference. Changing it before the response is written changes
        /// the bytes that get sent.
        /// </summary>
        public GetBackupResponse(byte[] GetBackupResult)
        {
            this.GetBackupResult = GetBackupResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBackupArchives", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetBackupArchivesRequest
    {
        /// <summary>
        /// An argument-free request, sent as its bare wrapper.
        /// </summary>
        public GetBackupArchivesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBackupArchivesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetBackupArchivesResponse
    {
        /// <summary>
        /// Archive records come back as an array in the single body slot.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public BackupArchiveType[] GetBackupArchivesResult;

        public GetBackupArchivesResponse()
        {
        }

        public GetBackupArchivesResponse(BackupArchiveType[] GetBackupArchivesResult)
        {
            // Stores the archives array without copying it.
            this.GetBackupArchivesResult = GetBackupArchivesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TestRoundtrip", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class TestRoundtrip
    {
        /// <summary>
        /// A single string member, and the class name equals its WrapperName. The response is the
        /// class with the different name below.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string value;

        public TestRoundtrip()
        {
        }

        public TestRoundtrip(string value)
        {
            // Stores the string as is, null included.
            this.value = value;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TestRoundtripResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class TestRoundtrip1
    {
        /// <summary>
        /// The result is a lone string at Order 0, read from the response wrapper whose name ends
        /// in Response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string TestRoundtripResult;

        public TestRoundtrip1()
        {
        }

        public TestRoundtrip1(string TestRoundtripResult)
        {
            // Assigns the returned string with no change.
            this.TestRoundtripResult = TestRoundtripResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportTemplates", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ImportTemplatesRequest
    {
        /// <summary>
        /// The directory path travels as a plain string. Nothing on this side checks that it is a
        /// well-formed path.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string pathToTemplateDirectory;

        public ImportTemplatesRequest()
        {
        }

        public ImportTemplatesRequest(string pathToTemplateDirectory)
        {
            this.pathToTemplateDirectory = pathToTemplateDirectory;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportTemplatesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ImportTemplatesResponse
    {
        /// <summary>
        /// Machine object records, not references, are returned here. Each entry is a full record
        /// rather than a pointer to one.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] ImportTemplatesResult;

        public ImportTemplatesResponse()
        {
        }

        public ImportTemplatesResponse(MachineObjectType[] ImportTemplatesResult)
        {
            // Stores the records array unchanged.
            this.ImportTemplatesResult = ImportTemplatesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="Teach", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class TeachRequest
    {
        /// <summary>
        /// The first of three teach members. The robot resource precedes the target reference and
        /// the point list, set by Order 0 to 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public RobotResources robotResource;

        /// <summary>
        /// A reference to the machine object, at Order 1, sent between the resource and the points.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public ReferenceType machineObjectReference;

        /// <summary>
        /// The teach points array is written last, and its elements go out in array index order, so
        /// the points are kept in sequence.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=2)]
        public Vector[] teachPoints;

        /// <summary>
        /// The points array stays null and the reference unset until assigned, so a request built
        /// this way has no points.
        /// </summary>
        public TeachRequest()
        {
        }

        /// <summary>
        /// The parameter order matches the Order values 0, 1, 2. The points array is stored without
        /// copying, so later changes to it still reach the request.
        /// </summary>
        public TeachRequest(RobotResources robotResource, ReferenceType machineObjectReference, Vector[] teachPoints)
        {
            this.robotResource = robotResource;
            this.machineObjectReference = machineObjectReference;
            this.teachPoints = teachPoints;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TeachResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class TeachResponse
    {
        /// <summary>
        /// Unlike most responses in this file, the result is a single record rather than an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public TeachPositionsType TeachResult;

        public TeachResponse()
        {
        }

        public TeachResponse(TeachPositionsType TeachResult)
        {
            // Assigns the single result record.
            this.TeachResult = TeachResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableToolAccess", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class EnableToolAccess
    {
        /// <summary>
        /// One arm reference is the only input. The enable and disable requests below share this
        /// same shape but use different wrapper names.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType robotArm;

        public EnableToolAccess()
        {
        }

        /// <summary>
        /// Stores the arm reference with no null check.
        /// </summary>
        public EnableToolAccess(ReferenceType robotArm)
        {
            this.robotArm = robotArm;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableToolAccessResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class EnableToolAccess1
    {
        /// <summary>
        /// An empty response, so the reply holds only the wrapper element. The wrapper name comes
        /// from the attribute, not from the class name.
        /// </summary>
        public EnableToolAccess1()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableToolAccess", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class DisableToolAccess
    {
        /// <summary>
        /// Same single member as in the enable request. Only the WrapperName above tells the two
        /// operations apart on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType robotArm;

        public DisableToolAccess()
        {
        }

        public DisableToolAccess(ReferenceType robotArm)
        {
            // Assigns the arm reference unchanged.
            this.robotArm = robotArm;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableToolAccessResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class DisableToolAccess1
    {
        /// <summary>
        /// A response with no body, sent as an empty wrapper element.
        /// </summary>
        public DisableToolAccess1()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="IsToolAccessEnabled", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class IsToolAccessEnabled
    {
        /// <summary>
        /// The same arm reference shape as the enable and disable requests, used here for a query.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType robotArm;

        public IsToolAccessEnabled()
        {
        }

        public IsToolAccessEnabled(ReferenceType robotArm)
        {
            this.robotArm = robotArm;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="IsToolAccessEnabledResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class IsToolAccessEnabled1
    {
        /// <summary>
        /// The result is a bool, which always serializes to a value and can never be missing as
        /// null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public bool IsToolAccessEnabledResult;

        /// <summary>
        /// Built this way, the result stays false, the bool default, until it is set.
        /// </summary>
        public IsToolAccessEnabled1()
        {
        }

        public IsToolAccessEnabled1(bool IsToolAccessEnabledResult)
        {
            this.IsToolAccessEnabledResult = IsToolAccessEnabledResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventMessages", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetEventMessagesRequest
    {
        /// <summary>
        /// A 64-bit counter value is the only input. With the parameterless constructor it stays 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public long currentId;

        public GetEventMessagesRequest()
        {
        }

        /// <summary>
        /// Stores the id straight into the body member, with no range check, so negative ids pass
        /// through.
        /// </summary>
        public GetEventMessagesRequest(long currentId)
        {
            this.currentId = currentId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventMessagesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetEventMessagesResponse
    {
        /// <summary>
        /// Event message records come back as an array in the only slot.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public EventMessageType[] GetEventMessagesResult;

        public GetEventMessagesResponse()
        {
        }

        public GetEventMessagesResponse(EventMessageType[] GetEventMessagesResult)
        {
            this.GetEventMessagesResult = GetEventMessagesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventMessagesForClient", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetEventMessagesForClientRequest
    {
        /// <summary>
        /// The client id goes first at Order 0, ahead of the counter at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public System.Guid clientId;

        /// <summary>
        /// Same long counter as in the plain event request, but placed second here, after the
        /// client id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public long currentId;

        public GetEventMessagesForClientRequest()
        {
        }

        /// <summary>
        /// The arguments map to Order 0 and 1 in the same order as the parameters.
        /// </summary>
        public GetEventMessagesForClientRequest(System.Guid clientId, long currentId)
        {
            this.clientId = clientId;
            this.currentId = currentId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventMessagesForClientResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetEventMessagesForClientResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public EventMessageType[] GetEventMessagesForClientResult;

        public GetEventMessagesForClientResponse()
        {
        }

        public GetEventMessagesForClientResponse(EventMessageType[] GetEventMessagesForClientResult)
        {
            this.GetEventMessagesForClientResult = GetEventMessagesForClientResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectByName", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectByNameRequest
    {
        /// <summary>
        /// The name is a single string. The response is an array, so one name can yield any number
        /// of matching records.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string name;

        public GetMachineObjectByNameRequest()
        {
        }

        public GetMachineObjectByNameRequest(string name)
        {
            this.name = name;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectByNameResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectByNameResponse
    {
        /// <summary>
        /// An array of full records. Zero, one or more entries all fit this type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] GetMachineObjectByNameResult;

        public GetMachineObjectByNameResponse()
        {
        }

        public GetMachineObjectByNameResponse(MachineObjectType[] GetMachineObjectByNameResult)
        {
            this.GetMachineObjectByNameResult = GetMachineObjectByNameResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectByNamePath", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectByNamePathRequest
    {
        /// <summary>
        /// Path names travel as a string array whose elements are written in index order, so the
        /// order of path segments is kept.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string[] pathNames;

        public GetMachineObjectByNamePathRequest()
        {
        }

        public GetMachineObjectByNamePathRequest(string[] pathNames)
        {
            // The array is stored by reference, with no check for null or empty entries.
            this.pathNames = pathNames;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectByNamePathResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectByNamePathResponse
    {
        /// <summary>
        /// The records found for the path come back as an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] GetMachineObjectByNamePathResult;

        public GetMachineObjectByNamePathResponse()
        {
        }

        public GetMachineObjectByNamePathResponse(MachineObjectType[] GetMachineObjectByNamePathResult)
        {
            this.GetMachineObjectByNamePathResult = GetMachineObjectByNamePathResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObstacles", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetObstaclesRequest
    {
        /// <summary>
        /// An argument-free request, sent as its bare wrapper.
        /// </summary>
        public GetObstaclesRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObstaclesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetObstaclesResponse
    {
        /// <summary>
        /// Obstacles come back as records of inaccessible space, the only element in the response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public InaccessibleSpaceType[] GetObstaclesResult;

        public GetObstaclesResponse()
        {
        }

        public GetObstaclesResponse(InaccessibleSpaceType[] GetObstaclesResult)
        {
            this.GetObstaclesResult = GetObstaclesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterVolatileObject", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class RegisterVolatileObject
    {
        /// <summary>
        /// The target reference is written first, at Order 0, followed by the index and the scope
        /// id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType target;

        /// <summary>
        /// The index is a signed int, so negative values are valid for the type and are sent
        /// unchecked.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public int index;

        /// <summary>
        /// The scope id is unsigned, so negative values cannot be stored. A negative int from a
        /// caller must be cast, which changes its value, before it fits here.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=2)]
        public uint sampleScopeId;

        public RegisterVolatileObject()
        {
        }

        /// <summary>
        /// Parameter order follows Order 0 to 2, and each value is stored without validation.
        /// </summary>
        public RegisterVolatileObject(ReferenceType target, int index, uint sampleScopeId)
        {
            this.target = target;
            this.index = index;
            this.sampleScopeId = sampleScopeId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterVolatileObjectResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class RegisterVolatileObject1
    {
        /// <summary>
        /// The response returns a single reference, not an array. A null here is serialized as
        /// absent rather than as an empty list.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType RegisterVolatileObjectResult;

        public RegisterVolatileObject1()
        {
        }

        public RegisterVolatileObject1(ReferenceType RegisterVolatileObjectResult)
        {
            this.RegisterVolatileObjectResult = RegisterVolatileObjectResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsReferences", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsReferencesRequest
    {
        /// <summary>
        /// A single reference is the only input. The same field name appears in other requests, but
        /// each sits under its own wrapper name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType reference;

        public GetMachineObjectsReferencesRequest()
        {
        }

        public GetMachineObjectsReferencesRequest(ReferenceType reference)
        {
            this.reference = reference;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsReferencesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsReferencesResponse
    {
        /// <summary>
        /// The result is a reference array and is stored only by reference in the constructor
        /// below.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetMachineObjectsReferencesResult;

        public GetMachineObjectsReferencesResponse()
        {
        }

        public GetMachineObjectsReferencesResponse(ReferenceType[] GetMachineObjectsReferencesResult)
        {
            this.GetMachineObjectsReferencesResult = GetMachineObjectsReferencesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMatchingMachineObjects", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMatchingMachineObjectsRequest
    {
        /// <summary>
        /// The object reference comes first, then the parameter name at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType machineObject;

        /// <summary>
        /// The parameter name is a free string. No check here ties it to any parameter that really
        /// exists.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public string parameterName;

        public GetMatchingMachineObjectsRequest()
        {
        }

        /// <summary>
        /// Stores both values in the order the wire expects, with no validation.
        /// </summary>
        public GetMatchingMachineObjectsRequest(ReferenceType machineObject, string parameterName)
        {
            this.machineObject = machineObject;
            this.parameterName = parameterName;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMatchingMachineObjectsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMatchingMachineObjectsResponse
    {
        /// <summary>
        /// The matches come back as references in an array, which may be empty or null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType[] GetMatchingMachineObjectsResult;

        public GetMatchingMachineObjectsResponse()
        {
        }

        public GetMatchingMachineObjectsResponse(ReferenceType[] GetMatchingMachineObjectsResult)
        {
            this.GetMatchingMachineObjectsResult = GetMatchingMachineObjectsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjects", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsRequest
    {
        /// <summary>
        /// The filter fragment is the only input. Its type comes from the parameter framework
        /// namespace imported at the top of this file.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ParameterFragment parameterFragment;

        public GetMachineObjectsRequest()
        {
        }

        public GetMachineObjectsRequest(ParameterFragment parameterFragment)
        {
            this.parameterFragment = parameterFragment;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsResponse
    {
        /// <summary>
        /// Full machine object records are returned in an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] GetMachineObjectsResult;

        public GetMachineObjectsResponse()
        {
        }

        public GetMachineObjectsResponse(MachineObjectType[] GetMachineObjectsResult)
        {
            this.GetMachineObjectsResult = GetMachineObjectsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsRecursive", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsRecursiveRequest
    {
        /// <summary>
        /// The same fragment input as the request above, but under a different wrapper name, so the
        /// peer treats it as another operation.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ParameterFragment parameterFragment;

        public GetMachineObjectsRecursiveRequest()
        {
        }

        public GetMachineObjectsRecursiveRequest(ParameterFragment parameterFragment)
        {
            this.parameterFragment = parameterFragment;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsRecursiveResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsRecursiveResponse
    {
        /// <summary>
        /// Records come back in an array, the same type as the non-recursive lookup's result.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] GetMachineObjectsRecursiveResult;

        public GetMachineObjectsRecursiveResponse()
        {
        }

        public GetMachineObjectsRecursiveResponse(MachineObjectType[] GetMachineObjectsRecursiveResult)
        {
            this.GetMachineObjectsRecursiveResult = GetMachineObjectsRecursiveResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsOfType", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsOfTypeRequest
    {
        /// <summary>
        /// The type's description reference is written first, at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType descriptionReference;

        /// <summary>
        /// The fragment at Order 1 sits between the description reference and the recurse flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public ParameterFragment parameterFragment;

        /// <summary>
        /// The recurse flag is a bool, so it is always sent. With the parameterless constructor it
        /// is false.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=2)]
        public bool recurse;

        public GetMachineObjectsOfTypeRequest()
        {
        }

        /// <summary>
        /// The three arguments fill Order 0, 1 and 2 in turn. Nothing is checked, so null
        /// references pass straight through.
        /// </summary>
        public GetMachineObjectsOfTypeRequest(ReferenceType descriptionReference, ParameterFragment parameterFragment, bool recurse)
        {
            this.descriptionReference = descriptionReference;
            this.parameterFragment = parameterFragment;
            this.recurse = recurse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectsOfTypeResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectsOfTypeResponse
    {
        /// <summary>
        /// The result array holds full records.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectType[] GetMachineObjectsOfTypeResult;

        public GetMachineObjectsOfTypeResponse()
        {
        }

        public GetMachineObjectsOfTypeResponse(MachineObjectType[] GetMachineObjectsOfTypeResult)
        {
            this.GetMachineObjectsOfTypeResult = GetMachineObjectsOfTypeResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectTree", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectTreeRequest
    {
        /// <summary>
        /// A single reference is the starting point of the tree request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType reference;

        public GetMachineObjectTreeRequest()
        {
        }

        public GetMachineObjectTreeRequest(ReferenceType reference)
        {
            this.reference = reference;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectTreeResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectTreeResponse
    {
        /// <summary>
        /// The result is an array of tree records, so more than one tree node type entry can come
        /// back at the top level.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectTreeType[] GetMachineObjectTreeResult;

        public GetMachineObjectTreeResponse()
        {
        }

        public GetMachineObjectTreeResponse(MachineObjectTreeType[] GetMachineObjectTreeResult)
        {
            this.GetMachineObjectTreeResult = GetMachineObjectTreeResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectDescriptions", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectDescriptionsRequest
    {
        /// <summary>
        /// An argument-free request, sent as its bare wrapper element.
        /// </summary>
        public GetMachineObjectDescriptionsRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMachineObjectDescriptionsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetMachineObjectDescriptionsResponse
    {
        /// <summary>
        /// Description records fill the only result slot.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectDescriptionType[] GetMachineObjectDescriptionsResult;

        public GetMachineObjectDescriptionsResponse()
        {
        }

        public GetMachineObjectDescriptionsResponse(MachineObjectDescriptionType[] GetMachineObjectDescriptionsResult)
        {
            this.GetMachineObjectDescriptionsResult = GetMachineObjectDescriptionsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSupportedMachineObjectChildren", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetSupportedMachineObjectChildrenRequest
    {
        /// <summary>
        /// A single reference is the only input. Which children are supported is read from the
        /// response, not worked out here.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType reference;

        public GetSupportedMachineObjectChildrenRequest()
        {
        }

        public GetSupportedMachineObjectChildrenRequest(ReferenceType reference)
        {
            this.reference = reference;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSupportedMachineObjectChildrenResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetSupportedMachineObjectChildrenResponse
    {
        /// <summary>
        /// Returns description records, the same element type as the description list above.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public MachineObjectDescriptionType[] GetSupportedMachineObjectChildrenResult;

        public GetSupportedMachineObjectChildrenResponse()
        {
        }

        public GetSupportedMachineObjectChildrenResponse(MachineObjectDescriptionType[] GetSupportedMachineObjectChildrenResult)
        {
            this.GetSupportedMachineObjectChildrenResult = GetSupportedMachineObjectChildrenResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCapabilityDescriptions", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCapabilityDescriptionsRequest
    {
        /// <summary>
        /// A request with no body, sent as an empty wrapper element.
        /// </summary>
        public GetCapabilityDescriptionsRequest()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCapabilityDescriptionsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetCapabilityDescriptionsResponse
    {
        /// <summary>
        /// Capability description records come back in an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public CapabilityDescriptionType[] GetCapabilityDescriptionsResult;

        public GetCapabilityDescriptionsResponse()
        {
        }

        public GetCapabilityDescriptionsResponse(CapabilityDescriptionType[] GetCapabilityDescriptionsResult)
        {
            this.GetCapabilityDescriptionsResult = GetCapabilityDescriptionsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDescriptions", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetActivityDescriptionsRequest
    {
        /// <summary>
        /// The only input is a bool. Left at its default by the parameterless constructor, it sends
        /// false.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public bool includeUnavailable;

        public GetActivityDescriptionsRequest()
        {
        }

        /// <summary>
        /// Stores the flag as given.
        /// </summary>
        public GetActivityDescriptionsRequest(bool includeUnavailable)
        {
            this.includeUnavailable = includeUnavailable;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDescriptionsResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetActivityDescriptionsResponse
    {
        /// <summary>
        /// Activity description records come back as an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ActivityDescriptionType[] GetActivityDescriptionsResult;

        public GetActivityDescriptionsResponse()
        {
        }

        public GetActivityDescriptionsResponse(ActivityDescriptionType[] GetActivityDescriptionsResult)
        {
            this.GetActivityDescriptionsResult = GetActivityDescriptionsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDescription", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetActivityDescription
    {
        /// <summary>
        /// The class name matches its WrapperName. The activity name is sent first, at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public string activityName;

        /// <summary>
        /// The same include flag as the list request, here sent second at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=1)]
        public bool includeUnavailable;

        public GetActivityDescription()
        {
        }

        /// <summary>
        /// Parameter order follows the Order values. A null activity name is accepted and sent as
        /// is.
        /// </summary>
        public GetActivityDescription(string activityName, bool includeUnavailable)
        {
            this.activityName = activityName;
            this.includeUnavailable = includeUnavailable;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityDescriptionResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetActivityDescription1
    {
        /// <summary>
        /// A single description record is returned, unlike the array returned by the list request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ActivityDescriptionType GetActivityDescriptionResult;

        public GetActivityDescription1()
        {
        }

        public GetActivityDescription1(ActivityDescriptionType GetActivityDescriptionResult)
        {
            this.GetActivityDescriptionResult = GetActivityDescriptionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUtilityActivities", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetUtilityActivitiesRequest
    {
        /// <summary>
        /// A reference to one machine object is the only input.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ReferenceType machineObjectReference;

        public GetUtilityActivitiesRequest()
        {
        }

        public GetUtilityActivitiesRequest(ReferenceType machineObjectReference)
        {
            this.machineObjectReference = machineObjectReference;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUtilityActivitiesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetUtilityActivitiesResponse
    {
        /// <summary>
        /// Activity descriptions come back as an array, the same element type as the other activity
        /// lists here.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ActivityDescriptionType[] GetUtilityActivitiesResult;

        public GetUtilityActivitiesResponse()
        {
        }

        public GetUtilityActivitiesResponse(ActivityDescriptionType[] GetUtilityActivitiesResult)
        {
            this.GetUtilityActivitiesResult = GetUtilityActivitiesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetActivityExecutionMode", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class SetActivityExecutionMode
    {
        /// <summary>
        /// A client id is the only body member. Its shape matches the setup mode request, but its
        /// wrapper name differs.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public System.Guid clientId;

        public SetActivityExecutionMode()
        {
        }

        public SetActivityExecutionMode(System.Guid clientId)
        {
            this.clientId = clientId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetActivityExecutionModeResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class SetActivityExecutionMode1
    {
        /// <summary>
        /// An empty response, carrying only the wrapper element named by the attribute.
        /// </summary>
        public SetActivityExecutionMode1()
        {
        }

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRunningActivities", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetRunningActivitiesRequest
    {
        /// <summary>
        /// The robot resource value is the only input.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public RobotResources robotResource;

        public GetRunningActivitiesRequest()
        {
        }

        public GetRunningActivitiesRequest(RobotResources robotResource)
        {
            this.robotResource = robotResource;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRunningActivitiesResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class GetRunningActivitiesResponse
    {
        /// <summary>
        /// Running activities are returned as activity records, not as descriptions.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ActivityType[] GetRunningActivitiesResult;

        public GetRunningActivitiesResponse()
        {
        }

        public GetRunningActivitiesResponse(ActivityType[] GetRunningActivitiesResult)
        {
            this.GetRunningActivitiesResult = GetRunningActivitiesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteActivityAsync", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ExecuteActivityAsyncRequest
    {
        /// <summary>
        /// All the data for the asynchronous call travels in one object at Order 0. The request has
        /// no other members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public AsyncActivityExecutionDataType asyncActivityExecutionData;

        public ExecuteActivityAsyncRequest()
        {
        }

        /// <summary>
        /// Stores the execution data object by reference, with no null check.
        /// </summary>
        public ExecuteActivityAsyncRequest(AsyncActivityExecutionDataType asyncActivityExecutionData)
        {
            this.asyncActivityExecutionData = asyncActivityExecutionData;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteActivityAsyncResponse", WrapperNamespace="http://api.example/pal3/api/v1/", IsWrapped=true)]
    public partial class ExecuteActivityAsyncResponse
    {
        /// <summary>
        /// The results come back as an array, so one call can return several result records.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.example/pal3/api/v1/", Order=0)]
        public ActivityResultType[] ExecuteActivityAsyncResult;

        public ExecuteActivityAsyncResponse()
        {
        }

        /// <summary>
        /// The result array is kept as given, with no copy, which closes the last message pair in
        /// this namespace.
        /// </summary>
        public ExecuteActivityAsyncResponse(ActivityResultType[] ExecuteActivityAsyncResult)
        {
            this.ExecuteActivityAsyncResult = ExecuteActivityAsyncResult;
        }
    }

}
