/*
 * Wraps a WCF SOAP channel for machine operations (teaching positions, tool teaching adapter
 * actions, tool EEPROM access, collision avoidance, terminal-operation mode, machine object lookup
 * and renaming), offering each operation in up to three calling styles. The synchronous style
 * forwards to base.Channel, either directly or by packing arguments into a request message object
 * and returning one field of the response message. The Begin/End style follows the IAsyncResult
 * pattern, where every Begin call must be matched by one End call with the same IAsyncResult. The
 * XxxAsync style hands lazily cached delegates to ClientBase.InvokeAsync, which calls OnBeginXxx
 * with an argument array, then OnEndXxx to box results, then OnXxxCompleted to raise the
 * XxxCompleted event.
 */
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Messaging;
    using Telbezo.Palplus.Base.ParameterFramework;
    internal partial class PalPlusMachineWebserviceSoapClient : System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>, PalPlusMachineWebserviceSoap {
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from default IntelliSense lists. Callers
        /// still see it if they opt in. It has no effect on runtime behaviour.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTeach(RobotResources robotResource, ReferenceType machineObjectReference, Vector[] teachPoints, System.AsyncCallback callback, object asyncState) {
            // Teach travels as a wrapped message, so the three loose arguments are copied into a
            // TeachRequest before the channel sees them. No argument is checked here. A null
            // teachPoints array is passed through unchanged.
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.TeachRequest inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.TeachRequest();
            inValue.robotResource = robotResource;
            inValue.machineObjectReference = machineObjectReference;
            inValue.teachPoints = teachPoints;
            // The cast to the interface selects the explicit BeginTeach(TeachRequest)
            // implementation rather than this public overload. The returned IAsyncResult must
            // later be passed to EndTeach to obtain the result or rethrow a failure.
            return ((PalPlusMachineWebserviceSoap)(this)).BeginTeach(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// This explicit implementation returns the whole response message. It is reachable only
        /// through a PalPlusMachineWebserviceSoap reference, which is why the public EndTeach casts
        /// before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.TeachResponse PalPlusMachineWebserviceSoap.EndTeach(System.IAsyncResult result) {
            return base.Channel.EndTeach(result);
        }
        
        /// <summary>
        /// This public overload unwraps the response. Callers get the TeachPositionsType directly
        /// instead of the TeachResponse envelope.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TeachPositionsType EndTeach(System.IAsyncResult result) {
            // Without the interface cast, this call would bind to this same public method, because
            // both have the same signature, and it would recurse forever. Any fault or
            // communication exception raised by the service surfaces here.
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.TeachResponse retVal = ((PalPlusMachineWebserviceSoap)(this)).EndTeach(result);
            // Only TeachResult is returned. Any other content of the response message is
            // discarded.
            return retVal.TeachResult;
        }
        
        /// <summary>
        /// InvokeAsync calls this method with the array built in TeachAsync. Indexes 0, 1 and 2
        /// must stay aligned with the order robotResource, machineObjectReference, teachPoints used
        /// there. Reordering either side would produce an InvalidCastException or silently swapped
        /// arguments.
        /// </summary>
        private System.IAsyncResult OnBeginTeach(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RobotResources robotResource = ((RobotResources)(inValues[0]));
            ReferenceType machineObjectReference = ((ReferenceType)(inValues[1]));
            Vector[] teachPoints = ((Vector[])(inValues[2]));
            return this.BeginTeach(robotResource, machineObjectReference, teachPoints, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this method once the Begin call completes. Exceptions thrown by
        /// EndTeach are captured by the base class into the completed event's Error property
        /// instead of propagating here.
        /// </summary>
        private object[] OnEndTeach(System.IAsyncResult result) {
            TeachPositionsType retVal = this.EndTeach(result);
            // The single result goes at index 0. TeachCompletedEventArgs reads it from e.Results
            // at that position.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This method runs as a SendOrPostCallback posted by InvokeAsync, normally on the
        /// synchronization context that was current when TeachAsync was called, for example the UI
        /// thread.
        /// </summary>
        private void OnTeachCompleted(object state) {
            // With no subscribers the result is simply dropped. The operation itself has still run
            // on the service.
            if ((this.TeachCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state, so
                // this cast matches what the base class supplies.
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through unchanged. Reading the typed
                // result from TeachCompletedEventArgs is expected to rethrow when Error is set,
                // following the usual AsyncCompletedEventArgs rule.
                this.TeachCompleted(this, new TeachCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so completed events cannot be told apart by state
        /// when several Teach calls overlap.
        /// </summary>
        public void TeachAsync(RobotResources robotResource, ReferenceType machineObjectReference, Vector[] teachPoints) {
            this.TeachAsync(robotResource, machineObjectReference, teachPoints, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and reused by later calls, so repeated
        /// TeachAsync calls allocate only the argument array. The checks use no lock.
        /// </summary>
        public void TeachAsync(RobotResources robotResource, ReferenceType machineObjectReference, Vector[] teachPoints, object userState) {
            if ((this.onBeginTeachDelegate == null)) {
                this.onBeginTeachDelegate = new BeginOperationDelegate(this.OnBeginTeach);
            }
            if ((this.onEndTeachDelegate == null)) {
                this.onEndTeachDelegate = new EndOperationDelegate(this.OnEndTeach);
            }
            if ((this.onTeachCompletedDelegate == null)) {
                this.onTeachCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTeachCompleted);
            }
            // The object array is the contract with OnBeginTeach: element order and types must
            // match its casts exactly. userState comes back unchanged in the completed event.
            base.InvokeAsync(this.onBeginTeachDelegate, new object[] {
                        robotResource,
                        machineObjectReference,
                        teachPoints}, this.onEndTeachDelegate, this.onTeachCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This operation needs no message wrapping, so the synchronous call forwards its two
        /// arguments straight to the channel and returns nothing.
        /// </summary>
        public void ExecuteToolTeachingAdapterAction(ReferenceType machineObjectReference, ToolTeachingAdapterAction action) {
            base.Channel.ExecuteToolTeachingAdapterAction(machineObjectReference, action);
        }
        
        /// <summary>
        /// The two arguments go straight to the channel's Begin method. The callback and state are
        /// handed through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExecuteToolTeachingAdapterAction(ReferenceType machineObjectReference, ToolTeachingAdapterAction action, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteToolTeachingAdapterAction(machineObjectReference, action, callback, asyncState);
        }
        
        /// <summary>
        /// This call completes the operation started by BeginExecuteToolTeachingAdapterAction. It
        /// produces no value, but it is still required, because it is where service faults are
        /// rethrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExecuteToolTeachingAdapterAction(System.IAsyncResult result) {
            base.Channel.EndExecuteToolTeachingAdapterAction(result);
        }
        
        /// <summary>
        /// Index 0 is the machine object reference and index 1 the action, matching the array built
        /// in ExecuteToolTeachingAdapterActionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExecuteToolTeachingAdapterAction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ReferenceType machineObjectReference = ((ReferenceType)(inValues[0]));
            ToolTeachingAdapterAction action = ((ToolTeachingAdapterAction)(inValues[1]));
            return this.BeginExecuteToolTeachingAdapterAction(machineObjectReference, action, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation reports no results.
        /// </summary>
        private object[] OnEndExecuteToolTeachingAdapterAction(System.IAsyncResult result) {
            this.EndExecuteToolTeachingAdapterAction(result);
            // Returning null is allowed for InvokeAsync. The completed handler never reads
            // e.Results for this operation.
            return null;
        }
        
        /// <summary>
        /// Because there is no return value, this handler raises a plain AsyncCompletedEventArgs
        /// carrying only the error, cancellation flag and user state.
        /// </summary>
        private void OnExecuteToolTeachingAdapterActionCompleted(object state) {
            if ((this.ExecuteToolTeachingAdapterActionCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteToolTeachingAdapterActionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand for the three-argument overload with a null userState.
        /// </summary>
        public void ExecuteToolTeachingAdapterActionAsync(ReferenceType machineObjectReference, ToolTeachingAdapterAction action) {
            this.ExecuteToolTeachingAdapterActionAsync(machineObjectReference, action, null);
        }
        
        /// <summary>
        /// This follows the same lazy delegate caching and InvokeAsync flow as TeachAsync, here
        /// with two packed arguments.
        /// </summary>
        public void ExecuteToolTeachingAdapterActionAsync(ReferenceType machineObjectReference, ToolTeachingAdapterAction action, object userState) {
            if ((this.onBeginExecuteToolTeachingAdapterActionDelegate == null)) {
                this.onBeginExecuteToolTeachingAdapterActionDelegate = new BeginOperationDelegate(this.OnBeginExecuteToolTeachingAdapterAction);
            }
            if ((this.onEndExecuteToolTeachingAdapterActionDelegate == null)) {
                this.onEndExecuteToolTeachingAdapterActionDelegate = new EndOperationDelegate(this.OnEndExecuteToolTeachingAdapterAction);
            }
            if ((this.onExecuteToolTeachingAdapterActionCompletedDelegate == null)) {
                this.onExecuteToolTeachingAdapterActionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteToolTeachingAdapterActionCompleted);
            }
            // The order machineObjectReference then action must match the reads in
            // OnBeginExecuteToolTeachingAdapterAction.
            base.InvokeAsync(this.onBeginExecuteToolTeachingAdapterActionDelegate, new object[] {
                        machineObjectReference,
                        action}, this.onEndExecuteToolTeachingAdapterActionDelegate, this.onExecuteToolTeachingAdapterActionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The request goes out as an EnableToolAccess message and comes back as an
        /// EnableToolAccess1 message. This explicit implementation keeps those message types off
        /// the public surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess1 PalPlusMachineWebserviceSoap.EnableToolEepromAccess(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess request) {
            return base.Channel.EnableToolEepromAccess(request);
        }
        
        /// <summary>
        /// The single robotArm argument is wrapped into an EnableToolAccess request. The
        /// EnableToolAccess1 response is discarded, so a successful return only means that no
        /// exception was thrown.
        /// </summary>
        public void EnableToolEepromAccess(ReferenceType robotArm) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess();
            inValue.robotArm = robotArm;
            ((PalPlusMachineWebserviceSoap)(this)).EnableToolEepromAccess(inValue);
        }
        
        /// <summary>
        /// Explicit Begin implementation taking the wrapped request. The public Begin overload
        /// reaches it through an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginEnableToolEepromAccess(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableToolEepromAccess(request, callback, asyncState);
        }
        
        /// <summary>
        /// This overload builds the EnableToolAccess wrapper from robotArm. It is the Begin half
        /// used by OnBeginEnableToolEepromAccess.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableToolEepromAccess(ReferenceType robotArm, System.AsyncCallback callback, object asyncState) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess();
            inValue.robotArm = robotArm;
            return ((PalPlusMachineWebserviceSoap)(this)).BeginEnableToolEepromAccess(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw EnableToolAccess1 response message to the public
        /// EndEnableToolEepromAccess, which ignores it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.EnableToolAccess1 PalPlusMachineWebserviceSoap.EndEnableToolEepromAccess(System.IAsyncResult result) {
            return base.Channel.EndEnableToolEepromAccess(result);
        }
        
        /// <summary>
        /// The response message is read and thrown away. Calling this method still matters, because
        /// it completes the call and rethrows any service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableToolEepromAccess(System.IAsyncResult result) {
            ((PalPlusMachineWebserviceSoap)(this)).EndEnableToolEepromAccess(result);
        }
        
        /// <summary>
        /// The robotArm reference is read from index 0, which is the only element
        /// EnableToolEepromAccessAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginEnableToolEepromAccess(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ReferenceType robotArm = ((ReferenceType)(inValues[0]));
            return this.BeginEnableToolEepromAccess(robotArm, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the public End method yields nothing to report.
        /// </summary>
        private object[] OnEndEnableToolEepromAccess(System.IAsyncResult result) {
            this.EndEnableToolEepromAccess(result);
            return null;
        }
        
        /// <summary>
        /// Raises the event with a plain AsyncCompletedEventArgs, since this operation exposes no
        /// result to subscribers.
        /// </summary>
        private void OnEnableToolEepromAccessCompleted(object state) {
            if ((this.EnableToolEepromAccessCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableToolEepromAccessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload, with a null userState.
        /// </summary>
        public void EnableToolEepromAccessAsync(ReferenceType robotArm) {
            this.EnableToolEepromAccessAsync(robotArm, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then starts the call through InvokeAsync.
        /// </summary>
        public void EnableToolEepromAccessAsync(ReferenceType robotArm, object userState) {
            if ((this.onBeginEnableToolEepromAccessDelegate == null)) {
                this.onBeginEnableToolEepromAccessDelegate = new BeginOperationDelegate(this.OnBeginEnableToolEepromAccess);
            }
            if ((this.onEndEnableToolEepromAccessDelegate == null)) {
                this.onEndEnableToolEepromAccessDelegate = new EndOperationDelegate(this.OnEndEnableToolEepromAccess);
            }
            if ((this.onEnableToolEepromAccessCompletedDelegate == null)) {
                this.onEnableToolEepromAccessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableToolEepromAccessCompleted);
            }
            // A one-element array holds robotArm at index 0 for OnBeginEnableToolEepromAccess.
            base.InvokeAsync(this.onBeginEnableToolEepromAccessDelegate, new object[] {
                        robotArm}, this.onEndEnableToolEepromAccessDelegate, this.onEnableToolEepromAccessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the disable counterpart, with DisableToolAccess as the request and
        /// DisableToolAccess1 as the response. It has the same explicit-implementation layout as
        /// the enable operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess1 PalPlusMachineWebserviceSoap.DisableToolEepromAccess(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess request) {
            return base.Channel.DisableToolEepromAccess(request);
        }
        
        /// <summary>
        /// Wraps robotArm into a DisableToolAccess request and discards the response. Failures
        /// surface only as exceptions from the channel.
        /// </summary>
        public void DisableToolEepromAccess(ReferenceType robotArm) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess();
            inValue.robotArm = robotArm;
            ((PalPlusMachineWebserviceSoap)(this)).DisableToolEepromAccess(inValue);
        }
        
        /// <summary>
        /// Explicit Begin implementation taking the DisableToolAccess message and forwarding it to
        /// the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginDisableToolEepromAccess(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableToolEepromAccess(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the DisableToolAccess wrapper, then enters the explicit Begin implementation
        /// through an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisableToolEepromAccess(ReferenceType robotArm, System.AsyncCallback callback, object asyncState) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess();
            inValue.robotArm = robotArm;
            return ((PalPlusMachineWebserviceSoap)(this)).BeginDisableToolEepromAccess(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hands the raw DisableToolAccess1 message back to the public End method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.DisableToolAccess1 PalPlusMachineWebserviceSoap.EndDisableToolEepromAccess(System.IAsyncResult result) {
            return base.Channel.EndDisableToolEepromAccess(result);
        }
        
        /// <summary>
        /// Completes the asynchronous call. The response content is dropped, and any fault is
        /// rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDisableToolEepromAccess(System.IAsyncResult result) {
            ((PalPlusMachineWebserviceSoap)(this)).EndDisableToolEepromAccess(result);
        }
        
        /// <summary>
        /// Index 0 holds robotArm, as packed by DisableToolEepromAccessAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDisableToolEepromAccess(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ReferenceType robotArm = ((ReferenceType)(inValues[0]));
            return this.BeginDisableToolEepromAccess(robotArm, callback, asyncState);
        }
        
        /// <summary>
        /// No results are boxed, because the operation returns nothing to the caller.
        /// </summary>
        private object[] OnEndDisableToolEepromAccess(System.IAsyncResult result) {
            this.EndDisableToolEepromAccess(result);
            return null;
        }
        
        /// <summary>
        /// Raises the event with only error, cancellation and user state, since there is no typed
        /// result.
        /// </summary>
        private void OnDisableToolEepromAccessCompleted(object state) {
            if ((this.DisableToolEepromAccessCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DisableToolEepromAccessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void DisableToolEepromAccessAsync(ReferenceType robotArm) {
            this.DisableToolEepromAccessAsync(robotArm, null);
        }
        
        /// <summary>
        /// Same delegate caching and InvokeAsync sequence as the enable variant, bound to the
        /// Disable handlers.
        /// </summary>
        public void DisableToolEepromAccessAsync(ReferenceType robotArm, object userState) {
            if ((this.onBeginDisableToolEepromAccessDelegate == null)) {
                this.onBeginDisableToolEepromAccessDelegate = new BeginOperationDelegate(this.OnBeginDisableToolEepromAccess);
            }
            if ((this.onEndDisableToolEepromAccessDelegate == null)) {
                this.onEndDisableToolEepromAccessDelegate = new EndOperationDelegate(this.OnEndDisableToolEepromAccess);
            }
            if ((this.onDisableToolEepromAccessCompletedDelegate == null)) {
                this.onDisableToolEepromAccessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisableToolEepromAccessCompleted);
            }
            // The single-element argument array must keep robotArm at index 0.
            base.InvokeAsync(this.onBeginDisableToolEepromAccessDelegate, new object[] {
                        robotArm}, this.onEndDisableToolEepromAccessDelegate, this.onDisableToolEepromAccessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The query travels as an IsToolAccessEnabled message, and the answer comes back inside an
        /// IsToolAccessEnabled1 message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled1 PalPlusMachineWebserviceSoap.IsToolEepromAccessEnabled(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled request) {
            return base.Channel.IsToolEepromAccessEnabled(request);
        }
        
        /// <summary>
        /// Wraps robotArm, calls through the explicit implementation, and unwraps the boolean
        /// result.
        /// </summary>
        public bool IsToolEepromAccessEnabled(ReferenceType robotArm) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled();
            inValue.robotArm = robotArm;
            // The interface cast is what routes this call to the explicit, message-typed overload
            // instead of this public bool-returning method.
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled1 retVal = ((PalPlusMachineWebserviceSoap)(this)).IsToolEepromAccessEnabled(inValue);
            // Only IsToolAccessEnabledResult is taken from the response message. If the SOAP
            // response omits that element, the field keeps its default of false.
            return retVal.IsToolAccessEnabledResult;
        }
        
        /// <summary>
        /// Explicit Begin implementation that forwards the wrapped query message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PalPlusMachineWebserviceSoap.BeginIsToolEepromAccessEnabled(Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsToolEepromAccessEnabled(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the IsToolAccessEnabled request from robotArm before starting the asynchronous
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsToolEepromAccessEnabled(ReferenceType robotArm, System.AsyncCallback callback, object asyncState) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled inValue = new Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled();
            inValue.robotArm = robotArm;
            return ((PalPlusMachineWebserviceSoap)(this)).BeginIsToolEepromAccessEnabled(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the IsToolAccessEnabled1 envelope to the public End method, which unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled1 PalPlusMachineWebserviceSoap.EndIsToolEepromAccessEnabled(System.IAsyncResult result) {
            return base.Channel.EndIsToolEepromAccessEnabled(result);
        }
        
        /// <summary>
        /// Unwraps the boolean from the response envelope. Any service fault from the call is
        /// rethrown here rather than reported as false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsToolEepromAccessEnabled(System.IAsyncResult result) {
            Telbezo.Palplus.PalPlusApi.PalPlusWebservice.IsToolAccessEnabled1 retVal = ((PalPlusMachineWebserviceSoap)(this)).EndIsToolEepromAccessEnabled(result);
            return retVal.IsToolAccessEnabledResult;
        }
        
        /// <summary>
        /// Reads robotArm from index 0 of the array packed by IsToolEepromAccessEnabledAsync.
        /// </summary>
        private System.IAsyncResult OnBeginIsToolEepromAccessEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ReferenceType robotArm = ((ReferenceType)(inValues[0]));
            return this.BeginIsToolEepromAccessEnabled(robotArm, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into element 0, where IsToolEepromAccessEnabledCompletedEventArgs
        /// expects to find it.
        /// </summary>
        private object[] OnEndIsToolEepromAccessEnabled(System.IAsyncResult result) {
            bool retVal = this.EndIsToolEepromAccessEnabled(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, this handler builds a typed event args object so subscribers
        /// can read the boolean result.
        /// </summary>
        private void OnIsToolEepromAccessEnabledCompleted(object state) {
            if ((this.IsToolEepromAccessEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array returned by OnEndIsToolEepromAccessEnabled. If the call
                // failed, it does not hold a valid result, and e.Error is set instead.
                this.IsToolEepromAccessEnabledCompleted(this, new IsToolEepromAccessEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void IsToolEepromAccessEnabledAsync(ReferenceType robotArm) {
            this.IsToolEepromAccessEnabledAsync(robotArm, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and launches the query through InvokeAsync.
        /// </summary>
        public void IsToolEepromAccessEnabledAsync(ReferenceType robotArm, object userState) {
            if ((this.onBeginIsToolEepromAccessEnabledDelegate == null)) {
                this.onBeginIsToolEepromAccessEnabledDelegate = new BeginOperationDelegate(this.OnBeginIsToolEepromAccessEnabled);
            }
            if ((this.onEndIsToolEepromAccessEnabledDelegate == null)) {
                this.onEndIsToolEepromAccessEnabledDelegate = new EndOperationDelegate(this.OnEndIsToolEepromAccessEnabled);
            }
            if ((this.onIsToolEepromAccessEnabledCompletedDelegate == null)) {
                this.onIsToolEepromAccessEnabledCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsToolEepromAccessEnabledCompleted);
            }
            // The one-element array carries robotArm at index 0.
            base.InvokeAsync(this.onBeginIsToolEepromAccessEnabledDelegate, new object[] {
                        robotArm}, this.onEndIsToolEepromAccessEnabledDelegate, this.onIsToolEepromAccessEnabledCompletedDelegate, userState);
        }
        
        /// <summary>
        /// A single bool switches the setting on the service. The argument travels unwrapped and no
        /// result comes back.
        /// </summary>
        public void EnableCollisionAvoidance(bool enable) {
            base.Channel.EnableCollisionAvoidance(enable);
        }
        
        /// <summary>
        /// Forwards the flag to the channel's Begin method, together with the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableCollisionAvoidance(bool enable, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableCollisionAvoidance(enable, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginEnableCollisionAvoidance and surfaces any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableCollisionAvoidance(System.IAsyncResult result) {
            base.Channel.EndEnableCollisionAvoidance(result);
        }
        
        /// <summary>
        /// Unboxes the flag from index 0. The cast would throw if that element were null, but
        /// EnableCollisionAvoidanceAsync always boxes a bool there.
        /// </summary>
        private System.IAsyncResult OnBeginEnableCollisionAvoidance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            bool enable = ((bool)(inValues[0]));
            return this.BeginEnableCollisionAvoidance(enable, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null, because the operation has no result.
        /// </summary>
        private object[] OnEndEnableCollisionAvoidance(System.IAsyncResult result) {
            this.EndEnableCollisionAvoidance(result);
            return null;
        }
        
        /// <summary>
        /// Raises a plain completion event, since there is no typed result to expose.
        /// </summary>
        private void OnEnableCollisionAvoidanceCompleted(object state) {
            if ((this.EnableCollisionAvoidanceCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableCollisionAvoidanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void EnableCollisionAvoidanceAsync(bool enable) {
            this.EnableCollisionAvoidanceAsync(enable, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations, wired to the collision-avoidance
        /// handlers.
        /// </summary>
        public void EnableCollisionAvoidanceAsync(bool enable, object userState) {
            if ((this.onBeginEnableCollisionAvoidanceDelegate == null)) {
                this.onBeginEnableCollisionAvoidanceDelegate = new BeginOperationDelegate(this.OnBeginEnableCollisionAvoidance);
            }
            if ((this.onEndEnableCollisionAvoidanceDelegate == null)) {
                this.onEndEnableCollisionAvoidanceDelegate = new EndOperationDelegate(this.OnEndEnableCollisionAvoidance);
            }
            if ((this.onEnableCollisionAvoidanceCompletedDelegate == null)) {
                this.onEnableCollisionAvoidanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableCollisionAvoidanceCompleted);
            }
            // The bool is boxed as element 0 for OnBeginEnableCollisionAvoidance.
            base.InvokeAsync(this.onBeginEnableCollisionAvoidanceDelegate, new object[] {
                        enable}, this.onEndEnableCollisionAvoidanceDelegate, this.onEnableCollisionAvoidanceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the terminal-operation flag straight to the channel. Nothing is returned.
        /// </summary>
        public void SetIsTerminalOperation(bool isTerminalOperation) {
            base.Channel.SetIsTerminalOperation(isTerminalOperation);
        }
        
        /// <summary>
        /// Starts the asynchronous form of SetIsTerminalOperation with the unwrapped flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIsTerminalOperation(bool isTerminalOperation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetIsTerminalOperation(isTerminalOperation, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and rethrows any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetIsTerminalOperation(System.IAsyncResult result) {
            base.Channel.EndSetIsTerminalOperation(result);
        }
        
        /// <summary>
        /// Unboxes the flag packed at index 0 by SetIsTerminalOperationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetIsTerminalOperation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            bool isTerminalOperation = ((bool)(inValues[0]));
            return this.BeginSetIsTerminalOperation(isTerminalOperation, callback, asyncState);
        }
        
        /// <summary>
        /// No results, so null is returned.
        /// </summary>
        private object[] OnEndSetIsTerminalOperation(System.IAsyncResult result) {
            this.EndSetIsTerminalOperation(result);
            return null;
        }
        
        /// <summary>
        /// Raises a plain AsyncCompletedEventArgs with the error, cancellation and user state.
        /// </summary>
        private void OnSetIsTerminalOperationCompleted(object state) {
            if ((this.SetIsTerminalOperationCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetIsTerminalOperationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState shorthand.
        /// </summary>
        public void SetIsTerminalOperationAsync(bool isTerminalOperation) {
            this.SetIsTerminalOperationAsync(isTerminalOperation, null);
        }
        
        /// <summary>
        /// Creates the three cached delegates on first use, then calls InvokeAsync.
        /// </summary>
        public void SetIsTerminalOperationAsync(bool isTerminalOperation, object userState) {
            if ((this.onBeginSetIsTerminalOperationDelegate == null)) {
                this.onBeginSetIsTerminalOperationDelegate = new BeginOperationDelegate(this.OnBeginSetIsTerminalOperation);
            }
            if ((this.onEndSetIsTerminalOperationDelegate == null)) {
                this.onEndSetIsTerminalOperationDelegate = new EndOperationDelegate(this.OnEndSetIsTerminalOperation);
            }
            if ((this.onSetIsTerminalOperationCompletedDelegate == null)) {
                this.onSetIsTerminalOperationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIsTerminalOperationCompleted);
            }
            // The argument array holds only the boxed flag at index 0.
            base.InvokeAsync(this.onBeginSetIsTerminalOperationDelegate, new object[] {
                        isTerminalOperation}, this.onEndSetIsTerminalOperationDelegate, this.onSetIsTerminalOperationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Looks up a machine object by its Guid. The ParameterFragment is passed through as given,
        /// and the result comes back as a MachineObjectType with no unwrapping.
        /// </summary>
        public MachineObjectType GetMachineObjectByGuid(System.Guid objectId, ParameterFragment parameterFragment) {
            return base.Channel.GetMachineObjectByGuid(objectId, parameterFragment);
        }
        
        /// <summary>
        /// Forwards both lookup arguments to the channel's Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMachineObjectByGuid(System.Guid objectId, ParameterFragment parameterFragment, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMachineObjectByGuid(objectId, parameterFragment, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the MachineObjectType directly, because this operation uses no wrapper message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineObjectType EndGetMachineObjectByGuid(System.IAsyncResult result) {
            return base.Channel.EndGetMachineObjectByGuid(result);
        }
        
        /// <summary>
        /// Index 0 is the Guid and index 1 the ParameterFragment, in the order
        /// GetMachineObjectByGuidAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetMachineObjectByGuid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Guid is a value type, so this is an unboxing cast. It requires the element to be a
            // boxed Guid, not null.
            System.Guid objectId = ((System.Guid)(inValues[0]));
            ParameterFragment parameterFragment = ((ParameterFragment)(inValues[1]));
            return this.BeginGetMachineObjectByGuid(objectId, parameterFragment, callback, asyncState);
        }
        
        /// <summary>
        /// Places the looked-up object at index 0 for GetMachineObjectByGuidCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetMachineObjectByGuid(System.IAsyncResult result) {
            MachineObjectType retVal = this.EndGetMachineObjectByGuid(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds typed event args so subscribers can read the MachineObjectType from the results
        /// array.
        /// </summary>
        private void OnGetMachineObjectByGuidCompleted(object state) {
            if ((this.GetMachineObjectByGuidCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMachineObjectByGuidCompleted(this, new GetMachineObjectByGuidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void GetMachineObjectByGuidAsync(System.Guid objectId, ParameterFragment parameterFragment) {
            this.GetMachineObjectByGuidAsync(objectId, parameterFragment, null);
        }
        
        /// <summary>
        /// Lazily caches the delegates and starts the lookup through InvokeAsync.
        /// </summary>
        public void GetMachineObjectByGuidAsync(System.Guid objectId, ParameterFragment parameterFragment, object userState) {
            if ((this.onBeginGetMachineObjectByGuidDelegate == null)) {
                this.onBeginGetMachineObjectByGuidDelegate = new BeginOperationDelegate(this.OnBeginGetMachineObjectByGuid);
            }
            if ((this.onEndGetMachineObjectByGuidDelegate == null)) {
                this.onEndGetMachineObjectByGuidDelegate = new EndOperationDelegate(this.OnEndGetMachineObjectByGuid);
            }
            if ((this.onGetMachineObjectByGuidCompletedDelegate == null)) {
                this.onGetMachineObjectByGuidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMachineObjectByGuidCompleted);
            }
            // The order objectId then parameterFragment must match the casts in
            // OnBeginGetMachineObjectByGuid.
            base.InvokeAsync(this.onBeginGetMachineObjectByGuidDelegate, new object[] {
                        objectId,
                        parameterFragment}, this.onEndGetMachineObjectByGuidDelegate, this.onGetMachineObjectByGuidCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service whether the referenced machine object may be renamed. The bool comes
        /// back unwrapped.
        /// </summary>
        public bool CanRename(ReferenceType machineObject) {
            return base.Channel.CanRename(machineObject);
        }
        
        /// <summary>
        /// Begins the CanRename query on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCanRename(ReferenceType machineObject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCanRename(machineObject, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's answer, or rethrows a fault raised by the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCanRename(System.IAsyncResult result) {
            return base.Channel.EndCanRename(result);
        }
        
        /// <summary>
        /// Reads the machine object reference from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginCanRename(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ReferenceType machineObject = ((ReferenceType)(inValues[0]));
            return this.BeginCanRename(machineObject, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the answer at index 0 for CanRenameCompletedEventArgs.
        /// </summary>
        private object[] OnEndCanRename(System.IAsyncResult result) {
            bool retVal = this.EndCanRename(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CanRenameCompleted with typed args built from e.Results, provided there is a
        /// subscriber.
        /// </summary>
        private void OnCanRenameCompleted(object state) {
            if ((this.CanRenameCompleted != null)) {
                System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PalPlusMachineWebserviceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CanRenameCompleted(this, new CanRenameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void CanRenameAsync(ReferenceType machineObject) {
            this.CanRenameAsync(machineObject, null);
        }
        
        /// <summary>
        /// Caches the delegates and starts the CanRename call through InvokeAsync.
        /// </summary>
        public void CanRenameAsync(ReferenceType machineObject, object userState) {
            if ((this.onBeginCanRenameDelegate == null)) {
                this.onBeginCanRenameDelegate = new BeginOperationDelegate(this.OnBeginCanRename);
            }
            if ((this.onEndCanRenameDelegate == null)) {
                this.onEndCanRenameDelegate = new EndOperationDelegate(this.OnEndCanRename);
            }
            if ((this.onCanRenameCompletedDelegate == null)) {
                this.onCanRenameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCanRenameCompleted);
            }
            // The one-element array holds the machine object reference for OnBeginCanRename.
            base.InvokeAsync(this.onBeginCanRenameDelegate, new object[] {
                        machineObject}, this.onEndCanRenameDelegate, this.onCanRenameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's RenameMode for the given machine object, passing the reference
        /// straight through.
        /// </summary>
        public RenameMode GetRenameMode(ReferenceType machineObject) {
            return base.Channel.GetRenameMode(machineObject);
        }
        
        /// <summary>
        /// Starts the RenameMode query through the channel. The callback and state are passed along
        /// untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRenameMode(ReferenceType machineObject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRenameMode(machineObject, callback, asyncState);
        }
    }
}
