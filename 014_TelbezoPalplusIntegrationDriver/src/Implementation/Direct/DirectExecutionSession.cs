/*
 * Runs activities directly on the machine for one client. It builds driver activities bound to
 * itself, checks them against the machine's activity descriptions and the parameter definitions,
 * turns them into machine activity data and executes them through a machine activity session. That
 * machine session is opened lazily by GetActivitySession, guarded by _sync, on the first
 * execution, volatile vial or status message, and Dispose closes it and removes this session from
 * the owning service. Public entry points that act on the machine call CheckValid first, so a
 * disposed or invalidated session throws. Remote executions are wrapped in BeginExecuting and
 * EndExecuting, so the service can tell whether anything is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    /// <summary>
    /// A direct execution session of the driver: creates activities, validates them and executes
    /// them (one by one or as a batch) on the robot resources of the session, within one activity
    /// session of the machine. Session objects are name-value pairs shared by the callers of the
    /// session; vials allocated in the session are volatile (renaming) vials of this session.
    /// </summary>
    internal class DirectExecutionSession : IDirectExecutionSessionInternal
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(DirectExecutionSession).FullName);

        private readonly IPalPlusDriverInternal _driver;
        private readonly PalPlusDriverDirectService _service;
        private readonly IMachineExecutionService _executionService;
        private readonly IMachineDataService _dataService;
        /// <summary>
        /// The robot resources the machine session is opened for; ResourceType also reads them.
        /// </summary>
        private readonly RobotResources _resources;
        /// <summary>
        /// When true, activities that implement local execution always run on the client, whatever
        /// ExecuteWaitActivitiesLocallyOnClient says.
        /// </summary>
        private readonly bool _isValidationSession;
        /// <summary>
        /// Name-value store shared by the session's users; guarded by a lock on the dictionary
        /// itself.
        /// </summary>
        private readonly Dictionary<string, object> _sessionObjects = new Dictionary<string, object>();
        /// <summary>
        /// Vials keyed by VialReference.ToKey of tray and index; a later allocation for the same
        /// key replaces the stored vial.
        /// </summary>
        private readonly Dictionary<string, VialReference> _allocatedVials = new Dictionary<string, VialReference>();
        /// <summary>
        /// Guards _activitySession only; the other dictionaries use their own locks.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// Null until the first call needs the machine, and null again after Dispose.
        /// </summary>
        private IActivitySession _activitySession;
        /// <summary>
        /// Changed with Interlocked, so executions that overlap from several threads keep an exact
        /// count.
        /// </summary>
        private int _executingActivities;
        private bool _disposed;

        /// <summary>
        /// Builds an ordinary session, which is not a validation session.
        /// </summary>
        internal DirectExecutionSession(IPalPlusDriverInternal driver, PalPlusDriverDirectService service,
            IMachineExecutionService executionService, IMachineDataService dataService,
            string sessionName, RobotResources resources)
            : this(driver, service, executionService, dataService, sessionName, resources, false)
        {
        }

        internal DirectExecutionSession(IPalPlusDriverInternal driver, PalPlusDriverDirectService service,
            IMachineExecutionService executionService, IMachineDataService dataService,
            string sessionName, RobotResources resources, bool isValidationSession)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            if (service == null) throw new ArgumentNullException("service");
            if (executionService == null) throw new ArgumentNullException("executionService");
            if (dataService == null) throw new ArgumentNullException("dataService");
            _driver = driver;
            _service = service;
            _executionService = executionService;
            _dataService = dataService;
            _resources = resources;
            _isValidationSession = isValidationSession;
            // Resources and name are not checked; a null name becomes an empty string, so messages
            // and ToString still show it.
            SessionName = sessionName ?? string.Empty;
            // By default a failed activity throws instead of only returning a failed result.
            ThrowRuntimeErrorOnExecuteActivity = true;
        }

        #region session objects

        /// <summary>
        /// A missing name reads as null, the same as a stored null; setting a name overwrites it,
        /// and a null name makes the dictionary throw.
        /// </summary>
        public object this[string name]
        {
            get
            {
                lock (_sessionObjects)
                {
                    object value;
                    return _sessionObjects.TryGetValue(name, out value) ? value : null;
                }
            }
            set
            {
                lock (_sessionObjects)
                {
                    _sessionObjects[name] = value;
                }
            }
        }

        public string SessionName { get; private set; }

        public IEnumerable<string> SessionObjectNames
        {
            get
            {
                lock (_sessionObjects)
                {
                    // A copy of the keys, so the caller can enumerate them without holding the
                    // lock.
                    return _sessionObjects.Keys.ToList();
                }
            }
        }

        public string Name
        {
            get { return SessionName; }
        }

        public PalPlusResourceType ResourceType
        {
            // Converts through int, so each RobotResources value must have the same number as the
            // matching PalPlusResourceType.
            get { return (PalPlusResourceType)(int)_resources; }
        }

        #endregion

        #region invalidation

        public bool IsInvalidated { get; private set; }

        public event EventHandler<DirectSessionEventArgs> OnSessionInvalidated;

        /// <summary>
        /// Marks the session invalid (e.g. after the connection was lost) and tells the listeners.
        /// </summary>
        internal void Invalidate()
        {
            // Only the first call marks the session and notifies; later calls return at once.
            if (IsInvalidated)
            {
                return;
            }
            IsInvalidated = true;
            var args = new DirectSessionEventArgs(this);
            // The session's own listeners are told first, then the owning service.
            OnSessionInvalidated?.Invoke(this, args);
            _service.FireSessionInvalidated(this);
        }

        #endregion

        #region activity factories

        public IActivity CreateActivity(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            CheckValid();
            // An activity the machine does not know yields null rather than an exception; a
            // disposed or invalidated session has already thrown by this point.
            if (_dataService.GetActivityDescription(name) == null)
            {
                return null;
            }
            var activity = new Activity(name);
            InitActivityData(activity);
            return activity;
        }

        public TActivity CreateActivity<TActivity>() where TActivity : IActivity, new()
        {
            CheckValid();
            var activity = new TActivity();
            // An activity of any other type is returned as built, with no session binding and no
            // defaults.
            var driverActivity = activity as Activity;
            if (driverActivity != null)
            {
                InitActivityData(driverActivity);
            }
            return activity;
        }

        /// <summary>
        /// Binds an activity to this session and gives it the defaults of its definition.
        /// </summary>
        public void InitActivityData(Activity activity)
        {
            if (activity == null) throw new ArgumentNullException("activity");
            activity.Session = this;
            activity.Driver = _driver;
            // A definitions manager set earlier on the activity is kept.
            if (activity.DefinitionsManager == null)
            {
                activity.DefinitionsManager = _service.DefinitionsManager;
            }
            // Defaults are applied only when the activity has a definition to take them from.
            if (activity.Definition != null)
            {
                _service.ApplyActivityDefinitionDefaults(activity);
            }
        }

        #endregion

        #region validation

        public bool Validate(IActivity activity, out IEnumerable<IActivityValidationMessage> validationMessages)
        {
            if (activity == null) throw new ArgumentNullException("activity");
            // ToList runs the lazy validation once; the result is true when no message has Error
            // severity, so warnings still pass and an empty list is valid.
            var messages = ValidateActivity(activity).ToList();
            validationMessages = messages;
            return messages.All(m => m.Severity != MessageSeverity.Error);
        }

        public bool Validate(IActivityBatch activity, out IEnumerable<IActivityValidationMessage> validationMessages)
        {
            if (activity == null) throw new ArgumentNullException("activity");
            // Messages of all activities are gathered in batch order, and a single error anywhere
            // makes the whole batch invalid.
            var messages = activity.SelectMany(ValidateActivity).ToList();
            validationMessages = messages;
            return messages.All(m => m.Severity != MessageSeverity.Error);
        }

        /// <summary>
        /// An activity is valid when the machine knows it, its mandatory parameters have values
        /// and its values lie within the bounds of their definitions; local validation of the
        /// activity comes on top.
        /// </summary>
        private IEnumerable<IActivityValidationMessage> ValidateActivity(IActivity activity)
        {
            var description = _dataService.GetActivityDescription(activity.Name);
            // An unknown activity gets one error and no further checks.
            if (description == null)
            {
                yield return new ActivityValidationMessage(activity, null, "Unknown activity " + activity.Name, MessageSeverity.Error);
                yield break;
            }

            var definition = activity.Definition;
            if (definition != null)
            {
                foreach (var parameterDefinition in definition)
                {
                    // A parameter that is absent and one that is present with a null value both
                    // count as missing.
                    var hasValue = activity.Parameters.HasParameter(parameterDefinition.Name) && activity.Parameters[parameterDefinition.Name] != null;
                    if (!hasValue)
                    {
                        // A missing value is an error only when it is mandatory and has no
                        // default; a missing value is never checked against bounds.
                        if (parameterDefinition.IsMandatory && !parameterDefinition.HasDefault)
                        {
                            yield return new ActivityValidationMessage(activity, parameterDefinition.Name, "A value is required", MessageSeverity.Error);
                        }
                        continue;
                    }
                    if (parameterDefinition.HasBounds)
                    {
                        var message = CheckBounds(activity.Parameters[parameterDefinition.Name], parameterDefinition);
                        if (message != null)
                        {
                            yield return new ActivityValidationMessage(activity, parameterDefinition.Name, message, MessageSeverity.Error);
                        }
                    }
                }
            }

            // Local validation runs after the definition checks and adds at most one message, with
            // the severity the activity chooses.
            var localValidation = activity as ILocalValidation;
            if (localValidation != null)
            {
                var message = localValidation.Validate();
                if (message != null)
                {
                    yield return message;
                }
            }
        }

        private static string CheckBounds(object value, IParameterDefinition definition)
        {
            // A value that does not convert to an IComparable produces no message, so it passes
            // the bounds check.
            var comparable = UnitConverter.ToValue(ParameterCollection.ToPalPlusValue(value)) as IComparable;
            var min = UnitConverter.ToValue(ParameterCollection.ToPalPlusValue(definition.MinValue));
            var max = UnitConverter.ToValue(ParameterCollection.ToPalPlusValue(definition.MaxValue));
            if (comparable == null)
            {
                return null;
            }
            try
            {
                // Each bound is first converted to the value's type; for example, value 3 with a
                // minimum that converts to 5 gives the below-minimum message. A bound that cannot
                // be converted ends the check with no message.
                if (min != null && comparable.CompareTo(Convert.ChangeType(min, comparable.GetType())) < 0)
                {
                    return string.Format("The value {0} is below the minimum {1}", value, definition.MinValue);
                }
                if (max != null && comparable.CompareTo(Convert.ChangeType(max, comparable.GetType())) > 0)
                {
                    return string.Format("The value {0} is above the maximum {1}", value, definition.MaxValue);
                }
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }
            return null;
        }

        #endregion

        #region execution

        public bool ThrowRuntimeErrorOnExecuteActivity { get; set; }

        /// <summary>
        /// Affects only activities that implement ILocalActivityExecution; all others always go to
        /// the machine.
        /// </summary>
        public bool ExecuteWaitActivitiesLocallyOnClient { get; set; }

        /// <summary>
        /// True while activities of this session are being executed.
        /// </summary>
        internal bool IsExecutingActivities
        {
            get { return _executingActivities > 0; }
        }

        public IActivityResult Execute(IActivity activity)
        {
            if (activity == null) throw new ArgumentNullException("activity");
            CheckValid();
            // Only Activity objects built by a driver session can run; any other type throws
            // before anything reaches the machine.
            var driverActivity = ToDriverActivity(activity);

            var localExecution = activity as ILocalActivityExecution;
            // Local execution never opens the machine session or touches the executing count, and
            // returns whatever result the activity holds afterwards.
            if (localExecution != null && (ExecuteWaitActivitiesLocallyOnClient || _isValidationSession))
            {
                localExecution.Execute();
                return driverActivity.Result;
            }

            // The data is built before BeginExecuting, so an activity the machine does not know
            // throws without changing the executing state.
            var activityData = ToActivityData(driverActivity);
            BeginExecuting();
            try
            {
                var session = GetActivitySession();
                // End follows Begin at once, so this call blocks until the machine has finished
                // the activity.
                var asyncResult = session.BeginExecuteActivity(activityData, null);
                var resultData = session.EndExecuteActivity(asyncResult, false);
                // The finish time comes from the local clock once the machine's result has
                // arrived.
                driverActivity.FinishedTime = DateTime.Now;
                driverActivity.Result = new ActivityResult(driverActivity, resultData);
                logger.Trace(() => driverActivity.Result.GetExecutionLog());
                if (resultData.HasFailed && ThrowRuntimeErrorOnExecuteActivity)
                {
                    // Throws the result's runtime error, or a generic failure when the result
                    // carries none; with the property off, the failed result is returned instead.
                    throw (Exception)driverActivity.Result.RuntimeError ?? new DriverOperationFailedException("Activity " + driverActivity.Name + " failed");
                }
                return driverActivity.Result;
            }
            catch (PalException e)
            {
                // Only PalException is translated through RaiseInternalDriverError; other
                // exceptions pass through unchanged.
                throw ServiceBase.RaiseInternalDriverError(e);
            }
            finally
            {
                // Runs on every exit, so the count goes back down and listeners are told even when
                // the call throws.
                EndExecuting();
            }
        }

        public IEnumerable<IActivityResult> Execute(IActivityBatch activityBatch)
        {
            if (activityBatch == null) throw new ArgumentNullException("activityBatch");
            CheckValid();
            // Only the concrete ActivityBatch is accepted, because its results are written back
            // through UpdateResults.
            var batch = activityBatch as ActivityBatch;
            if (batch == null)
            {
                throw new ArgumentException("Must be an " + typeof(ActivityBatch).Name, "activityBatch");
            }
            // All activities are converted first, so one unknown activity stops the whole batch
            // before anything is sent.
            var activities = batch.Select(ToDriverActivity).ToList();
            var activityData = activities.Select(ToActivityData).ToList();

            BeginExecuting();
            try
            {
                var session = GetActivitySession();
                var asyncResult = session.BeginExecuteActivities(activityData, null);
                // The batch holds the async result of its run while the machine executes it.
                batch.SyncToken = asyncResult;
                var results = session.EndExecuteActivities(asyncResult, false).ToList();
                batch.UpdateResults(this, results);
                // The first failed result in batch order decides the exception; later failures are
                // still in batch.Results.
                var failed = activities.Select(a => a.Result).FirstOrDefault(r => r != null && r.HasRuntimeError);
                if (failed != null && ThrowRuntimeErrorOnExecuteActivity)
                {
                    throw (Exception)failed.RuntimeError ?? new DriverOperationFailedException("Activity " + failed.ActivityName + " failed");
                }
                return batch.Results;
            }
            catch (PalException e)
            {
                throw ServiceBase.RaiseInternalDriverError(e);
            }
            finally
            {
                EndExecuting();
            }
        }

        public void RequestAbort()
        {
            // The session is read under the lock but aborted outside it; before the first
            // execution there is nothing to abort.
            IActivitySession session;
            lock (_sync)
            {
                session = _activitySession;
            }
            if (session != null)
            {
                session.RequestAbort();
            }
        }

        private static Activity ToDriverActivity(IActivity activity)
        {
            var driverActivity = activity as Activity;
            if (driverActivity == null)
            {
                throw new ArgumentException("Only activities created by a driver session can be executed.", "activity");
            }
            return driverActivity;
        }

        /// <summary>
        /// The PalPlus activity of a driver activity: its description with the activity's input
        /// values (output parameters are left to the machine to compute).
        /// </summary>
        private ActivityData ToActivityData(Activity activity)
        {
            var description = _dataService.GetActivityDescription(activity.Name);
            if (description == null)
            {
                throw new DriverOperationFailedException("The activity [" + activity.Name + "] is not available!");
            }
            var activityData = new ActivityData(description);
            // Null values, names the description lacks and output parameters are skipped, so only
            // inputs reach the machine.
            foreach (var entry in activity.parameters.ToPalPlusDictionaryValues())
            {
                if (entry.Value == null || !description.HasParameter(entry.Key)
                    || description.GetParameterDescription(entry.Key).Direction == Telbezo.Palplus.Base.ParameterFramework.ParameterDirection.Output)
                {
                    continue;
                }
                var value = entry.Value;
                var reference = value as IModuleReference;
                if (reference != null)
                {
                    // Module references are turned into machine object references before they are
                    // stored.
                    value = ToMachineObjectReference(reference);
                }
                if (value is Telbezo.Palplus.Base.Units.Quantity)
                {
                    // Quantities go through SetQuantity so their units stay attached; every other
                    // value is set as it is.
                    activityData.SetQuantity(entry.Key, (Telbezo.Palplus.Base.Units.Quantity)value);
                }
                else
                {
                    activityData.SetValue(entry.Key, value);
                }
            }
            // The built data stays on the activity as well as being returned.
            activity.ActivityData = activityData;
            return activityData;
        }

        private static MachineObjectReference ToMachineObjectReference(IModuleReference reference)
        {
            var vial = reference as VialReference;
            if (vial != null)
            {
                // A vial reference is resolved through its Source; any other reference is resolved
                // directly.
                reference = vial.Source;
            }
            return Module.GetMachineObjectReference(reference);
        }

        private IActivitySession GetActivitySession()
        {
            lock (_sync)
            {
                // The first caller opens the machine session for this client, resource set and
                // name; every later call reuses it.
                if (_activitySession == null)
                {
                    _activitySession = _executionService.BeginActivitySession(_driver.ClientId, _resources, SessionName);
                }
                return _activitySession;
            }
        }

        private void BeginExecuting()
        {
            // Listeners are told on every start and every end, so they can read
            // IsExecutingActivities after each change.
            Interlocked.Increment(ref _executingActivities);
            _service.FireExecutingStateChanged();
        }

        private void EndExecuting()
        {
            Interlocked.Decrement(ref _executingActivities);
            _service.FireExecutingStateChanged();
        }

        #endregion

        #region vials

        public IVialReference AllocateVial(ISamplePosition position)
        {
            if (position == null) throw new ArgumentNullException("position");
            return AllocateVial(position.Tray, position.Index);
        }

        public IVialReference AllocateVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index)
        {
            return AllocateVial(trayReferenceOrVolatileObjectFactory, index, AllocateVialBehavoir.Default);
        }

        /// <summary>
        /// With ReuseVialsByItsOriginLocation the same tray and index give the same vial within the
        /// session; with LateResolveVolatileSource the volatile vial is created on first use.
        /// </summary>
        public IVialReference AllocateVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index, AllocateVialBehavoir allocateBehavoir)
        {
            if (trayReferenceOrVolatileObjectFactory == null) throw new ArgumentNullException("trayReferenceOrVolatileObjectFactory");
            CheckValid();
            // Same tray and index give the same key; for example, tray T index 3 asked for twice
            // with the reuse flag returns the same reference.
            var key = VialReference.ToKey(trayReferenceOrVolatileObjectFactory, index);
            lock (_allocatedVials)
            {
                VialReference vial;
                // Without the reuse flag a new vial is always made, and it replaces any vial
                // stored under the key.
                if (allocateBehavoir.HasFlag(AllocateVialBehavoir.ReuseVialsByItsOriginLocation) && _allocatedVials.TryGetValue(key, out vial))
                {
                    return vial;
                }
                if (allocateBehavoir.HasFlag(AllocateVialBehavoir.LateResolveVolatileSource))
                {
                    vial = new VialReference(this, trayReferenceOrVolatileObjectFactory, index);
                }
                else
                {
                    // Creates the volatile vial on the machine now, opening the machine session if
                    // needed, while the lock on _allocatedVials is held.
                    vial = new VialReference(this, CreateVolatileObjectReference(trayReferenceOrVolatileObjectFactory, index), trayReferenceOrVolatileObjectFactory, index);
                }
                _allocatedVials[key] = vial;
                return vial;
            }
        }

        /// <summary>
        /// The vial at the given position, without allocating a volatile vial.
        /// </summary>
        public IVialReference GetVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index)
        {
            if (trayReferenceOrVolatileObjectFactory == null) throw new ArgumentNullException("trayReferenceOrVolatileObjectFactory");
            // No validity check, no machine call and no entry in _allocatedVials.
            return new VialReference(trayReferenceOrVolatileObjectFactory, index);
        }

        /// <summary>
        /// Creates the volatile vial of this session at the index of the tray.
        /// </summary>
        internal MachineObjectReference CreateVolatileObjectReference(IModuleReference tray, int index)
        {
            try
            {
                // May open the machine session if this is its first use.
                return GetActivitySession().CreateVial(Module.GetMachineObjectReference(tray), index);
            }
            catch (PalException e)
            {
                throw ServiceBase.RaiseInternalDriverError(e);
            }
        }

        #endregion

        #region status messages

        public void SendStatusMessageByKey(string key, params object[] arguments)
        {
            // A message is either a key or a text; the other part is left null.
            SendStatusMessage(new StatusMessage(key, null, arguments));
        }

        public void SendStatusMessageByText(string messageText, params object[] arguments)
        {
            SendStatusMessage(new StatusMessage(null, messageText, arguments));
        }

        private void SendStatusMessage(StatusMessage message)
        {
            try
            {
                // Sending a status message can open the machine session if none exists yet.
                GetActivitySession().EmitStatusMessage(message);
            }
            catch (PalException e)
            {
                throw ServiceBase.RaiseInternalDriverError(e);
            }
        }

        #endregion

        private void CheckValid()
        {
            // Disposal is checked before invalidation, so a session that is both disposed and
            // invalidated throws ObjectDisposedException.
            if (_disposed)
            {
                throw new ObjectDisposedException(SessionName);
            }
            if (IsInvalidated)
            {
                throw new DriverDirectInvalidSessionException("The session [" + SessionName + "] has been invalidated!");
            }
        }

        public void Dispose()
        {
            // A second Dispose does nothing.
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            IActivitySession session;
            lock (_sync)
            {
                session = _activitySession;
                // Clearing the field under the lock means RequestAbort afterwards finds no
                // session.
                _activitySession = null;
            }
            if (session != null)
            {
                try
                {
                    session.Dispose();
                }
                catch (Exception e)
                {
                    // A failure to close is only logged, so the session is still removed from the
                    // service.
                    logger.Debug("Closing the activity session failed: " + e.Message);
                }
            }
            // Removes this session from the owning service's list, even when closing the machine
            // session failed.
            _service.RemoveSession(this);
        }

        public override string ToString()
        {
            return string.Format("[DirectExecutionSession: {0} {1}]", SessionName, _resources);
        }
    }
}
