// The operations of the client that the first part of this partial class does not implement:
// each one forwards to the channel; a wrapped operation that the remote services call with plain
// values also gets a public method taking and returning them.
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Messaging;
    using Telbezo.Palplus.Base.ParameterFramework;

    internal partial class PalPlusMachineWebserviceSoapClient
    {
        /// <summary>
        /// Explicit implementation of the message-contract form of GetUnavailableTools: it hands
        /// the GetUnavailableToolsRequest to the channel and returns the
        /// GetUnavailableToolsResponse. Because it is explicit, it can only be reached through a
        /// PalPlusMachineWebserviceSoap reference, which is why the public overload below casts
        /// this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUnavailableToolsResponse PalPlusMachineWebserviceSoap.GetUnavailableTools(GetUnavailableToolsRequest request)
        {
            return base.Channel.GetUnavailableTools(request);
        }

        /// <summary>
        /// Convenience form for callers who do not want the message wrapper. It builds a request,
        /// sends it through the explicit implementation above, and unwraps the ReferenceType array
        /// from the response, so the caller deals only with the plain result.
        /// </summary>
        public ReferenceType[] GetUnavailableTools()
        {
            // The request is built with its parameterless constructor because this operation takes
            // no input values. The wrapper object is still needed because the interface member
            // accepts only a GetUnavailableToolsRequest.
            GetUnavailableToolsRequest inValue = new GetUnavailableToolsRequest();
            // The cast to the interface is required. Calling GetUnavailableTools(inValue) on the
            // class itself would not bind to the explicit implementation, because the only
            // overload visible on the class takes no arguments.
            GetUnavailableToolsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetUnavailableTools(inValue);
            // Whatever the response's GetUnavailableToolsResult member yields goes straight back
            // to the caller, whether that is a filled array, an empty one or null. Nothing on this
            // side inspects or filters it.
            return retVal.GetUnavailableToolsResult;
        }

        /// <summary>
        /// Begin half of the asynchronous message-contract form. It returns the channel's
        /// IAsyncResult at once. Under the Begin/End pattern, callback runs when the call completes
        /// and asyncState is handed back through IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetUnavailableTools(GetUnavailableToolsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUnavailableTools(request, callback, asyncState);
        }

        /// <summary>
        /// End half. It must receive the IAsyncResult that BeginGetUnavailableTools returned. It
        /// yields the wrapped response, so asynchronous callers still read
        /// GetUnavailableToolsResult themselves, and a failure of the remote call surfaces here
        /// rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUnavailableToolsResponse PalPlusMachineWebserviceSoap.EndGetUnavailableTools(System.IAsyncResult result)
        {
            return base.Channel.EndGetUnavailableTools(result);
        }

        /// <summary>
        /// A non-wrapped operation: the uint session id and the SystemFeature value go to the
        /// channel exactly as given. The call blocks until the channel returns, and nothing here
        /// validates either argument.
        /// </summary>
        public void SuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures)
        {
            base.Channel.SuspendSystemFeatures(sessionId, systemFeatures);
        }

        /// <summary>
        /// The EditorBrowsable(Advanced) attribute only affects how editors list the member and has
        /// no run-time effect. The Begin form forwards the same two arguments plus the callback and
        /// the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSuspendSystemFeatures(sessionId, systemFeatures, callback, asyncState);
        }

        /// <summary>
        /// Completes the pending SuspendSystemFeatures call. The operation returns nothing, so the
        /// only observable effect for the caller is that a failure during the call is rethrown
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSuspendSystemFeatures(System.IAsyncResult result)
        {
            base.Channel.EndSuspendSystemFeatures(result);
        }

        /// <summary>
        /// Takes the same argument types as SuspendSystemFeatures. Nothing in this client pairs the
        /// two calls or remembers which features were passed to either; the caller has to track
        /// that.
        /// </summary>
        public void ResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures)
        {
            base.Channel.ResumeSystemFeatures(sessionId, systemFeatures);
        }

        /// <summary>
        /// Nothing is stored on the client between Begin and End. The caller must keep the returned
        /// IAsyncResult and pass that same object to EndResumeSystemFeatures.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResumeSystemFeatures(sessionId, systemFeatures, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResumeSystemFeatures(System.IAsyncResult result)
        {
            base.Channel.EndResumeSystemFeatures(result);
        }

        /// <summary>
        /// The client id is a Guid, a value type, so no null can reach the channel through this
        /// parameter. The call is synchronous and returns nothing, so an exception from the channel
        /// is the only way a failure shows.
        /// </summary>
        public void ResetAll(System.Guid clientId)
        {
            base.Channel.ResetAll(clientId);
        }

        /// <summary>
        /// The asynchronous form takes the same Guid first, then the callback and the state object,
        /// matching the order of the channel's own Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetAll(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetAll(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetAll(System.IAsyncResult result)
        {
            base.Channel.EndResetAll(result);
        }

        /// <summary>
        /// Returns the int produced by the channel call as it is. This side gives the number no
        /// meaning and runs no check on it.
        /// </summary>
        public int AllowFwWebDownload()
        {
            return base.Channel.AllowFwWebDownload();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAllowFwWebDownload(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAllowFwWebDownload(callback, asyncState);
        }

        /// <summary>
        /// Hands back the same int as the synchronous form, once the IAsyncResult from
        /// BeginAllowFwWebDownload is passed in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAllowFwWebDownload(System.IAsyncResult result)
        {
            return base.Channel.EndAllowFwWebDownload(result);
        }

        /// <summary>
        /// Takes no arguments and returns nothing. The caller waits until the channel call
        /// finishes, and any fault propagates because nothing here catches it.
        /// </summary>
        public void DisallowFwWebDownload()
        {
            base.Channel.DisallowFwWebDownload();
        }

        /// <summary>
        /// Only callback and asyncState are forwarded, since the operation itself has no
        /// parameters; either may be null under the Begin/End pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisallowFwWebDownload(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDisallowFwWebDownload(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDisallowFwWebDownload(System.IAsyncResult result)
        {
            base.Channel.EndDisallowFwWebDownload(result);
        }

        /// <summary>
        /// Both ids are passed as Guid values in the order tool id first, then template id.
        /// Swapping them would still compile because the two have the same type, so the order at
        /// call sites matters. The bool reply is returned directly.
        /// </summary>
        public bool ExchangeNeedle(System.Guid toolId, System.Guid templateId)
        {
            return base.Channel.ExchangeNeedle(toolId, templateId);
        }

        /// <summary>
        /// Keeps the same argument order as the synchronous form: tool id first, then template id,
        /// then the callback and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExchangeNeedle(System.Guid toolId, System.Guid templateId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExchangeNeedle(toolId, templateId, callback, asyncState);
        }

        /// <summary>
        /// Returns the bool from the completed exchange call. The IAsyncResult must be the one
        /// BeginExchangeNeedle produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndExchangeNeedle(System.IAsyncResult result)
        {
            return base.Channel.EndExchangeNeedle(result);
        }

        /// <summary>
        /// Explicit message-contract implementation. Like the other wrapped operations, it sends a
        /// request object and returns a response object instead of plain values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForNeedleExchangeResponse PalPlusMachineWebserviceSoap.GetCandidatesForNeedleExchange(GetCandidatesForNeedleExchangeRequest request)
        {
            return base.Channel.GetCandidatesForNeedleExchange(request);
        }

        /// <summary>
        /// Plain-value overload. It packs the tool Guid into a
        /// GetCandidatesForNeedleExchangeRequest, calls the explicit implementation through an
        /// interface cast, and returns the ReferenceType array held in the response.
        /// </summary>
        public ReferenceType[] GetCandidatesForNeedleExchange(System.Guid toolId)
        {
            // The single Guid goes into the request through its constructor. This is the only
            // place where the plain argument meets the wrapper type.
            GetCandidatesForNeedleExchangeRequest inValue = new GetCandidatesForNeedleExchangeRequest(toolId);
            // The cast routes the call to the explicit member above. Without it the compiler would
            // resolve the name to this public overload, which expects a Guid rather than a request
            // object.
            GetCandidatesForNeedleExchangeResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetCandidatesForNeedleExchange(inValue);
            return retVal.GetCandidatesForNeedleExchangeResult;
        }

        /// <summary>
        /// The asynchronous wrapped form exposes no plain-value overload of its own. Asynchronous
        /// callers must build a GetCandidatesForNeedleExchangeRequest themselves and call through
        /// an interface-typed reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForNeedleExchange(GetCandidatesForNeedleExchangeRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCandidatesForNeedleExchange(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole response object. The candidate array is still inside
        /// GetCandidatesForNeedleExchangeResult and has to be read by the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForNeedleExchangeResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForNeedleExchange(System.IAsyncResult result)
        {
            return base.Channel.EndGetCandidatesForNeedleExchange(result);
        }

        /// <summary>
        /// The new product number is a string and goes to the channel without any check, so null or
        /// empty text is passed on as given. The bool comes straight from the channel.
        /// </summary>
        public bool ModifyProductNumber(System.Guid toolId, string newProductNumber)
        {
            return base.Channel.ModifyProductNumber(toolId, newProductNumber);
        }

        /// <summary>
        /// Same arguments as the synchronous form, followed by the callback and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifyProductNumber(System.Guid toolId, string newProductNumber, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModifyProductNumber(toolId, newProductNumber, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndModifyProductNumber(System.IAsyncResult result)
        {
            return base.Channel.EndModifyProductNumber(result);
        }

        /// <summary>
        /// Sends the client Guid and the serial number string through the channel and returns its
        /// bool. No trimming or format check of the string is done on this side.
        /// </summary>
        public bool SetSerialNumber(System.Guid clientId, string serialNumber)
        {
            return base.Channel.SetSerialNumber(clientId, serialNumber);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSerialNumber(System.Guid clientId, string serialNumber, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetSerialNumber(clientId, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Yields the bool of the completed SetSerialNumber call. It blocks if the call has not yet
        /// finished, as End methods of this pattern do.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetSerialNumber(System.IAsyncResult result)
        {
            return base.Channel.EndSetSerialNumber(result);
        }

        /// <summary>
        /// A fire-and-return operation from the client's view: the tool Guid is sent and the method
        /// returns nothing. It still blocks until the channel call returns.
        /// </summary>
        public void PushSmartSyringeData(System.Guid toolId)
        {
            base.Channel.PushSmartSyringeData(toolId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPushSmartSyringeData(System.Guid toolId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPushSmartSyringeData(toolId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPushSmartSyringeData(System.IAsyncResult result)
        {
            base.Channel.EndPushSmartSyringeData(result);
        }

        /// <summary>
        /// The bool result of the channel call is passed back unchanged. The meaning of true and
        /// false is decided by the remote side, not here.
        /// </summary>
        public bool ReplacePlunger(System.Guid toolId)
        {
            return base.Channel.ReplacePlunger(toolId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReplacePlunger(System.Guid toolId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginReplacePlunger(toolId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndReplacePlunger(System.IAsyncResult result)
        {
            return base.Channel.EndReplacePlunger(result);
        }

        /// <summary>
        /// Returns the string array from the channel. Each entry has the same type as the filename
        /// parameter of GetValveDriveConfiguration and DeleteValveDriveConfiguration, so entries
        /// can be passed on to those methods.
        /// </summary>
        public string[] GetValveDriveConfigurationFileNames()
        {
            return base.Channel.GetValveDriveConfigurationFileNames();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetValveDriveConfigurationFileNames(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetValveDriveConfigurationFileNames(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetValveDriveConfigurationFileNames(System.IAsyncResult result)
        {
            return base.Channel.EndGetValveDriveConfigurationFileNames(result);
        }

        /// <summary>
        /// The file name string goes to the channel as given. A null or empty name is not rejected
        /// here, so any error for it comes from the channel call.
        /// </summary>
        public ValveDriveConfigurationType GetValveDriveConfiguration(string filename)
        {
            return base.Channel.GetValveDriveConfiguration(filename);
        }

        /// <summary>
        /// The asynchronous form takes the same file name, then the callback and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetValveDriveConfiguration(string filename, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetValveDriveConfiguration(filename, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValveDriveConfigurationType EndGetValveDriveConfiguration(System.IAsyncResult result)
        {
            return base.Channel.EndGetValveDriveConfiguration(result);
        }

        /// <summary>
        /// Returns every ValveDriveConfigurationType the channel reports in one array, with no
        /// paging on this side.
        /// </summary>
        public ValveDriveConfigurationType[] GetAllValveDriveConfigurations()
        {
            return base.Channel.GetAllValveDriveConfigurations();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllValveDriveConfigurations(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAllValveDriveConfigurations(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValveDriveConfigurationType[] EndGetAllValveDriveConfigurations(System.IAsyncResult result)
        {
            return base.Channel.EndGetAllValveDriveConfigurations(result);
        }

        /// <summary>
        /// Sends the whole ValveDriveConfigurationType object through the channel. The method
        /// returns nothing, so the caller learns of a failure only through an exception.
        /// </summary>
        public void StoreValveDriveConfiguration(ValveDriveConfigurationType valveDriveConfig)
        {
            base.Channel.StoreValveDriveConfiguration(valveDriveConfig);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStoreValveDriveConfiguration(ValveDriveConfigurationType valveDriveConfig, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginStoreValveDriveConfiguration(valveDriveConfig, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStoreValveDriveConfiguration(System.IAsyncResult result)
        {
            base.Channel.EndStoreValveDriveConfiguration(result);
        }

        /// <summary>
        /// Takes the same kind of file name string that GetValveDriveConfigurationFileNames returns
        /// and forwards it without any check.
        /// </summary>
        public void DeleteValveDriveConfiguration(string filename)
        {
            base.Channel.DeleteValveDriveConfiguration(filename);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteValveDriveConfiguration(string filename, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteValveDriveConfiguration(filename, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteValveDriveConfiguration(System.IAsyncResult result)
        {
            base.Channel.EndDeleteValveDriveConfiguration(result);
        }

        /// <summary>
        /// Passes the machine object reference and two independent bool flags in the order connect,
        /// then disable. Because both are bool, swapping them at a call site compiles silently, so
        /// the order must be kept.
        /// </summary>
        public bool ConnectDisconnectPluginLightAdapter(ReferenceType machineObject, bool connect, bool disable)
        {
            return base.Channel.ConnectDisconnectPluginLightAdapter(machineObject, connect, disable);
        }

        /// <summary>
        /// The asynchronous form keeps the same order: reference, connect, disable, then the
        /// callback and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConnectDisconnectPluginLightAdapter(ReferenceType machineObject, bool connect, bool disable, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginConnectDisconnectPluginLightAdapter(machineObject, connect, disable, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndConnectDisconnectPluginLightAdapter(System.IAsyncResult result)
        {
            return base.Channel.EndConnectDisconnectPluginLightAdapter(result);
        }

        /// <summary>
        /// Explicit message-contract form of the adapter query, taking and returning wrapper
        /// objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAvailableLantronixAdaptersResponse PalPlusMachineWebserviceSoap.GetAvailableLantronixAdapters(GetAvailableLantronixAdaptersRequest request)
        {
            return base.Channel.GetAvailableLantronixAdapters(request);
        }

        /// <summary>
        /// Plain-value overload: wraps the machine object reference in a request, sends it through
        /// the explicit member and returns the LantronixAdapterInfoType array found in the
        /// response.
        /// </summary>
        public LantronixAdapterInfoType[] GetAvailableLantronixAdapters(ReferenceType machineObject)
        {
            // The reference is passed to the request constructor as is. A null reference is
            // wrapped just the same, because nothing here checks it.
            GetAvailableLantronixAdaptersRequest inValue = new GetAvailableLantronixAdaptersRequest(machineObject);
            GetAvailableLantronixAdaptersResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetAvailableLantronixAdapters(inValue);
            return retVal.GetAvailableLantronixAdaptersResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetAvailableLantronixAdapters(GetAvailableLantronixAdaptersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAvailableLantronixAdapters(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAvailableLantronixAdaptersResponse PalPlusMachineWebserviceSoap.EndGetAvailableLantronixAdapters(System.IAsyncResult result)
        {
            return base.Channel.EndGetAvailableLantronixAdapters(result);
        }

        /// <summary>
        /// Forwards the reference and the adapter info object together. The reference type here is
        /// the same one GetAvailableLantronixAdapters takes, and the info type matches the element
        /// type that overload returns.
        /// </summary>
        public void UpdateLantronixAdapter(ReferenceType machineObjectReference, LantronixAdapterInfoType adapterInfo)
        {
            base.Channel.UpdateLantronixAdapter(machineObjectReference, adapterInfo);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateLantronixAdapter(ReferenceType machineObjectReference, LantronixAdapterInfoType adapterInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateLantronixAdapter(machineObjectReference, adapterInfo, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateLantronixAdapter(System.IAsyncResult result)
        {
            base.Channel.EndUpdateLantronixAdapter(result);
        }

        /// <summary>
        /// Sends only the client Guid and returns nothing. Unlike AbortActivitySession, it carries
        /// no session id.
        /// </summary>
        public void AbortActivity(System.Guid clientId)
        {
            base.Channel.AbortActivity(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAbortActivity(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAbortActivity(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAbortActivity(System.IAsyncResult result)
        {
            base.Channel.EndAbortActivity(result);
        }

        /// <summary>
        /// Sends the client Guid together with a uint session id. The id has the same type as the
        /// value CreateActivitySession returns. Being unsigned, it cannot be negative.
        /// </summary>
        public void AbortActivitySession(System.Guid clientId, uint sessionId)
        {
            base.Channel.AbortActivitySession(clientId, sessionId);
        }

        /// <summary>
        /// The asynchronous form keeps the same order: Guid, then session id, then the callback and
        /// the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAbortActivitySession(System.Guid clientId, uint sessionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAbortActivitySession(clientId, sessionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAbortActivitySession(System.IAsyncResult result)
        {
            base.Channel.EndAbortActivitySession(result);
        }

        /// <summary>
        /// Explicit message-contract implementation. Its request type is SetOperationSetupMode and
        /// its response type is SetOperationSetupMode1, so the message names differ from the
        /// operation name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetOperationSetupMode1 PalPlusMachineWebserviceSoap.EnterOperationSetupMode(SetOperationSetupMode request)
        {
            return base.Channel.EnterOperationSetupMode(request);
        }

        /// <summary>
        /// Plain-value overload taking only the client Guid. It returns void even though the
        /// wrapped operation yields a SetOperationSetupMode1 response.
        /// </summary>
        public void EnterOperationSetupMode(System.Guid clientId)
        {
            // The Guid is wrapped into the request. The next statement calls the explicit member
            // and discards its response, so nothing from the reply reaches the caller except an
            // exception if the call fails.
            SetOperationSetupMode inValue = new SetOperationSetupMode(clientId);
            ((PalPlusMachineWebserviceSoap)(this)).EnterOperationSetupMode(inValue);
        }

        /// <summary>
        /// The asynchronous path exists only in wrapped form. Callers build a SetOperationSetupMode
        /// themselves and call through an interface reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnterOperationSetupMode(SetOperationSetupMode request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnterOperationSetupMode(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the SetOperationSetupMode1 response. Here it is not discarded, unlike in the
        /// synchronous plain-value overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetOperationSetupMode1 PalPlusMachineWebserviceSoap.EndEnterOperationSetupMode(System.IAsyncResult result)
        {
            return base.Channel.EndEnterOperationSetupMode(result);
        }

        /// <summary>
        /// Sends the client Guid through the channel with no wrapper, unlike
        /// EnterOperationSetupMode, which goes through a request object. It returns nothing.
        /// </summary>
        public void EnterBackupRestoreMode(System.Guid clientId)
        {
            base.Channel.EnterBackupRestoreMode(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnterBackupRestoreMode(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnterBackupRestoreMode(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnterBackupRestoreMode(System.IAsyncResult result)
        {
            base.Channel.EndEnterBackupRestoreMode(result);
        }

        /// <summary>
        /// Forwards the client Guid. The method itself keeps no record of the access mode; each
        /// call is independent on this side.
        /// </summary>
        public void SetExclusiveAccess(System.Guid clientId)
        {
            base.Channel.SetExclusiveAccess(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExclusiveAccess(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetExclusiveAccess(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExclusiveAccess(System.IAsyncResult result)
        {
            base.Channel.EndSetExclusiveAccess(result);
        }

        /// <summary>
        /// Takes the same single Guid as SetExclusiveAccess. Nothing here enforces an order between
        /// the two calls.
        /// </summary>
        public void SetSharedAccess(System.Guid clientId)
        {
            base.Channel.SetSharedAccess(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSharedAccess(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetSharedAccess(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSharedAccess(System.IAsyncResult result)
        {
            base.Channel.EndSetSharedAccess(result);
        }

        /// <summary>
        /// Explicit message-contract form of the system message query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemMessagesResponse PalPlusMachineWebserviceSoap.GetSystemMessages(GetSystemMessagesRequest request)
        {
            return base.Channel.GetSystemMessages(request);
        }

        /// <summary>
        /// Builds an empty request, since the operation takes no input, sends it through the
        /// explicit member, and returns the SystemMessageType array from the response.
        /// </summary>
        public SystemMessageType[] GetSystemMessages()
        {
            GetSystemMessagesRequest inValue = new GetSystemMessagesRequest();
            // The interface cast selects the explicit implementation; the parameterless public
            // overload would otherwise be the only match for the name.
            GetSystemMessagesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetSystemMessages(inValue);
            return retVal.GetSystemMessagesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSystemMessages(GetSystemMessagesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSystemMessages(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemMessagesResponse PalPlusMachineWebserviceSoap.EndGetSystemMessages(System.IAsyncResult result)
        {
            return base.Channel.EndGetSystemMessages(result);
        }

        /// <summary>
        /// Sends the message id string and the int action id. Neither is range-checked here, so a
        /// negative action id, for example -1, reaches the channel as -1.
        /// </summary>
        public void ResolveAlarm(string messageId, int actionId)
        {
            base.Channel.ResolveAlarm(messageId, actionId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResolveAlarm(string messageId, int actionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResolveAlarm(messageId, actionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResolveAlarm(System.IAsyncResult result)
        {
            base.Channel.EndResolveAlarm(result);
        }

        /// <summary>
        /// The description string is forwarded and the string reply returned directly. A null reply
        /// from the channel is not replaced here.
        /// </summary>
        public string GenerateObjectName(string machineObjectDescription)
        {
            return base.Channel.GenerateObjectName(machineObjectDescription);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateObjectName(string machineObjectDescription, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGenerateObjectName(machineObjectDescription, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGenerateObjectName(System.IAsyncResult result)
        {
            return base.Channel.EndGenerateObjectName(result);
        }

        /// <summary>
        /// Sends the client Guid and a session name string, and returns the uint the channel
        /// produces. That uint type matches the session id parameter of AbortActivitySession and
        /// SuspendSystemFeatures.
        /// </summary>
        public uint CreateActivitySession(System.Guid clientId, string sessionName)
        {
            return base.Channel.CreateActivitySession(clientId, sessionName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateActivitySession(System.Guid clientId, string sessionName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateActivitySession(clientId, sessionName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public uint EndCreateActivitySession(System.IAsyncResult result)
        {
            return base.Channel.EndCreateActivitySession(result);
        }

        /// <summary>
        /// Takes a uint named scopeId. It has the same type as the value CreateActivitySession
        /// returns, and it is forwarded without any check.
        /// </summary>
        public void CloseActivitySession(uint scopeId)
        {
            base.Channel.CloseActivitySession(scopeId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseActivitySession(uint scopeId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCloseActivitySession(scopeId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseActivitySession(System.IAsyncResult result)
        {
            base.Channel.EndCloseActivitySession(result);
        }

        /// <summary>
        /// Takes no input and returns the channel's uint. That type matches the scopeId of
        /// CloseSampleScope and the sampleScopeId of CreateVial and GetVolatileObject.
        /// </summary>
        public uint OpenSampleScope()
        {
            return base.Channel.OpenSampleScope();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOpenSampleScope(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginOpenSampleScope(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public uint EndOpenSampleScope(System.IAsyncResult result)
        {
            return base.Channel.EndOpenSampleScope(result);
        }

        /// <summary>
        /// Forwards the uint scope id as given. Calling it twice with the same id sends two
        /// requests, because the client keeps no record of closed scopes.
        /// </summary>
        public void CloseSampleScope(uint scopeId)
        {
            base.Channel.CloseSampleScope(scopeId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseSampleScope(uint scopeId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCloseSampleScope(scopeId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseSampleScope(System.IAsyncResult result)
        {
            base.Channel.EndCloseSampleScope(result);
        }

        /// <summary>
        /// Parameterless and void. The call is synchronous, so the caller waits however long the
        /// channel call takes.
        /// </summary>
        public void ExecutePlausibilityChecks()
        {
            base.Channel.ExecutePlausibilityChecks();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExecutePlausibilityChecks(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExecutePlausibilityChecks(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExecutePlausibilityChecks(System.IAsyncResult result)
        {
            base.Channel.EndExecutePlausibilityChecks(result);
        }

        /// <summary>
        /// Sends a uint scope id with an ActivityEventDataType object. The event object is passed
        /// by reference to the channel, which serializes it for the call.
        /// </summary>
        public void EmitActivityEvent(uint scopeId, ActivityEventDataType activityEventData)
        {
            base.Channel.EmitActivityEvent(scopeId, activityEventData);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmitActivityEvent(uint scopeId, ActivityEventDataType activityEventData, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEmitActivityEvent(scopeId, activityEventData, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEmitActivityEvent(System.IAsyncResult result)
        {
            base.Channel.EndEmitActivityEvent(result);
        }

        /// <summary>
        /// Sends the activity session id and a StatusMessageType object. The parameter is named
        /// activitySessionId, but its type is the same uint used for scope ids elsewhere, so
        /// nothing here stops one kind of id from being passed for the other.
        /// </summary>
        public void EmitStatusMessage(uint activitySessionId, StatusMessageType statusMessage)
        {
            base.Channel.EmitStatusMessage(activitySessionId, statusMessage);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmitStatusMessage(uint activitySessionId, StatusMessageType statusMessage, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEmitStatusMessage(activitySessionId, statusMessage, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEmitStatusMessage(System.IAsyncResult result)
        {
            base.Channel.EndEmitStatusMessage(result);
        }

        /// <summary>
        /// Returns the ActivityEventDataType array the channel reports for the given uint scope id.
        /// Its element type is the one EmitActivityEvent sends.
        /// </summary>
        public ActivityEventDataType[] GetActivityEvents(uint scopeId)
        {
            return base.Channel.GetActivityEvents(scopeId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActivityEvents(uint scopeId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetActivityEvents(scopeId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ActivityEventDataType[] EndGetActivityEvents(System.IAsyncResult result)
        {
            return base.Channel.EndGetActivityEvents(result);
        }

        /// <summary>
        /// Sends the subscription object and returns the string array from the channel, with no
        /// filtering.
        /// </summary>
        public string[] GetSupportedStatusEndpoints(StatusSubscriptionType subscription)
        {
            return base.Channel.GetSupportedStatusEndpoints(subscription);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedStatusEndpoints(StatusSubscriptionType subscription, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSupportedStatusEndpoints(subscription, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetSupportedStatusEndpoints(System.IAsyncResult result)
        {
            return base.Channel.EndGetSupportedStatusEndpoints(result);
        }

        /// <summary>
        /// Sends the client Guid and a subscription object and returns the channel's int. That int
        /// type matches the subscriptionId parameter of GetDataLoggingUpdate and
        /// RemoveDataLoggingSubscription.
        /// </summary>
        public int AddDataLoggingSubscription(System.Guid clientId, StatusSubscriptionType subscription)
        {
            return base.Channel.AddDataLoggingSubscription(clientId, subscription);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddDataLoggingSubscription(System.Guid clientId, StatusSubscriptionType subscription, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddDataLoggingSubscription(clientId, subscription, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddDataLoggingSubscription(System.IAsyncResult result)
        {
            return base.Channel.EndAddDataLoggingSubscription(result);
        }

        /// <summary>
        /// Forwards a Notification object and returns nothing, so the caller gets no
        /// acknowledgement beyond the call returning without an exception.
        /// </summary>
        public void NotifyTopic(Notification notificationEvent)
        {
            base.Channel.NotifyTopic(notificationEvent);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNotifyTopic(Notification notificationEvent, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginNotifyTopic(notificationEvent, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndNotifyTopic(System.IAsyncResult result)
        {
            base.Channel.EndNotifyTopic(result);
        }

        /// <summary>
        /// Returns the AccessLevels value from the channel. This method keeps no cached copy, so
        /// each call goes to the channel again.
        /// </summary>
        public AccessLevels CheckAccessLevels()
        {
            return base.Channel.CheckAccessLevels();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckAccessLevels(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckAccessLevels(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AccessLevels EndCheckAccessLevels(System.IAsyncResult result)
        {
            return base.Channel.EndCheckAccessLevels(result);
        }

        /// <summary>
        /// Takes the int subscription id, the same type AddDataLoggingSubscription returns. Zero or
        /// negative values are not rejected here.
        /// </summary>
        public void RemoveDataLoggingSubscription(int subscriptionId)
        {
            base.Channel.RemoveDataLoggingSubscription(subscriptionId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveDataLoggingSubscription(int subscriptionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveDataLoggingSubscription(subscriptionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveDataLoggingSubscription(System.IAsyncResult result)
        {
            base.Channel.EndRemoveDataLoggingSubscription(result);
        }

        /// <summary>
        /// Returns the channel's bool directly.
        /// </summary>
        public bool GetStorageDeviceState()
        {
            return base.Channel.GetStorageDeviceState();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStorageDeviceState(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetStorageDeviceState(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetStorageDeviceState(System.IAsyncResult result)
        {
            return base.Channel.EndGetStorageDeviceState(result);
        }

        /// <summary>
        /// Sends the int subscription id and returns the StatusType from the channel. Repeated
        /// calls each make a new channel request.
        /// </summary>
        public StatusType GetDataLoggingUpdate(int subscriptionId)
        {
            return base.Channel.GetDataLoggingUpdate(subscriptionId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataLoggingUpdate(int subscriptionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataLoggingUpdate(subscriptionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatusType EndGetDataLoggingUpdate(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataLoggingUpdate(result);
        }

        /// <summary>
        /// Explicit message-contract form of the incomplete-composite query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIncompleteCompositesResponse PalPlusMachineWebserviceSoap.GetIncompleteComposites(GetIncompleteCompositesRequest request)
        {
            return base.Channel.GetIncompleteComposites(request);
        }

        /// <summary>
        /// Builds an empty request, calls the explicit member through the interface and returns the
        /// ReferenceType array from the response.
        /// </summary>
        public ReferenceType[] GetIncompleteComposites()
        {
            GetIncompleteCompositesRequest inValue = new GetIncompleteCompositesRequest();
            GetIncompleteCompositesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetIncompleteComposites(inValue);
            return retVal.GetIncompleteCompositesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetIncompleteComposites(GetIncompleteCompositesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetIncompleteComposites(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIncompleteCompositesResponse PalPlusMachineWebserviceSoap.EndGetIncompleteComposites(System.IAsyncResult result)
        {
            return base.Channel.EndGetIncompleteComposites(result);
        }

        /// <summary>
        /// Takes one composite reference, of the same type as the elements GetIncompleteComposites
        /// returns, and returns the channel's string array as is.
        /// </summary>
        public string[] GetIncompleteDeviceFunctions(ReferenceType composite)
        {
            return base.Channel.GetIncompleteDeviceFunctions(composite);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIncompleteDeviceFunctions(ReferenceType composite, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetIncompleteDeviceFunctions(composite, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetIncompleteDeviceFunctions(System.IAsyncResult result)
        {
            return base.Channel.EndGetIncompleteDeviceFunctions(result);
        }

        /// <summary>
        /// Explicit message-contract form of the device query, used by the overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPalBusDevicesResponse PalPlusMachineWebserviceSoap.GetPalBusDevices(GetPalBusDevicesRequest request)
        {
            return base.Channel.GetPalBusDevices(request);
        }

        /// <summary>
        /// Sends an empty request and unwraps the PalBusDeviceType array from the response. The
        /// result type differs from GetPalBusDevicesWithIdentification, which returns
        /// PalBusDeviceWithIdentificationType entries.
        /// </summary>
        public PalBusDeviceType[] GetPalBusDevices()
        {
            GetPalBusDevicesRequest inValue = new GetPalBusDevicesRequest();
            GetPalBusDevicesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetPalBusDevices(inValue);
            return retVal.GetPalBusDevicesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetPalBusDevices(GetPalBusDevicesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPalBusDevices(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPalBusDevicesResponse PalPlusMachineWebserviceSoap.EndGetPalBusDevices(System.IAsyncResult result)
        {
            return base.Channel.EndGetPalBusDevices(result);
        }

        /// <summary>
        /// Explicit message-contract form of the device query with identification.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPalBusDevicesWithIdentificationResponse PalPlusMachineWebserviceSoap.GetPalBusDevicesWithIdentification(GetPalBusDevicesWithIdentificationRequest request)
        {
            return base.Channel.GetPalBusDevicesWithIdentification(request);
        }

        /// <summary>
        /// Same flow as GetPalBusDevices, with its own request and response types. The result is
        /// the PalBusDeviceWithIdentificationType array held in the response.
        /// </summary>
        public PalBusDeviceWithIdentificationType[] GetPalBusDevicesWithIdentification()
        {
            GetPalBusDevicesWithIdentificationRequest inValue = new GetPalBusDevicesWithIdentificationRequest();
            GetPalBusDevicesWithIdentificationResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetPalBusDevicesWithIdentification(inValue);
            return retVal.GetPalBusDevicesWithIdentificationResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetPalBusDevicesWithIdentification(GetPalBusDevicesWithIdentificationRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPalBusDevicesWithIdentification(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPalBusDevicesWithIdentificationResponse PalPlusMachineWebserviceSoap.EndGetPalBusDevicesWithIdentification(System.IAsyncResult result)
        {
            return base.Channel.EndGetPalBusDevicesWithIdentification(result);
        }

        /// <summary>
        /// Explicit message-contract form that takes a request carrying both the composite and the
        /// device function name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForDeviceFunctionResponse PalPlusMachineWebserviceSoap.GetCandidatesForDeviceFunction(GetCandidatesForDeviceFunctionRequest request)
        {
            return base.Channel.GetCandidatesForDeviceFunction(request);
        }

        /// <summary>
        /// Plain-value overload. The composite reference and the device function string become one
        /// request, and the ReferenceType array is read back from the response.
        /// </summary>
        public ReferenceType[] GetCandidatesForDeviceFunction(ReferenceType composite, string deviceFunction)
        {
            // The arguments go into the request constructor in the order composite, then device
            // function. A device function name of the kind GetIncompleteDeviceFunctions returns
            // fits this string parameter.
            GetCandidatesForDeviceFunctionRequest inValue = new GetCandidatesForDeviceFunctionRequest(composite, deviceFunction);
            GetCandidatesForDeviceFunctionResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetCandidatesForDeviceFunction(inValue);
            return retVal.GetCandidatesForDeviceFunctionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForDeviceFunction(GetCandidatesForDeviceFunctionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCandidatesForDeviceFunction(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForDeviceFunctionResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForDeviceFunction(System.IAsyncResult result)
        {
            return base.Channel.EndGetCandidatesForDeviceFunction(result);
        }

        /// <summary>
        /// Sends the composite reference first and the child reference second. Both have the same
        /// type, so a swapped call still compiles, and the order at call sites must be kept.
        /// </summary>
        public void AddToComposite(ReferenceType compositeMachineObject, ReferenceType child)
        {
            base.Channel.AddToComposite(compositeMachineObject, child);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddToComposite(ReferenceType compositeMachineObject, ReferenceType child, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddToComposite(compositeMachineObject, child, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddToComposite(System.IAsyncResult result)
        {
            base.Channel.EndAddToComposite(result);
        }

        /// <summary>
        /// Takes only the child reference. Unlike AddToComposite, no composite is passed.
        /// </summary>
        public void RemoveFromComposite(ReferenceType child)
        {
            base.Channel.RemoveFromComposite(child);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveFromComposite(ReferenceType child, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveFromComposite(child, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveFromComposite(System.IAsyncResult result)
        {
            base.Channel.EndRemoveFromComposite(result);
        }

        /// <summary>
        /// Explicit message-contract form of the missing-device query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMissingDevicesResponse PalPlusMachineWebserviceSoap.GetMissingDevices(GetMissingDevicesRequest request)
        {
            return base.Channel.GetMissingDevices(request);
        }

        /// <summary>
        /// Sends an empty request and returns the ReferenceType array from the response, as the
        /// other parameterless wrapped queries in this class do.
        /// </summary>
        public ReferenceType[] GetMissingDevices()
        {
            GetMissingDevicesRequest inValue = new GetMissingDevicesRequest();
            GetMissingDevicesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMissingDevices(inValue);
            return retVal.GetMissingDevicesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMissingDevices(GetMissingDevicesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMissingDevices(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMissingDevicesResponse PalPlusMachineWebserviceSoap.EndGetMissingDevices(System.IAsyncResult result)
        {
            return base.Channel.EndGetMissingDevices(result);
        }

        /// <summary>
        /// Explicit message-contract form for finding candidates for one missing device.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForMissingDeviceResponse PalPlusMachineWebserviceSoap.GetCandidatesForMissingDevice(GetCandidatesForMissingDeviceRequest request)
        {
            return base.Channel.GetCandidatesForMissingDevice(request);
        }

        /// <summary>
        /// Wraps one reference, of the element type GetMissingDevices returns, into a request and
        /// returns the candidate ReferenceType array from the response.
        /// </summary>
        public ReferenceType[] GetCandidatesForMissingDevice(ReferenceType missingDevice)
        {
            GetCandidatesForMissingDeviceRequest inValue = new GetCandidatesForMissingDeviceRequest(missingDevice);
            GetCandidatesForMissingDeviceResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetCandidatesForMissingDevice(inValue);
            return retVal.GetCandidatesForMissingDeviceResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCandidatesForMissingDevice(GetCandidatesForMissingDeviceRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCandidatesForMissingDevice(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCandidatesForMissingDeviceResponse PalPlusMachineWebserviceSoap.EndGetCandidatesForMissingDevice(System.IAsyncResult result)
        {
            return base.Channel.EndGetCandidatesForMissingDevice(result);
        }

        /// <summary>
        /// Sends the old reference first and the new one second. Both are ReferenceType, so the
        /// order is not checked by the compiler and must be kept at call sites.
        /// </summary>
        public void ReplaceMissingDevice(ReferenceType oldMachineObject, ReferenceType newMachineObject)
        {
            base.Channel.ReplaceMissingDevice(oldMachineObject, newMachineObject);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReplaceMissingDevice(ReferenceType oldMachineObject, ReferenceType newMachineObject, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginReplaceMissingDevice(oldMachineObject, newMachineObject, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReplaceMissingDevice(System.IAsyncResult result)
        {
            base.Channel.EndReplaceMissingDevice(result);
        }

        /// <summary>
        /// Forwards one ReferenceType and returns nothing.
        /// </summary>
        public void ChangeRobotType(ReferenceType oldRobotArm)
        {
            base.Channel.ChangeRobotType(oldRobotArm);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeRobotType(ReferenceType oldRobotArm, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginChangeRobotType(oldRobotArm, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndChangeRobotType(System.IAsyncResult result)
        {
            base.Channel.EndChangeRobotType(result);
        }

        /// <summary>
        /// Takes a RobotResources value rather than a reference. Despite its name, the parameter
        /// has the same type as the resource argument of LockResource.
        /// </summary>
        public void ChangeRobotArmType(RobotResources moduleIdentification)
        {
            base.Channel.ChangeRobotArmType(moduleIdentification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeRobotArmType(RobotResources moduleIdentification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginChangeRobotArmType(moduleIdentification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndChangeRobotArmType(System.IAsyncResult result)
        {
            base.Channel.EndChangeRobotArmType(result);
        }

        /// <summary>
        /// Takes the same RobotResources type as ChangeRobotArmType and forwards it as is.
        /// </summary>
        public void RebrandModuleIdentification(RobotResources moduleIdentification)
        {
            base.Channel.RebrandModuleIdentification(moduleIdentification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRebrandModuleIdentification(RobotResources moduleIdentification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRebrandModuleIdentification(moduleIdentification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRebrandModuleIdentification(System.IAsyncResult result)
        {
            base.Channel.EndRebrandModuleIdentification(result);
        }

        /// <summary>
        /// Forwards the reference and returns nothing, so a failure shows only as an exception from
        /// the channel.
        /// </summary>
        public void PurgeMachineObject(ReferenceType oldMachineObject)
        {
            base.Channel.PurgeMachineObject(oldMachineObject);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPurgeMachineObject(ReferenceType oldMachineObject, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPurgeMachineObject(oldMachineObject, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPurgeMachineObject(System.IAsyncResult result)
        {
            base.Channel.EndPurgeMachineObject(result);
        }

        /// <summary>
        /// Sends the id, the localization key string and a SystemMessageSeverity, in that order.
        /// The two strings can be swapped at a call site without a compile error.
        /// </summary>
        public void EmitSystemMessage(string id, string localizationKey, SystemMessageSeverity severity)
        {
            base.Channel.EmitSystemMessage(id, localizationKey, severity);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmitSystemMessage(string id, string localizationKey, SystemMessageSeverity severity, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEmitSystemMessage(id, localizationKey, severity, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEmitSystemMessage(System.IAsyncResult result)
        {
            base.Channel.EndEmitSystemMessage(result);
        }

        /// <summary>
        /// Returns the DateTime from the channel. Whatever Kind and offset it carries come from the
        /// channel's deserialization, not from this method.
        /// </summary>
        public System.DateTime GetDateTime()
        {
            return base.Channel.GetDateTime();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDateTime(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDateTime(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetDateTime(System.IAsyncResult result)
        {
            return base.Channel.EndGetDateTime(result);
        }

        /// <summary>
        /// Forwards the DateTime value given. No conversion to another time zone or Kind happens
        /// here.
        /// </summary>
        public void SetDateTime(System.DateTime newDateTime)
        {
            base.Channel.SetDateTime(newDateTime);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDateTime(System.DateTime newDateTime, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetDateTime(newDateTime, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetDateTime(System.IAsyncResult result)
        {
            base.Channel.EndSetDateTime(result);
        }

        /// <summary>
        /// Returns the SystemSettingsType object from the channel. This is the same type
        /// SetSystemSettings accepts, so a caller can read, modify and send it back.
        /// </summary>
        public SystemSettingsType GetSystemSettings()
        {
            return base.Channel.GetSystemSettings();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemSettings(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSystemSettings(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SystemSettingsType EndGetSystemSettings(System.IAsyncResult result)
        {
            return base.Channel.EndGetSystemSettings(result);
        }

        /// <summary>
        /// Returns the channel's string array as is.
        /// </summary>
        public string[] GetSupportedTimeZones()
        {
            return base.Channel.GetSupportedTimeZones();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedTimeZones(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSupportedTimeZones(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetSupportedTimeZones(System.IAsyncResult result)
        {
            return base.Channel.EndGetSupportedTimeZones(result);
        }

        /// <summary>
        /// Returns the channel's string array as is. It is a separate operation from
        /// GetSupportedUICultures, and this method does not merge the two lists.
        /// </summary>
        public string[] GetSupportedCultures()
        {
            return base.Channel.GetSupportedCultures();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedCultures(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSupportedCultures(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetSupportedCultures(System.IAsyncResult result)
        {
            return base.Channel.EndGetSupportedCultures(result);
        }

        /// <summary>
        /// Returns the channel's string array as is.
        /// </summary>
        public string[] GetSupportedUICultures()
        {
            return base.Channel.GetSupportedUICultures();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportedUICultures(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSupportedUICultures(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetSupportedUICultures(System.IAsyncResult result)
        {
            return base.Channel.EndGetSupportedUICultures(result);
        }

        /// <summary>
        /// Sends the whole settings object. Nothing here compares it with the current settings or
        /// sends only changed fields.
        /// </summary>
        public void SetSystemSettings(SystemSettingsType settings)
        {
            base.Channel.SetSystemSettings(settings);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemSettings(SystemSettingsType settings, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetSystemSettings(settings, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSystemSettings(System.IAsyncResult result)
        {
            base.Channel.EndSetSystemSettings(result);
        }

        /// <summary>
        /// Sends the client Guid and backup path, and returns the channel's int without checking
        /// it.
        /// </summary>
        public int GetNumberOfChunksForBackup(System.Guid clientId, string backupFilePath)
        {
            return base.Channel.GetNumberOfChunksForBackup(clientId, backupFilePath);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNumberOfChunksForBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetNumberOfChunksForBackup(clientId, backupFilePath, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetNumberOfChunksForBackup(System.IAsyncResult result)
        {
            return base.Channel.EndGetNumberOfChunksForBackup(result);
        }

        /// <summary>
        /// Exposed only in message-contract form: no public overload taking plain values exists for
        /// this operation in this class. Callers must build a GetBackupRequest and call through an
        /// interface-typed reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBackupResponse PalPlusMachineWebserviceSoap.GetBackup(GetBackupRequest request)
        {
            return base.Channel.GetBackup(request);
        }

        /// <summary>
        /// Asynchronous wrapped form. Like the synchronous one, it is reachable only through the
        /// interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetBackup(GetBackupRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetBackup(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole GetBackupResponse. Reading its contents is left to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBackupResponse PalPlusMachineWebserviceSoap.EndGetBackup(System.IAsyncResult result)
        {
            return base.Channel.EndGetBackup(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns nothing.
        /// </summary>
        public void CreateDiagnosticsBackup(System.Guid clientId)
        {
            base.Channel.CreateDiagnosticsBackup(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDiagnosticsBackup(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateDiagnosticsBackup(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateDiagnosticsBackup(System.IAsyncResult result)
        {
            base.Channel.EndCreateDiagnosticsBackup(result);
        }

        /// <summary>
        /// Sends the client Guid and a comment string. The comment may be null or empty; nothing
        /// here checks it.
        /// </summary>
        public void CreateUserBackup(System.Guid clientId, string comment)
        {
            base.Channel.CreateUserBackup(clientId, comment);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateUserBackup(System.Guid clientId, string comment, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateUserBackup(clientId, comment, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateUserBackup(System.IAsyncResult result)
        {
            base.Channel.EndCreateUserBackup(result);
        }

        /// <summary>
        /// Returns the channel's bool directly. A caller that polls this method makes one channel
        /// request per call.
        /// </summary>
        public bool IsBackupRunning()
        {
            return base.Channel.IsBackupRunning();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsBackupRunning(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginIsBackupRunning(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsBackupRunning(System.IAsyncResult result)
        {
            return base.Channel.EndIsBackupRunning(result);
        }

        /// <summary>
        /// Explicit message-contract form of the archive list query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBackupArchivesResponse PalPlusMachineWebserviceSoap.GetBackupArchives(GetBackupArchivesRequest request)
        {
            return base.Channel.GetBackupArchives(request);
        }

        /// <summary>
        /// Sends an empty request and returns the BackupArchiveType array from the response.
        /// </summary>
        public BackupArchiveType[] GetBackupArchives()
        {
            GetBackupArchivesRequest inValue = new GetBackupArchivesRequest();
            GetBackupArchivesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetBackupArchives(inValue);
            return retVal.GetBackupArchivesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetBackupArchives(GetBackupArchivesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetBackupArchives(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBackupArchivesResponse PalPlusMachineWebserviceSoap.EndGetBackupArchives(System.IAsyncResult result)
        {
            return base.Channel.EndGetBackupArchives(result);
        }

        /// <summary>
        /// Sends the client Guid and the backup path string with no check of the path on this side.
        /// </summary>
        public void RestoreBackup(System.Guid clientId, string backupFilePath)
        {
            base.Channel.RestoreBackup(clientId, backupFilePath);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestoreBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRestoreBackup(clientId, backupFilePath, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRestoreBackup(System.IAsyncResult result)
        {
            base.Channel.EndRestoreBackup(result);
        }

        /// <summary>
        /// Takes the same Guid-and-path pair as RestoreBackup. The two methods differ only in which
        /// channel operation they call.
        /// </summary>
        public void CopyBackup(System.Guid clientId, string backupFilePath)
        {
            base.Channel.CopyBackup(clientId, backupFilePath);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCopyBackup(System.Guid clientId, string backupFilePath, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCopyBackup(clientId, backupFilePath, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCopyBackup(System.IAsyncResult result)
        {
            base.Channel.EndCopyBackup(result);
        }

        /// <summary>
        /// Forwards the configuration name string. A name of the kind GetConfigurations returns has
        /// the same type.
        /// </summary>
        public void ResetConfiguration(string configurationName)
        {
            base.Channel.ResetConfiguration(configurationName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetConfiguration(string configurationName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetConfiguration(configurationName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetConfiguration(System.IAsyncResult result)
        {
            base.Channel.EndResetConfiguration(result);
        }

        /// <summary>
        /// Returns the channel's string array as is.
        /// </summary>
        public string[] GetConfigurations()
        {
            return base.Channel.GetConfigurations();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConfigurations(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetConfigurations(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetConfigurations(System.IAsyncResult result)
        {
            return base.Channel.EndGetConfigurations(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns nothing. The call returns as soon as the channel
        /// call does.
        /// </summary>
        public void RestartSystem(System.Guid clientId)
        {
            base.Channel.RestartSystem(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRestartSystem(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRestartSystem(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRestartSystem(System.IAsyncResult result)
        {
            base.Channel.EndRestartSystem(result);
        }

        /// <summary>
        /// Takes no arguments, not even a client id, and returns nothing.
        /// </summary>
        public void PrepareSystemForDowngradeToSeries1()
        {
            base.Channel.PrepareSystemForDowngradeToSeries1();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPrepareSystemForDowngradeToSeries1(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPrepareSystemForDowngradeToSeries1(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPrepareSystemForDowngradeToSeries1(System.IAsyncResult result)
        {
            base.Channel.EndPrepareSystemForDowngradeToSeries1(result);
        }

        /// <summary>
        /// Forwards the client Guid only. It has the same shape as RestartSystem but calls a
        /// different channel operation.
        /// </summary>
        public void ShutdownSystem(System.Guid clientId)
        {
            base.Channel.ShutdownSystem(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginShutdownSystem(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginShutdownSystem(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndShutdownSystem(System.IAsyncResult result)
        {
            base.Channel.EndShutdownSystem(result);
        }

        /// <summary>
        /// Explicit message-contract form. The request type is TestRoundtrip and the response type
        /// TestRoundtrip1, while the operation itself is named TestRountrip. No public plain-value
        /// overload exists for it in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestRoundtrip1 PalPlusMachineWebserviceSoap.TestRountrip(TestRoundtrip request)
        {
            return base.Channel.TestRountrip(request);
        }

        /// <summary>
        /// Asynchronous wrapped form. It is only reachable through the interface, with a
        /// TestRoundtrip request the caller builds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTestRountrip(TestRoundtrip request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTestRountrip(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the TestRoundtrip1 response of the completed call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestRoundtrip1 PalPlusMachineWebserviceSoap.EndTestRountrip(System.IAsyncResult result)
        {
            return base.Channel.EndTestRountrip(result);
        }

        /// <summary>
        /// Sends two float values and returns the float from the channel. For example, 1.5f and
        /// 2.0f are sent exactly as given, and whatever float comes back is returned unchanged.
        /// </summary>
        public float TestExpensiveOperation(float input1, float input2)
        {
            return base.Channel.TestExpensiveOperation(input1, input2);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTestExpensiveOperation(float input1, float input2, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTestExpensiveOperation(input1, input2, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public float EndTestExpensiveOperation(System.IAsyncResult result)
        {
            return base.Channel.EndTestExpensiveOperation(result);
        }

        /// <summary>
        /// Forwards one reference and returns nothing. Unlike ResetMachineObjectParameters, it
        /// takes no list of names.
        /// </summary>
        public void ResetAllMachineObjectParameters(ReferenceType reference)
        {
            base.Channel.ResetAllMachineObjectParameters(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetAllMachineObjectParameters(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetAllMachineObjectParameters(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetAllMachineObjectParameters(System.IAsyncResult result)
        {
            base.Channel.EndResetAllMachineObjectParameters(result);
        }

        /// <summary>
        /// Sends the reference together with a string array of parameter names. An empty or null
        /// array is passed on as given, and nothing here interprets it.
        /// </summary>
        public void ResetMachineObjectParameters(ReferenceType reference, string[] parameterNames)
        {
            base.Channel.ResetMachineObjectParameters(reference, parameterNames);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetMachineObjectParameters(ReferenceType reference, string[] parameterNames, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetMachineObjectParameters(reference, parameterNames, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetMachineObjectParameters(System.IAsyncResult result)
        {
            base.Channel.EndResetMachineObjectParameters(result);
        }

        /// <summary>
        /// Explicit message-contract form of the template import.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportTemplatesResponse PalPlusMachineWebserviceSoap.ImportTemplates(ImportTemplatesRequest request)
        {
            return base.Channel.ImportTemplates(request);
        }

        /// <summary>
        /// Wraps the directory path string into an ImportTemplatesRequest, calls the explicit
        /// member through the interface and returns the MachineObjectType array from the response.
        /// </summary>
        public MachineObjectType[] ImportTemplates(string pathToTemplateDirectory)
        {
            ImportTemplatesRequest inValue = new ImportTemplatesRequest(pathToTemplateDirectory);
            ImportTemplatesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).ImportTemplates(inValue);
            return retVal.ImportTemplatesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginImportTemplates(ImportTemplatesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginImportTemplates(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportTemplatesResponse PalPlusMachineWebserviceSoap.EndImportTemplates(System.IAsyncResult result)
        {
            return base.Channel.EndImportTemplates(result);
        }

        /// <summary>
        /// Sends an array of references and returns nothing. Registering, exporting, importing and
        /// persisting in the methods that follow all share this same argument shape.
        /// </summary>
        public void RegisterTemplates(ReferenceType[] machineObjects)
        {
            base.Channel.RegisterTemplates(machineObjects);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterTemplates(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRegisterTemplates(machineObjects, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRegisterTemplates(System.IAsyncResult result)
        {
            base.Channel.EndRegisterTemplates(result);
        }

        /// <summary>
        /// Same argument shape as RegisterTemplates but a different channel operation.
        /// </summary>
        public void ExportTemplates(ReferenceType[] machineObjects)
        {
            base.Channel.ExportTemplates(machineObjects);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportTemplates(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExportTemplates(machineObjects, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExportTemplates(System.IAsyncResult result)
        {
            base.Channel.EndExportTemplates(result);
        }

        /// <summary>
        /// Forwards a ReferenceType array. Its elements are whatever the caller supplies, and
        /// nothing here checks for duplicates or null entries.
        /// </summary>
        public void ImportDeviceConfig(ReferenceType[] machineObjects)
        {
            base.Channel.ImportDeviceConfig(machineObjects);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginImportDeviceConfig(machineObjects, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportDeviceConfig(System.IAsyncResult result)
        {
            base.Channel.EndImportDeviceConfig(result);
        }

        /// <summary>
        /// Same shape as ImportDeviceConfig, going to the export operation of the channel.
        /// </summary>
        public void ExportDeviceConfig(ReferenceType[] machineObjects)
        {
            base.Channel.ExportDeviceConfig(machineObjects);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExportDeviceConfig(machineObjects, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExportDeviceConfig(System.IAsyncResult result)
        {
            base.Channel.EndExportDeviceConfig(result);
        }

        /// <summary>
        /// Same shape as the import and export calls. Its effect on the device configuration is
        /// decided by the channel operation it calls.
        /// </summary>
        public void PersistDeviceConfig(ReferenceType[] machineObjects)
        {
            base.Channel.PersistDeviceConfig(machineObjects);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPersistDeviceConfig(ReferenceType[] machineObjects, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPersistDeviceConfig(machineObjects, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPersistDeviceConfig(System.IAsyncResult result)
        {
            base.Channel.EndPersistDeviceConfig(result);
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void ResetTeachPoints()
        {
            base.Channel.ResetTeachPoints();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetTeachPoints(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetTeachPoints(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetTeachPoints(System.IAsyncResult result)
        {
            base.Channel.EndResetTeachPoints(result);
        }

        /// <summary>
        /// Takes the identification as a plain string, not as the RobotResources type that
        /// ChangeRobotArmType and RebrandModuleIdentification use.
        /// </summary>
        public void ResetTeachingAndCalibration(string robotArmModuleIdentification)
        {
            base.Channel.ResetTeachingAndCalibration(robotArmModuleIdentification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetTeachingAndCalibration(string robotArmModuleIdentification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResetTeachingAndCalibration(robotArmModuleIdentification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetTeachingAndCalibration(System.IAsyncResult result)
        {
            base.Channel.EndResetTeachingAndCalibration(result);
        }

        /// <summary>
        /// Sends the stack drawer reference and a StackDrawerMagnetPlateLocation value, and returns
        /// nothing.
        /// </summary>
        public void SetStackDrawerMagnetPlateLocation(ReferenceType stackDrawer, StackDrawerMagnetPlateLocation location)
        {
            base.Channel.SetStackDrawerMagnetPlateLocation(stackDrawer, location);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStackDrawerMagnetPlateLocation(ReferenceType stackDrawer, StackDrawerMagnetPlateLocation location, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetStackDrawerMagnetPlateLocation(stackDrawer, location, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStackDrawerMagnetPlateLocation(System.IAsyncResult result)
        {
            base.Channel.EndSetStackDrawerMagnetPlateLocation(result);
        }

        /// <summary>
        /// Forwards one Vector and returns nothing.
        /// </summary>
        public void SetTeachingReference(Vector teachingReference)
        {
            base.Channel.SetTeachingReference(teachingReference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTeachingReference(Vector teachingReference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetTeachingReference(teachingReference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTeachingReference(System.IAsyncResult result)
        {
            base.Channel.EndSetTeachingReference(result);
        }

        /// <summary>
        /// Sends four values in order: robot resource, machine object reference, calibration Vector
        /// and int reference point id. The int is not range-checked here.
        /// </summary>
        public void SetToolCalibration(RobotResources robotResource, ReferenceType machineObjectReference, Vector calibration, int referencePointId)
        {
            base.Channel.SetToolCalibration(robotResource, machineObjectReference, calibration, referencePointId);
        }

        /// <summary>
        /// The asynchronous form has the longest argument list of this group: the four values, then
        /// the callback and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetToolCalibration(RobotResources robotResource, ReferenceType machineObjectReference, Vector calibration, int referencePointId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetToolCalibration(robotResource, machineObjectReference, calibration, referencePointId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetToolCalibration(System.IAsyncResult result)
        {
            base.Channel.EndSetToolCalibration(result);
        }

        /// <summary>
        /// Explicit message-contract form of Teach. It takes a TeachRequest and returns a
        /// TeachResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TeachResponse PalPlusMachineWebserviceSoap.Teach(TeachRequest request)
        {
            return base.Channel.Teach(request);
        }

        /// <summary>
        /// Plain-value overload. The robot resource, the machine object reference and the Vector
        /// array become one TeachRequest, and the TeachPositionsType is read from TeachResult.
        /// </summary>
        public TeachPositionsType Teach(RobotResources robotResource, ReferenceType machineObjectReference, Vector[] teachPoints)
        {
            // The constructor arguments are given in the same order as this method's parameters.
            // An empty teachPoints array is wrapped like any other.
            TeachRequest inValue = new TeachRequest(robotResource, machineObjectReference, teachPoints);
            TeachResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).Teach(inValue);
            return retVal.TeachResult;
        }

        /// <summary>
        /// Asynchronous wrapped form of Teach. It hands the TeachRequest, the callback and the
        /// state object to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginTeach(TeachRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTeach(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the RenameMode delivered by the channel for the given IAsyncResult. Its return
        /// type differs from the Teach members that come before it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RenameMode EndGetRenameMode(System.IAsyncResult result)
        {
            return base.Channel.EndGetRenameMode(result);
        }

        /// <summary>
        /// Sends the reference and the new name string, and returns the channel's bool. The name is
        /// not checked here.
        /// </summary>
        public bool RenameMachineObject(ReferenceType machineObject, string newName)
        {
            return base.Channel.RenameMachineObject(machineObject, newName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenameMachineObject(ReferenceType machineObject, string newName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRenameMachineObject(machineObject, newName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRenameMachineObject(System.IAsyncResult result)
        {
            return base.Channel.EndRenameMachineObject(result);
        }

        /// <summary>
        /// Explicit message-contract form of the event message query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEventMessagesResponse PalPlusMachineWebserviceSoap.GetEventMessages(GetEventMessagesRequest request)
        {
            return base.Channel.GetEventMessages(request);
        }

        /// <summary>
        /// Wraps the long currentId into a request and returns the EventMessageType array from the
        /// response. The long matches the type GetEventMessageId returns.
        /// </summary>
        public EventMessageType[] GetEventMessages(long currentId)
        {
            GetEventMessagesRequest inValue = new GetEventMessagesRequest(currentId);
            GetEventMessagesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetEventMessages(inValue);
            return retVal.GetEventMessagesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEventMessages(GetEventMessagesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetEventMessages(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEventMessagesResponse PalPlusMachineWebserviceSoap.EndGetEventMessages(System.IAsyncResult result)
        {
            return base.Channel.EndGetEventMessages(result);
        }

        /// <summary>
        /// Returns every LogbookEntryType the channel reports, in one array.
        /// </summary>
        public LogbookEntryType[] GetAllLogbookEntries()
        {
            return base.Channel.GetAllLogbookEntries();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllLogbookEntries(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAllLogbookEntries(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetAllLogbookEntries(System.IAsyncResult result)
        {
            return base.Channel.EndGetAllLogbookEntries(result);
        }

        /// <summary>
        /// Same as GetAllLogbookEntries but with a SystemMessageSeverity passed through as the type
        /// argument.
        /// </summary>
        public LogbookEntryType[] GetAllLogbookEntriesOfType(SystemMessageSeverity type)
        {
            return base.Channel.GetAllLogbookEntriesOfType(type);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllLogbookEntriesOfType(SystemMessageSeverity type, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAllLogbookEntriesOfType(type, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetAllLogbookEntriesOfType(System.IAsyncResult result)
        {
            return base.Channel.EndGetAllLogbookEntriesOfType(result);
        }

        /// <summary>
        /// Sends the entry Guid and returns the channel's bool. The method name suggests a
        /// try-style result, but the method adds no exception handling.
        /// </summary>
        public bool TryDeleteEntry(System.Guid entryId)
        {
            return base.Channel.TryDeleteEntry(entryId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTryDeleteEntry(System.Guid entryId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTryDeleteEntry(entryId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndTryDeleteEntry(System.IAsyncResult result)
        {
            return base.Channel.EndTryDeleteEntry(result);
        }

        /// <summary>
        /// Parameterless and void.
        /// </summary>
        public void StopAllCurrentlyRunningIdleDrifts()
        {
            base.Channel.StopAllCurrentlyRunningIdleDrifts();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopAllCurrentlyRunningIdleDrifts(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginStopAllCurrentlyRunningIdleDrifts(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopAllCurrentlyRunningIdleDrifts(System.IAsyncResult result)
        {
            base.Channel.EndStopAllCurrentlyRunningIdleDrifts(result);
        }

        /// <summary>
        /// Sends an int count as given. For example, a count of 0 or -5 is not clamped here and
        /// reaches the channel unchanged.
        /// </summary>
        public LogbookEntryType[] GetNewestLogbookEntries(int count)
        {
            return base.Channel.GetNewestLogbookEntries(count);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNewestLogbookEntries(int count, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetNewestLogbookEntries(count, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetNewestLogbookEntries(System.IAsyncResult result)
        {
            return base.Channel.EndGetNewestLogbookEntries(result);
        }

        /// <summary>
        /// Combines the count with a severity filter. Both are forwarded without checks, in the
        /// order count, then type.
        /// </summary>
        public LogbookEntryType[] GetNewestLogbookEntriesOfType(int count, SystemMessageSeverity type)
        {
            return base.Channel.GetNewestLogbookEntriesOfType(count, type);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNewestLogbookEntriesOfType(int count, SystemMessageSeverity type, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetNewestLogbookEntriesOfType(count, type, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetNewestLogbookEntriesOfType(System.IAsyncResult result)
        {
            return base.Channel.EndGetNewestLogbookEntriesOfType(result);
        }

        /// <summary>
        /// Mirror of GetNewestLogbookEntries with the same int count, which is not clamped either.
        /// </summary>
        public LogbookEntryType[] GetOldestLogbookEntries(int count)
        {
            return base.Channel.GetOldestLogbookEntries(count);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOldestLogbookEntries(int count, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetOldestLogbookEntries(count, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetOldestLogbookEntries(System.IAsyncResult result)
        {
            return base.Channel.EndGetOldestLogbookEntries(result);
        }

        /// <summary>
        /// Mirror of GetNewestLogbookEntriesOfType, with the same argument order: count, then type.
        /// </summary>
        public LogbookEntryType[] GetOldestLogbookEntriesOfType(int count, SystemMessageSeverity type)
        {
            return base.Channel.GetOldestLogbookEntriesOfType(count, type);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOldestLogbookEntriesOfType(int count, SystemMessageSeverity type, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetOldestLogbookEntriesOfType(count, type, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetOldestLogbookEntriesOfType(System.IAsyncResult result)
        {
            return base.Channel.EndGetOldestLogbookEntriesOfType(result);
        }

        /// <summary>
        /// Forwards the DateTime as given. Any time-of-day part in it is passed along too, because
        /// nothing here truncates it to a date.
        /// </summary>
        public LogbookEntryType[] GetEntriesFromDay(System.DateTime day)
        {
            return base.Channel.GetEntriesFromDay(day);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEntriesFromDay(System.DateTime day, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetEntriesFromDay(day, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogbookEntryType[] EndGetEntriesFromDay(System.IAsyncResult result)
        {
            return base.Channel.EndGetEntriesFromDay(result);
        }

        /// <summary>
        /// Returns the channel's DateTime array as is. Its element type matches the day parameter
        /// of GetEntriesFromDay.
        /// </summary>
        public System.DateTime[] GetActivityDates()
        {
            return base.Channel.GetActivityDates();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActivityDates(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetActivityDates(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime[] EndGetActivityDates(System.IAsyncResult result)
        {
            return base.Channel.EndGetActivityDates(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns nothing.
        /// </summary>
        public void ActivateServiceLock(System.Guid clientId)
        {
            base.Channel.ActivateServiceLock(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginActivateServiceLock(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginActivateServiceLock(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndActivateServiceLock(System.IAsyncResult result)
        {
            base.Channel.EndActivateServiceLock(result);
        }

        /// <summary>
        /// Sends the same Guid argument as ActivateServiceLock and returns the channel's bool. The
        /// two calls are separate channel requests, so nothing here makes check-then-activate
        /// atomic.
        /// </summary>
        public bool CheckServiceLockAvailable(System.Guid clientId)
        {
            return base.Channel.CheckServiceLockAvailable(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckServiceLockAvailable(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCheckServiceLockAvailable(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckServiceLockAvailable(System.IAsyncResult result)
        {
            return base.Channel.EndCheckServiceLockAvailable(result);
        }

        /// <summary>
        /// Explicit message-contract form of the per-client event message query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEventMessagesForClientResponse PalPlusMachineWebserviceSoap.GetEventMessagesForClient(GetEventMessagesForClientRequest request)
        {
            return base.Channel.GetEventMessagesForClient(request);
        }

        /// <summary>
        /// Wraps the client Guid and the long currentId, in that order, into a request and returns
        /// the EventMessageType array from the response.
        /// </summary>
        public EventMessageType[] GetEventMessagesForClient(System.Guid clientId, long currentId)
        {
            // The request gets both values through its constructor. The long has the same type as
            // the value GetEventMessageId returns.
            GetEventMessagesForClientRequest inValue = new GetEventMessagesForClientRequest(clientId, currentId);
            GetEventMessagesForClientResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetEventMessagesForClient(inValue);
            return retVal.GetEventMessagesForClientResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetEventMessagesForClient(GetEventMessagesForClientRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetEventMessagesForClient(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEventMessagesForClientResponse PalPlusMachineWebserviceSoap.EndGetEventMessagesForClient(System.IAsyncResult result)
        {
            return base.Channel.EndGetEventMessagesForClient(result);
        }

        /// <summary>
        /// The first parameter is named clientSessionId and is a Guid, the same type
        /// OpenClientSession returns. The string array of types is forwarded without checks.
        /// </summary>
        public void EnableEventTypesForClient(System.Guid clientSessionId, string[] types)
        {
            base.Channel.EnableEventTypesForClient(clientSessionId, types);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableEventTypesForClient(System.Guid clientSessionId, string[] types, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnableEventTypesForClient(clientSessionId, types, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableEventTypesForClient(System.IAsyncResult result)
        {
            base.Channel.EndEnableEventTypesForClient(result);
        }

        /// <summary>
        /// Returns the channel's long. That type matches the currentId parameter of
        /// GetEventMessages and GetEventMessagesForClient.
        /// </summary>
        public long GetEventMessageId()
        {
            return base.Channel.GetEventMessageId();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEventMessageId(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetEventMessageId(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndGetEventMessageId(System.IAsyncResult result)
        {
            return base.Channel.EndGetEventMessageId(result);
        }

        /// <summary>
        /// Returns the DataVersionType object from the channel.
        /// </summary>
        public DataVersionType GetDataVersion()
        {
            return base.Channel.GetDataVersion();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataVersion(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataVersion(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataVersionType EndGetDataVersion(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataVersion(result);
        }

        /// <summary>
        /// Returns the channel's string array as is.
        /// </summary>
        public string[] GetProtocolInformation()
        {
            return base.Channel.GetProtocolInformation();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProtocolInformation(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetProtocolInformation(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetProtocolInformation(System.IAsyncResult result)
        {
            return base.Channel.EndGetProtocolInformation(result);
        }

        /// <summary>
        /// Returns the SystemInformationType object from the channel. Nothing is cached, so each
        /// call makes a new request.
        /// </summary>
        public SystemInformationType GetSystemInformation()
        {
            return base.Channel.GetSystemInformation();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemInformation(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSystemInformation(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SystemInformationType EndGetSystemInformation(System.IAsyncResult result)
        {
            return base.Channel.EndGetSystemInformation(result);
        }

        /// <summary>
        /// Explicit message-contract form of the name lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectByNameResponse PalPlusMachineWebserviceSoap.GetMachineObjectByName(GetMachineObjectByNameRequest request)
        {
            return base.Channel.GetMachineObjectByName(request);
        }

        /// <summary>
        /// Wraps the name string in a request and returns the MachineObjectType array from the
        /// response. The result is an array, so one name can yield zero, one or several entries.
        /// </summary>
        public MachineObjectType[] GetMachineObjectByName(string name)
        {
            GetMachineObjectByNameRequest inValue = new GetMachineObjectByNameRequest(name);
            GetMachineObjectByNameResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectByName(inValue);
            return retVal.GetMachineObjectByNameResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectByName(GetMachineObjectByNameRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectByName(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectByNameResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectByName(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectByName(result);
        }

        /// <summary>
        /// Explicit message-contract form of the lookup by path.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectByNamePathResponse PalPlusMachineWebserviceSoap.GetMachineObjectByNamePath(GetMachineObjectByNamePathRequest request)
        {
            return base.Channel.GetMachineObjectByNamePath(request);
        }

        /// <summary>
        /// Wraps the string array of path names in a request and returns the MachineObjectType
        /// array from the response. The array has the same type GetMachineObjectPath returns.
        /// </summary>
        public MachineObjectType[] GetMachineObjectByNamePath(string[] pathNames)
        {
            GetMachineObjectByNamePathRequest inValue = new GetMachineObjectByNamePathRequest(pathNames);
            GetMachineObjectByNamePathResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectByNamePath(inValue);
            return retVal.GetMachineObjectByNamePathResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectByNamePath(GetMachineObjectByNamePathRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectByNamePath(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectByNamePathResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectByNamePath(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectByNamePath(result);
        }

        /// <summary>
        /// Returns the channel's string array for the given reference. That array has the shape
        /// GetMachineObjectByNamePath accepts.
        /// </summary>
        public string[] GetMachineObjectPath(ReferenceType reference)
        {
            return base.Channel.GetMachineObjectPath(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMachineObjectPath(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectPath(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetMachineObjectPath(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectPath(result);
        }

        /// <summary>
        /// Sends the reference together with a ParameterFragment and returns the single
        /// MachineObjectType from the channel.
        /// </summary>
        public MachineObjectType GetMachineObject(ReferenceType reference, ParameterFragment parameterFragment)
        {
            return base.Channel.GetMachineObject(reference, parameterFragment);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMachineObject(ReferenceType reference, ParameterFragment parameterFragment, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObject(reference, parameterFragment, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndGetMachineObject(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObject(result);
        }

        /// <summary>
        /// Explicit message-contract form of the obstacle query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObstaclesResponse PalPlusMachineWebserviceSoap.GetObstacles(GetObstaclesRequest request)
        {
            return base.Channel.GetObstacles(request);
        }

        /// <summary>
        /// Sends an empty request and returns the InaccessibleSpaceType array from the response.
        /// </summary>
        public InaccessibleSpaceType[] GetObstacles()
        {
            GetObstaclesRequest inValue = new GetObstaclesRequest();
            GetObstaclesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetObstacles(inValue);
            return retVal.GetObstaclesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetObstacles(GetObstaclesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetObstacles(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObstaclesResponse PalPlusMachineWebserviceSoap.EndGetObstacles(System.IAsyncResult result)
        {
            return base.Channel.EndGetObstacles(result);
        }

        /// <summary>
        /// Sends the whole MachineObjectType and returns nothing. Failures show only as exceptions
        /// from the channel.
        /// </summary>
        public void SaveMachineObject(MachineObjectType machineObjectData)
        {
            base.Channel.SaveMachineObject(machineObjectData);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveMachineObject(MachineObjectType machineObjectData, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveMachineObject(machineObjectData, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveMachineObject(System.IAsyncResult result)
        {
            base.Channel.EndSaveMachineObject(result);
        }

        /// <summary>
        /// Sends the reference and a bool, so the same method is used for both states of the
        /// signal.
        /// </summary>
        public void SetSignal(ReferenceType inputSignal, bool signalOn)
        {
            base.Channel.SetSignal(inputSignal, signalOn);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSignal(ReferenceType inputSignal, bool signalOn, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetSignal(inputSignal, signalOn, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSignal(System.IAsyncResult result)
        {
            base.Channel.EndSetSignal(result);
        }

        /// <summary>
        /// Parameterless and void.
        /// </summary>
        public void PersistMachineConfiguration()
        {
            base.Channel.PersistMachineConfiguration();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPersistMachineConfiguration(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPersistMachineConfiguration(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPersistMachineConfiguration(System.IAsyncResult result)
        {
            base.Channel.EndPersistMachineConfiguration(result);
        }

        /// <summary>
        /// Sends one reference and returns the MachineObjectType the channel produces.
        /// </summary>
        public MachineObjectType CreateMachineObject(ReferenceType referenceObject)
        {
            return base.Channel.CreateMachineObject(referenceObject);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMachineObject(ReferenceType referenceObject, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateMachineObject(referenceObject, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndCreateMachineObject(System.IAsyncResult result)
        {
            return base.Channel.EndCreateMachineObject(result);
        }

        /// <summary>
        /// Like CreateMachineObject, but with a second reference for the parent. Both are
        /// ReferenceType, so the order, object first and parent second, must be kept at call sites.
        /// </summary>
        public MachineObjectType CreateMachineObjectChild(ReferenceType referenceObject, ReferenceType parentReference)
        {
            return base.Channel.CreateMachineObjectChild(referenceObject, parentReference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMachineObjectChild(ReferenceType referenceObject, ReferenceType parentReference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateMachineObjectChild(referenceObject, parentReference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndCreateMachineObjectChild(System.IAsyncResult result)
        {
            return base.Channel.EndCreateMachineObjectChild(result);
        }

        /// <summary>
        /// Sends the source reference and the target name, and returns the MachineObjectType from
        /// the channel.
        /// </summary>
        public MachineObjectType CopyMachineObject(ReferenceType machineObjectSource, string targetName)
        {
            return base.Channel.CopyMachineObject(machineObjectSource, targetName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCopyMachineObject(ReferenceType machineObjectSource, string targetName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCopyMachineObject(machineObjectSource, targetName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndCopyMachineObject(System.IAsyncResult result)
        {
            return base.Channel.EndCopyMachineObject(result);
        }

        /// <summary>
        /// Explicit message-contract form. The interface names the operation CreateVial, but its
        /// request and response types are RegisterVolatileObject and RegisterVolatileObject1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterVolatileObject1 PalPlusMachineWebserviceSoap.CreateVial(RegisterVolatileObject request)
        {
            return base.Channel.CreateVial(request);
        }

        /// <summary>
        /// Plain-value overload. The target reference, the int index and the uint sample scope id
        /// become one RegisterVolatileObject, and the ReferenceType is read from
        /// RegisterVolatileObjectResult.
        /// </summary>
        public ReferenceType CreateVial(ReferenceType target, int index, uint sampleScopeId)
        {
            // The constructor order is target, index, sample scope id. The uint has the same type
            // OpenSampleScope returns, and the int index is not range-checked here.
            RegisterVolatileObject inValue = new RegisterVolatileObject(target, index, sampleScopeId);
            RegisterVolatileObject1 retVal = ((PalPlusMachineWebserviceSoap)(this)).CreateVial(inValue);
            return retVal.RegisterVolatileObjectResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginCreateVial(RegisterVolatileObject request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateVial(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterVolatileObject1 PalPlusMachineWebserviceSoap.EndCreateVial(System.IAsyncResult result)
        {
            return base.Channel.EndCreateVial(result);
        }

        /// <summary>
        /// Sends the reference, the ParameterFragment and the uint sample scope id, and returns the
        /// MachineObjectType. The id has the same type the CreateVial overload takes.
        /// </summary>
        public MachineObjectType GetVolatileObject(ReferenceType machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId)
        {
            return base.Channel.GetVolatileObject(machineObjectReference, parameterFragment, sampleScopeId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVolatileObject(ReferenceType machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetVolatileObject(machineObjectReference, parameterFragment, sampleScopeId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndGetVolatileObject(System.IAsyncResult result)
        {
            return base.Channel.EndGetVolatileObject(result);
        }

        /// <summary>
        /// Forwards the reference and returns nothing.
        /// </summary>
        public void DeleteMachineObject(ReferenceType objectReference)
        {
            base.Channel.DeleteMachineObject(objectReference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMachineObject(ReferenceType objectReference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteMachineObject(objectReference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteMachineObject(System.IAsyncResult result)
        {
            base.Channel.EndDeleteMachineObject(result);
        }

        /// <summary>
        /// Explicit message-contract form of the reference listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsReferencesResponse PalPlusMachineWebserviceSoap.GetMachineObjectsReferences(GetMachineObjectsReferencesRequest request)
        {
            return base.Channel.GetMachineObjectsReferences(request);
        }

        /// <summary>
        /// Wraps one reference in a request and returns the ReferenceType array from the response.
        /// </summary>
        public ReferenceType[] GetMachineObjectsReferences(ReferenceType reference)
        {
            GetMachineObjectsReferencesRequest inValue = new GetMachineObjectsReferencesRequest(reference);
            GetMachineObjectsReferencesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectsReferences(inValue);
            return retVal.GetMachineObjectsReferencesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsReferences(GetMachineObjectsReferencesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectsReferences(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsReferencesResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsReferences(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectsReferences(result);
        }

        /// <summary>
        /// Explicit message-contract form of the matching query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMatchingMachineObjectsResponse PalPlusMachineWebserviceSoap.GetMatchingMachineObjects(GetMatchingMachineObjectsRequest request)
        {
            return base.Channel.GetMatchingMachineObjects(request);
        }

        /// <summary>
        /// Wraps the reference and the parameter name string, in that order, and returns the
        /// ReferenceType array from the response.
        /// </summary>
        public ReferenceType[] GetMatchingMachineObjects(ReferenceType machineObject, string parameterName)
        {
            GetMatchingMachineObjectsRequest inValue = new GetMatchingMachineObjectsRequest(machineObject, parameterName);
            GetMatchingMachineObjectsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMatchingMachineObjects(inValue);
            return retVal.GetMatchingMachineObjectsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMatchingMachineObjects(GetMatchingMachineObjectsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMatchingMachineObjects(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMatchingMachineObjectsResponse PalPlusMachineWebserviceSoap.EndGetMatchingMachineObjects(System.IAsyncResult result)
        {
            return base.Channel.EndGetMatchingMachineObjects(result);
        }

        /// <summary>
        /// Explicit message-contract form of the object listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsResponse PalPlusMachineWebserviceSoap.GetMachineObjects(GetMachineObjectsRequest request)
        {
            return base.Channel.GetMachineObjects(request);
        }

        /// <summary>
        /// Wraps the ParameterFragment in a request and returns the MachineObjectType array. It has
        /// the same shape as GetMachineObjectsRecursive but goes to a different operation.
        /// </summary>
        public MachineObjectType[] GetMachineObjects(ParameterFragment parameterFragment)
        {
            GetMachineObjectsRequest inValue = new GetMachineObjectsRequest(parameterFragment);
            GetMachineObjectsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjects(inValue);
            return retVal.GetMachineObjectsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjects(GetMachineObjectsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjects(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsResponse PalPlusMachineWebserviceSoap.EndGetMachineObjects(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjects(result);
        }

        /// <summary>
        /// Sends the reference and returns the channel's bool.
        /// </summary>
        public bool HasMachineObjects(ReferenceType reference)
        {
            return base.Channel.HasMachineObjects(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHasMachineObjects(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginHasMachineObjects(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndHasMachineObjects(System.IAsyncResult result)
        {
            return base.Channel.EndHasMachineObjects(result);
        }

        /// <summary>
        /// Explicit message-contract form of the recursive listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsRecursiveResponse PalPlusMachineWebserviceSoap.GetMachineObjectsRecursive(GetMachineObjectsRecursiveRequest request)
        {
            return base.Channel.GetMachineObjectsRecursive(request);
        }

        /// <summary>
        /// Same flow as GetMachineObjects, with its own request and response types.
        /// </summary>
        public MachineObjectType[] GetMachineObjectsRecursive(ParameterFragment parameterFragment)
        {
            GetMachineObjectsRecursiveRequest inValue = new GetMachineObjectsRecursiveRequest(parameterFragment);
            GetMachineObjectsRecursiveResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectsRecursive(inValue);
            return retVal.GetMachineObjectsRecursiveResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsRecursive(GetMachineObjectsRecursiveRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectsRecursive(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsRecursiveResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsRecursive(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectsRecursive(result);
        }

        /// <summary>
        /// Explicit message-contract form of the typed listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsOfTypeResponse PalPlusMachineWebserviceSoap.GetMachineObjectsOfType(GetMachineObjectsOfTypeRequest request)
        {
            return base.Channel.GetMachineObjectsOfType(request);
        }

        /// <summary>
        /// Wraps the description reference, the ParameterFragment and the recurse flag, in that
        /// order, and returns the MachineObjectType array from the response.
        /// </summary>
        public MachineObjectType[] GetMachineObjectsOfType(ReferenceType descriptionReference, ParameterFragment parameterFragment, bool recurse)
        {
            GetMachineObjectsOfTypeRequest inValue = new GetMachineObjectsOfTypeRequest(descriptionReference, parameterFragment, recurse);
            GetMachineObjectsOfTypeResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectsOfType(inValue);
            return retVal.GetMachineObjectsOfTypeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectsOfType(GetMachineObjectsOfTypeRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectsOfType(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectsOfTypeResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectsOfType(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectsOfType(result);
        }

        /// <summary>
        /// Explicit message-contract form of the tree query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectTreeResponse PalPlusMachineWebserviceSoap.GetMachineObjectTree(GetMachineObjectTreeRequest request)
        {
            return base.Channel.GetMachineObjectTree(request);
        }

        /// <summary>
        /// Wraps the reference in a request and returns the MachineObjectTreeType array from the
        /// response.
        /// </summary>
        public MachineObjectTreeType[] GetMachineObjectTree(ReferenceType reference)
        {
            GetMachineObjectTreeRequest inValue = new GetMachineObjectTreeRequest(reference);
            GetMachineObjectTreeResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectTree(inValue);
            return retVal.GetMachineObjectTreeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectTree(GetMachineObjectTreeRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectTree(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectTreeResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectTree(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectTree(result);
        }

        /// <summary>
        /// Returns the single MachineObjectDescriptionType the channel gives for the reference.
        /// </summary>
        public MachineObjectDescriptionType GetMachineObjectDescriptionByInstance(ReferenceType reference)
        {
            return base.Channel.GetMachineObjectDescriptionByInstance(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMachineObjectDescriptionByInstance(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectDescriptionByInstance(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectDescriptionType EndGetMachineObjectDescriptionByInstance(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectDescriptionByInstance(result);
        }

        /// <summary>
        /// Explicit message-contract form of the description listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectDescriptionsResponse PalPlusMachineWebserviceSoap.GetMachineObjectDescriptions(GetMachineObjectDescriptionsRequest request)
        {
            return base.Channel.GetMachineObjectDescriptions(request);
        }

        /// <summary>
        /// Sends an empty request and returns the MachineObjectDescriptionType array from the
        /// response.
        /// </summary>
        public MachineObjectDescriptionType[] GetMachineObjectDescriptions()
        {
            GetMachineObjectDescriptionsRequest inValue = new GetMachineObjectDescriptionsRequest();
            GetMachineObjectDescriptionsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetMachineObjectDescriptions(inValue);
            return retVal.GetMachineObjectDescriptionsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetMachineObjectDescriptions(GetMachineObjectDescriptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectDescriptions(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMachineObjectDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetMachineObjectDescriptions(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectDescriptions(result);
        }

        /// <summary>
        /// Explicit message-contract form of the supported-children query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupportedMachineObjectChildrenResponse PalPlusMachineWebserviceSoap.GetSupportedMachineObjectChildren(GetSupportedMachineObjectChildrenRequest request)
        {
            return base.Channel.GetSupportedMachineObjectChildren(request);
        }

        /// <summary>
        /// Wraps the reference in a request and returns the MachineObjectDescriptionType array from
        /// the response.
        /// </summary>
        public MachineObjectDescriptionType[] GetSupportedMachineObjectChildren(ReferenceType reference)
        {
            GetSupportedMachineObjectChildrenRequest inValue = new GetSupportedMachineObjectChildrenRequest(reference);
            GetSupportedMachineObjectChildrenResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetSupportedMachineObjectChildren(inValue);
            return retVal.GetSupportedMachineObjectChildrenResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetSupportedMachineObjectChildren(GetSupportedMachineObjectChildrenRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSupportedMachineObjectChildren(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupportedMachineObjectChildrenResponse PalPlusMachineWebserviceSoap.EndGetSupportedMachineObjectChildren(System.IAsyncResult result)
        {
            return base.Channel.EndGetSupportedMachineObjectChildren(result);
        }

        /// <summary>
        /// Forwards the description name string and returns the single description the channel
        /// gives for it.
        /// </summary>
        public MachineObjectDescriptionType GetMachineObjectDescription(string descriptionName)
        {
            return base.Channel.GetMachineObjectDescription(descriptionName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMachineObjectDescription(string descriptionName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMachineObjectDescription(descriptionName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectDescriptionType EndGetMachineObjectDescription(System.IAsyncResult result)
        {
            return base.Channel.EndGetMachineObjectDescription(result);
        }

        /// <summary>
        /// Explicit message-contract form of the capability listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCapabilityDescriptionsResponse PalPlusMachineWebserviceSoap.GetCapabilityDescriptions(GetCapabilityDescriptionsRequest request)
        {
            return base.Channel.GetCapabilityDescriptions(request);
        }

        /// <summary>
        /// Sends an empty request and returns the CapabilityDescriptionType array from the
        /// response.
        /// </summary>
        public CapabilityDescriptionType[] GetCapabilityDescriptions()
        {
            GetCapabilityDescriptionsRequest inValue = new GetCapabilityDescriptionsRequest();
            GetCapabilityDescriptionsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetCapabilityDescriptions(inValue);
            return retVal.GetCapabilityDescriptionsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetCapabilityDescriptions(GetCapabilityDescriptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCapabilityDescriptions(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCapabilityDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetCapabilityDescriptions(System.IAsyncResult result)
        {
            return base.Channel.EndGetCapabilityDescriptions(result);
        }

        /// <summary>
        /// Forwards the capability name string and returns the single CapabilityDescriptionType.
        /// </summary>
        public CapabilityDescriptionType GetCapabilityDescription(string capabilityName)
        {
            return base.Channel.GetCapabilityDescription(capabilityName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCapabilityDescription(string capabilityName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCapabilityDescription(capabilityName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CapabilityDescriptionType EndGetCapabilityDescription(System.IAsyncResult result)
        {
            return base.Channel.EndGetCapabilityDescription(result);
        }

        /// <summary>
        /// Explicit message-contract form of the activity description listing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityDescriptionsResponse PalPlusMachineWebserviceSoap.GetActivityDescriptions(GetActivityDescriptionsRequest request)
        {
            return base.Channel.GetActivityDescriptions(request);
        }

        /// <summary>
        /// Wraps the includeUnavailable bool in a request and returns the ActivityDescriptionType
        /// array from the response.
        /// </summary>
        public ActivityDescriptionType[] GetActivityDescriptions(bool includeUnavailable)
        {
            GetActivityDescriptionsRequest inValue = new GetActivityDescriptionsRequest(includeUnavailable);
            GetActivityDescriptionsResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetActivityDescriptions(inValue);
            return retVal.GetActivityDescriptionsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityDescriptions(GetActivityDescriptionsRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetActivityDescriptions(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityDescriptionsResponse PalPlusMachineWebserviceSoap.EndGetActivityDescriptions(System.IAsyncResult result)
        {
            return base.Channel.EndGetActivityDescriptions(result);
        }

        /// <summary>
        /// Explicit message-contract form. The interface member is named GetActivityDescrtiption,
        /// while its request and response types are GetActivityDescription and
        /// GetActivityDescription1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityDescription1 PalPlusMachineWebserviceSoap.GetActivityDescrtiption(GetActivityDescription request)
        {
            return base.Channel.GetActivityDescrtiption(request);
        }

        /// <summary>
        /// Plain-value overload. It wraps the activity name and the includeUnavailable flag and
        /// returns the single ActivityDescriptionType from GetActivityDescriptionResult.
        /// </summary>
        public ActivityDescriptionType GetActivityDescrtiption(string activityName, bool includeUnavailable)
        {
            // The request takes the name first and the flag second, matching the parameter order
            // of this method.
            GetActivityDescription inValue = new GetActivityDescription(activityName, includeUnavailable);
            GetActivityDescription1 retVal = ((PalPlusMachineWebserviceSoap)(this)).GetActivityDescrtiption(inValue);
            return retVal.GetActivityDescriptionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetActivityDescrtiption(GetActivityDescription request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetActivityDescrtiption(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActivityDescription1 PalPlusMachineWebserviceSoap.EndGetActivityDescrtiption(System.IAsyncResult result)
        {
            return base.Channel.EndGetActivityDescrtiption(result);
        }

        /// <summary>
        /// Explicit message-contract form of the utility activity query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUtilityActivitiesResponse PalPlusMachineWebserviceSoap.GetUtilityActivities(GetUtilityActivitiesRequest request)
        {
            return base.Channel.GetUtilityActivities(request);
        }

        /// <summary>
        /// Wraps the reference in a request and returns the ActivityDescriptionType array from the
        /// response.
        /// </summary>
        public ActivityDescriptionType[] GetUtilityActivities(ReferenceType machineObjectReference)
        {
            GetUtilityActivitiesRequest inValue = new GetUtilityActivitiesRequest(machineObjectReference);
            GetUtilityActivitiesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetUtilityActivities(inValue);
            return retVal.GetUtilityActivitiesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetUtilityActivities(GetUtilityActivitiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUtilityActivities(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUtilityActivitiesResponse PalPlusMachineWebserviceSoap.EndGetUtilityActivities(System.IAsyncResult result)
        {
            return base.Channel.EndGetUtilityActivities(result);
        }

        /// <summary>
        /// Sends the client Guid and a RobotResources value, and returns the channel's bool.
        /// </summary>
        public bool LockResource(System.Guid clientId, RobotResources resource)
        {
            return base.Channel.LockResource(clientId, resource);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginLockResource(clientId, resource, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndLockResource(System.IAsyncResult result)
        {
            return base.Channel.EndLockResource(result);
        }

        /// <summary>
        /// Takes the same argument pair as LockResource. The client does not track which resources
        /// it holds, so each call is forwarded on its own.
        /// </summary>
        public bool UnlockResource(System.Guid clientId, RobotResources resource)
        {
            return base.Channel.UnlockResource(clientId, resource);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnlockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUnlockResource(clientId, resource, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUnlockResource(System.IAsyncResult result)
        {
            return base.Channel.EndUnlockResource(result);
        }

        /// <summary>
        /// Same argument pair again. A true result from this call and a later LockResource are two
        /// separate channel requests.
        /// </summary>
        public bool CanLockResource(System.Guid clientId, RobotResources resource)
        {
            return base.Channel.CanLockResource(clientId, resource);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCanLockResource(System.Guid clientId, RobotResources resource, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCanLockResource(clientId, resource, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCanLockResource(System.IAsyncResult result)
        {
            return base.Channel.EndCanLockResource(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns the channel's bool. Calling it regularly is left to
        /// the caller, because the client schedules nothing itself.
        /// </summary>
        public bool KeepAlive(System.Guid clientId)
        {
            return base.Channel.KeepAlive(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginKeepAlive(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginKeepAlive(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndKeepAlive(System.IAsyncResult result)
        {
            return base.Channel.EndKeepAlive(result);
        }

        /// <summary>
        /// Sends the client Guid, the authentication token Guid and the role string, and returns
        /// the string from the channel. The two Guids can be swapped at a call site without a
        /// compile error.
        /// </summary>
        public string CanOpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role)
        {
            return base.Channel.CanOpenClientSession(clientId, clientAuthenticationToken, role);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCanOpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCanOpenClientSession(clientId, clientAuthenticationToken, role, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCanOpenClientSession(System.IAsyncResult result)
        {
            return base.Channel.EndCanOpenClientSession(result);
        }

        /// <summary>
        /// Sends the same three values plus a description string, and returns the Guid from the
        /// channel. That Guid type matches the clientSessionId parameter of
        /// EnableEventTypesForClient.
        /// </summary>
        public System.Guid OpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role, string description)
        {
            return base.Channel.OpenClientSession(clientId, clientAuthenticationToken, role, description);
        }

        /// <summary>
        /// The asynchronous form keeps the order: id, token, role, description, then the callback
        /// and the state object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginOpenClientSession(System.Guid clientId, System.Guid clientAuthenticationToken, string role, string description, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginOpenClientSession(clientId, clientAuthenticationToken, role, description, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Guid EndOpenClientSession(System.IAsyncResult result)
        {
            return base.Channel.EndOpenClientSession(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns nothing. No local session state is cleared here,
        /// because this class holds none.
        /// </summary>
        public void CloseClientSession(System.Guid clientId)
        {
            base.Channel.CloseClientSession(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseClientSession(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCloseClientSession(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseClientSession(System.IAsyncResult result)
        {
            base.Channel.EndCloseClientSession(result);
        }

        /// <summary>
        /// Explicit message-contract form. The request type is SetActivityExecutionMode and the
        /// response type SetActivityExecutionMode1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetActivityExecutionMode1 PalPlusMachineWebserviceSoap.EnterActivityExecutionMode(SetActivityExecutionMode request)
        {
            return base.Channel.EnterActivityExecutionMode(request);
        }

        /// <summary>
        /// Plain-value overload that returns void, like EnterOperationSetupMode.
        /// </summary>
        public void EnterActivityExecutionMode(System.Guid clientId)
        {
            // The Guid is wrapped into the request. The next statement calls the explicit member
            // and throws away its SetActivityExecutionMode1 response.
            SetActivityExecutionMode inValue = new SetActivityExecutionMode(clientId);
            ((PalPlusMachineWebserviceSoap)(this)).EnterActivityExecutionMode(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnterActivityExecutionMode(SetActivityExecutionMode request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnterActivityExecutionMode(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetActivityExecutionMode1 PalPlusMachineWebserviceSoap.EndEnterActivityExecutionMode(System.IAsyncResult result)
        {
            return base.Channel.EndEnterActivityExecutionMode(result);
        }

        /// <summary>
        /// Returns the StateDescriptionType object from the channel.
        /// </summary>
        public StateDescriptionType GetStateDescription()
        {
            return base.Channel.GetStateDescription();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStateDescription(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetStateDescription(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StateDescriptionType EndGetStateDescription(System.IAsyncResult result)
        {
            return base.Channel.EndGetStateDescription(result);
        }

        /// <summary>
        /// Explicit message-contract form of the running activity query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRunningActivitiesResponse PalPlusMachineWebserviceSoap.GetRunningActivities(GetRunningActivitiesRequest request)
        {
            return base.Channel.GetRunningActivities(request);
        }

        /// <summary>
        /// Wraps the RobotResources value in a request and returns the ActivityType array from the
        /// response.
        /// </summary>
        public ActivityType[] GetRunningActivities(RobotResources robotResource)
        {
            GetRunningActivitiesRequest inValue = new GetRunningActivitiesRequest(robotResource);
            GetRunningActivitiesResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).GetRunningActivities(inValue);
            return retVal.GetRunningActivitiesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginGetRunningActivities(GetRunningActivitiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetRunningActivities(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRunningActivitiesResponse PalPlusMachineWebserviceSoap.EndGetRunningActivities(System.IAsyncResult result)
        {
            return base.Channel.EndGetRunningActivities(result);
        }

        /// <summary>
        /// Sends six values in order: client Guid, reference, first axis, second axis, robot part
        /// and double position. The two RobotAxis arguments share a type, so swapping them
        /// compiles, and their order matters.
        /// </summary>
        public void MoveToPositionSynchronized(System.Guid clientId, ReferenceType objectReference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, double position)
        {
            base.Channel.MoveToPositionSynchronized(clientId, objectReference, firstAxis, secondAxis, robotPart, position);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveToPositionSynchronized(System.Guid clientId, ReferenceType objectReference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, double position, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMoveToPositionSynchronized(clientId, objectReference, firstAxis, secondAxis, robotPart, position, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMoveToPositionSynchronized(System.IAsyncResult result)
        {
            base.Channel.EndMoveToPositionSynchronized(result);
        }

        /// <summary>
        /// Like the synchronized move but with a single axis and a waitForTermination flag. The
        /// flag is only forwarded; this method blocks until the channel call returns whatever its
        /// value.
        /// </summary>
        public void MoveToPosition(System.Guid clientId, ReferenceType objectReference, RobotAxis robotAxis, RobotPart robotPart, double position, bool waitForTermination)
        {
            base.Channel.MoveToPosition(clientId, objectReference, robotAxis, robotPart, position, waitForTermination);
        }

        /// <summary>
        /// Even with waitForTermination set, the Begin form returns at once. Completion is observed
        /// through EndMoveToPosition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveToPosition(System.Guid clientId, ReferenceType objectReference, RobotAxis robotAxis, RobotPart robotPart, double position, bool waitForTermination, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMoveToPosition(clientId, objectReference, robotAxis, robotPart, position, waitForTermination, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMoveToPosition(System.IAsyncResult result)
        {
            base.Channel.EndMoveToPosition(result);
        }

        /// <summary>
        /// Sends the client Guid, the reference and a Vector target, and returns nothing.
        /// </summary>
        public void MoveToolToPosition(System.Guid clientId, ReferenceType objectReference, Vector position)
        {
            base.Channel.MoveToolToPosition(clientId, objectReference, position);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveToolToPosition(System.Guid clientId, ReferenceType objectReference, Vector position, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMoveToolToPosition(clientId, objectReference, position, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMoveToolToPosition(System.IAsyncResult result)
        {
            base.Channel.EndMoveToolToPosition(result);
        }

        /// <summary>
        /// Same shape as MoveToolToPosition but a different channel operation.
        /// </summary>
        public void MoveHeadToPosition(System.Guid clientId, ReferenceType objectReference, Vector position)
        {
            base.Channel.MoveHeadToPosition(clientId, objectReference, position);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveHeadToPosition(System.Guid clientId, ReferenceType objectReference, Vector position, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMoveHeadToPosition(clientId, objectReference, position, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMoveHeadToPosition(System.IAsyncResult result)
        {
            base.Channel.EndMoveHeadToPosition(result);
        }

        /// <summary>
        /// Sends the reference, the axis and the part, and returns the double from the channel. It
        /// is the read counterpart in shape to MoveToPosition.
        /// </summary>
        public double GetPosition(ReferenceType reference, RobotAxis robotAxis, RobotPart robotPart)
        {
            return base.Channel.GetPosition(reference, robotAxis, robotPart);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPosition(ReferenceType reference, RobotAxis robotAxis, RobotPart robotPart, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPosition(reference, robotAxis, robotPart, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndGetPosition(System.IAsyncResult result)
        {
            return base.Channel.EndGetPosition(result);
        }

        /// <summary>
        /// Returns the Vector from the channel for the reference.
        /// </summary>
        public Vector GetToolPosition(ReferenceType reference)
        {
            return base.Channel.GetToolPosition(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetToolPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetToolPosition(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vector EndGetToolPosition(System.IAsyncResult result)
        {
            return base.Channel.EndGetToolPosition(result);
        }

        /// <summary>
        /// Same shape as GetToolPosition but a different operation, so the two Vectors can differ.
        /// </summary>
        public Vector GetToolTipPosition(ReferenceType reference)
        {
            return base.Channel.GetToolTipPosition(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetToolTipPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetToolTipPosition(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vector EndGetToolTipPosition(System.IAsyncResult result)
        {
            return base.Channel.EndGetToolTipPosition(result);
        }

        /// <summary>
        /// Same shape again, calling the head variant of the query.
        /// </summary>
        public Vector GetHeadPosition(ReferenceType reference)
        {
            return base.Channel.GetHeadPosition(reference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHeadPosition(ReferenceType reference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetHeadPosition(reference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vector EndGetHeadPosition(System.IAsyncResult result)
        {
            return base.Channel.EndGetHeadPosition(result);
        }

        /// <summary>
        /// Sends the client Guid and the reference. Unlike EnableTeaching, it takes no
        /// TeachingMode.
        /// </summary>
        public void DisableTeaching(System.Guid clientId, ReferenceType objectReference)
        {
            base.Channel.DisableTeaching(clientId, objectReference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisableTeaching(System.Guid clientId, ReferenceType objectReference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDisableTeaching(clientId, objectReference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDisableTeaching(System.IAsyncResult result)
        {
            base.Channel.EndDisableTeaching(result);
        }

        /// <summary>
        /// The argument order is client Guid, TeachingMode, then reference, which differs from
        /// DisableTeaching, where the reference comes right after the Guid.
        /// </summary>
        public void EnableTeaching(System.Guid clientId, TeachingMode mode, ReferenceType objectReference)
        {
            base.Channel.EnableTeaching(clientId, mode, objectReference);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableTeaching(System.Guid clientId, TeachingMode mode, ReferenceType objectReference, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEnableTeaching(clientId, mode, objectReference, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableTeaching(System.IAsyncResult result)
        {
            base.Channel.EndEnableTeaching(result);
        }

        /// <summary>
        /// Sends the client Guid and the ActivityType object, and returns nothing. The call blocks
        /// for as long as the channel call takes.
        /// </summary>
        public void ExecuteActivity(System.Guid clientId, ActivityType activityData)
        {
            base.Channel.ExecuteActivity(clientId, activityData);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExecuteActivity(System.Guid clientId, ActivityType activityData, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExecuteActivity(clientId, activityData, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExecuteActivity(System.IAsyncResult result)
        {
            base.Channel.EndExecuteActivity(result);
        }

        /// <summary>
        /// Forwards the client Guid and returns nothing.
        /// </summary>
        public void PauseActivityExecution(System.Guid clientId)
        {
            base.Channel.PauseActivityExecution(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPauseActivityExecution(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPauseActivityExecution(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPauseActivityExecution(System.IAsyncResult result)
        {
            base.Channel.EndPauseActivityExecution(result);
        }

        /// <summary>
        /// Takes the same single Guid as PauseActivityExecution. Nothing here checks that a pause
        /// came first.
        /// </summary>
        public void ResumeActivityExecution(System.Guid clientId)
        {
            base.Channel.ResumeActivityExecution(clientId);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResumeActivityExecution(System.Guid clientId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginResumeActivityExecution(clientId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResumeActivityExecution(System.IAsyncResult result)
        {
            base.Channel.EndResumeActivityExecution(result);
        }

        /// <summary>
        /// Explicit message-contract form only. Despite its name, this is a synchronous channel
        /// call that returns an ExecuteActivityAsyncResponse. No plain-value overload exists for it
        /// in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteActivityAsyncResponse PalPlusMachineWebserviceSoap.ExecuteActivityAsync(ExecuteActivityAsyncRequest request)
        {
            return base.Channel.ExecuteActivityAsync(request);
        }

        /// <summary>
        /// Begin/End form of ExecuteActivityAsync. Like the synchronous one, it is reachable only
        /// through an interface-typed reference with a request the caller builds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginExecuteActivityAsync(ExecuteActivityAsyncRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginExecuteActivityAsync(request, callback, asyncState);
        }

        /// <summary>
        /// Returns the ExecuteActivityAsyncResponse of the completed call. Reading its contents is
        /// left to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteActivityAsyncResponse PalPlusMachineWebserviceSoap.EndExecuteActivityAsync(System.IAsyncResult result)
        {
            return base.Channel.EndExecuteActivityAsync(result);
        }

    }
}
