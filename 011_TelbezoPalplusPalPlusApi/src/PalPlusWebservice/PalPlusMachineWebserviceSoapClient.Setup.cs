// The constructors of the client and the state of its event based asynchronous operations (the
// delegates cached by the *Async methods, their completion events and event arguments).
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice
{
    internal partial class PalPlusMachineWebserviceSoapClient
    {
        /// <summary>
        /// Passes the binding and address straight to the base client and does nothing else, so
        /// every delegate field below starts as null.
        /// </summary>
        public PalPlusMachineWebserviceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Each operation has three fields: a begin delegate, an end delegate and a callback that
        /// raises its completion event. Teach, ExecuteToolTeachingAdapterAction,
        /// EnableToolEepromAccess, DisableToolEepromAccess, IsToolEepromAccessEnabled,
        /// EnableCollisionAvoidance, SetIsTerminalOperation, GetMachineObjectByGuid and CanRename
        /// all follow this pattern.
        /// </summary>
        private BeginOperationDelegate onBeginTeachDelegate;

        private EndOperationDelegate onEndTeachDelegate;

        private System.Threading.SendOrPostCallback onTeachCompletedDelegate;

        /// <summary>
        /// Handlers read the returned TeachPositionsType from TeachCompletedEventArgs.Result, which
        /// is declared further down.
        /// </summary>
        public event System.EventHandler<TeachCompletedEventArgs> TeachCompleted;

        private BeginOperationDelegate onBeginExecuteToolTeachingAdapterActionDelegate;

        private EndOperationDelegate onEndExecuteToolTeachingAdapterActionDelegate;

        private System.Threading.SendOrPostCallback onExecuteToolTeachingAdapterActionCompletedDelegate;

        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because this operation returns no value. Handlers
        /// can read only Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ExecuteToolTeachingAdapterActionCompleted;

        private BeginOperationDelegate onBeginEnableToolEepromAccessDelegate;

        private EndOperationDelegate onEndEnableToolEepromAccessDelegate;

        private System.Threading.SendOrPostCallback onEnableToolEepromAccessCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnableToolEepromAccessCompleted;

        private BeginOperationDelegate onBeginDisableToolEepromAccessDelegate;

        private EndOperationDelegate onEndDisableToolEepromAccessDelegate;

        private System.Threading.SendOrPostCallback onDisableToolEepromAccessCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DisableToolEepromAccessCompleted;

        private BeginOperationDelegate onBeginIsToolEepromAccessEnabledDelegate;

        private EndOperationDelegate onEndIsToolEepromAccessEnabledDelegate;

        private System.Threading.SendOrPostCallback onIsToolEepromAccessEnabledCompletedDelegate;

        /// <summary>
        /// Handlers read the returned flag as a bool from
        /// IsToolEepromAccessEnabledCompletedEventArgs.Result.
        /// </summary>
        public event System.EventHandler<IsToolEepromAccessEnabledCompletedEventArgs> IsToolEepromAccessEnabledCompleted;

        private BeginOperationDelegate onBeginEnableCollisionAvoidanceDelegate;

        private EndOperationDelegate onEndEnableCollisionAvoidanceDelegate;

        private System.Threading.SendOrPostCallback onEnableCollisionAvoidanceCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnableCollisionAvoidanceCompleted;

        private BeginOperationDelegate onBeginSetIsTerminalOperationDelegate;

        private EndOperationDelegate onEndSetIsTerminalOperationDelegate;

        private System.Threading.SendOrPostCallback onSetIsTerminalOperationCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetIsTerminalOperationCompleted;

        private BeginOperationDelegate onBeginGetMachineObjectByGuidDelegate;

        private EndOperationDelegate onEndGetMachineObjectByGuidDelegate;

        private System.Threading.SendOrPostCallback onGetMachineObjectByGuidCompletedDelegate;

        /// <summary>
        /// Handlers read the returned MachineObjectType from
        /// GetMachineObjectByGuidCompletedEventArgs.Result.
        /// </summary>
        public event System.EventHandler<GetMachineObjectByGuidCompletedEventArgs> GetMachineObjectByGuidCompleted;

        private BeginOperationDelegate onBeginCanRenameDelegate;

        private EndOperationDelegate onEndCanRenameDelegate;

        private System.Threading.SendOrPostCallback onCanRenameCompletedDelegate;

        /// <summary>
        /// Handlers read the returned flag as a bool from CanRenameCompletedEventArgs.Result.
        /// </summary>
        public event System.EventHandler<CanRenameCompletedEventArgs> CanRenameCompleted;

    }

    internal partial class TeachCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds the raw results of the call, and Result reads only element 0. If the call
        /// succeeded but this array is null or empty, Result throws instead of returning a value.
        /// </summary>
        private object[] results;

        public TeachCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            // The array reference is stored as given, so later changes to that array show through
            // Result.
            this.results = results;
        }

        /// <summary>
        /// Gets the result; throws the error of a failed or cancelled call.
        /// </summary>
        public TeachPositionsType Result
        {
            get
            {
                // Throws InvalidOperationException when Cancelled is true, or
                // TargetInvocationException wrapping Error when the call failed. This means the
                // cast below runs only for a completed, error-free call.
                base.RaiseExceptionIfNecessary();
                // This is a reference cast, so a null element gives a null TeachPositionsType. An
                // element of any other type throws InvalidCastException.
                return ((TeachPositionsType)(this.results[0]));
            }
        }
    }

    internal partial class IsToolEepromAccessEnabledCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Same layout as the Teach arguments: the bool returned by the call sits at index 0.
        /// </summary>
        private object[] results;

        public IsToolEepromAccessEnabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result; throws the error of a failed or cancelled call.
        /// </summary>
        public bool Result
        {
            get
            {
                // Must run before the unboxing below, so that a failed call surfaces its own error
                // rather than a cast failure.
                base.RaiseExceptionIfNecessary();
                // Unboxes to bool, so a null element throws NullReferenceException instead of
                // giving false.
                return ((bool)(this.results[0]));
            }
        }
    }

    internal partial class GetMachineObjectByGuidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// The MachineObjectType returned by the call sits at index 0 of this array.
        /// </summary>
        private object[] results;

        public GetMachineObjectByGuidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result; throws the error of a failed or cancelled call.
        /// </summary>
        public MachineObjectType Result
        {
            get
            {
                // Same check as in the other arguments classes. Reading Result after a failure or
                // cancellation always throws.
                base.RaiseExceptionIfNecessary();
                // A null element yields null, which is also what a lookup returning no object
                // would pass through.
                return ((MachineObjectType)(this.results[0]));
            }
        }
    }

    internal partial class CanRenameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// The bool returned by CanRename sits at index 0 of this array.
        /// </summary>
        private object[] results;

        public CanRenameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result; throws the error of a failed or cancelled call.
        /// </summary>
        public bool Result
        {
            get
            {
                // Must run first so that a failed call reports its own error instead of the
                // unboxing below failing.
                base.RaiseExceptionIfNecessary();
                // Unboxing a null element throws NullReferenceException. Only a boxed bool returns
                // normally.
                return ((bool)(this.results[0]));
            }
        }
    }

}
