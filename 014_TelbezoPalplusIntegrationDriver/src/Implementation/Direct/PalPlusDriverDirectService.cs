/*
 * Creates and tracks direct execution and validation sessions, looks up activity definitions, and
 * keeps the robot resource lock for this client. Execution sessions first enter activity execution
 * mode on the machine control service. Validation sessions borrow the offline service's execution
 * service and need a data service with a configuration cache. The session list is guarded by
 * locking on the list itself. The record of locked resources is guarded by lockingSync, and Lock
 * and Unlock raise ExecutingStateChanged only after releasing that lock. Dispose clears the lock
 * record and disposes every session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    internal class PalPlusDriverDirectService : ServiceBase, IPalPlusDirectService, IDisposable
    {
        /// <summary>
        /// Used only to record exceptions that abort, lock and unlock swallow.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(PalPlusDriverDirectService).FullName);

        /// <summary>
        /// All three are fetched once from the API service factory in the constructor.
        /// CreateValidationSession may use the offline service's instances instead.
        /// </summary>
        private readonly IMachineDataService machineDataService;
        private readonly IMachineControlService machineControlService;
        private readonly IMachineExecutionService machineExecuteService;

        /// <summary>
        /// Raised through FireExecutingStateChanged. Lock and Unlock call it after releasing
        /// lockingSync, except when the machine call threw or Unlock found nothing locked.
        /// </summary>
        internal event EventHandler ExecutingStateChanged;

        internal DefinitionsManager DefinitionsManager { get; set; }

        /// <summary>
        /// True if any registered session is executing. The check runs under the list lock, so a
        /// concurrent add or remove is seen either wholly before or wholly after.
        /// </summary>
        public bool IsExecutingActivities
        {
            get
            {
                lock (_sessions)
                    return _sessions.Any(directExecutionSession => directExecutionSession.IsExecutingActivities);
            }
        }

        /// <summary>
        /// Removing a session that is not in the list does nothing, because List.Remove just
        /// returns false.
        /// </summary>
        internal void RemoveSession(DirectExecutionSession session)
        {
            lock (_sessions)
                _sessions.Remove(session);
        }

        /// <summary>
        /// Informs subscribers that a session has become invalidated. The session should be disposed and the application 
        /// should await a new session. A complete user application reset is maybe required before  that.
        /// </summary>
        public event EventHandler<DirectSessionEventArgs> OnSessionInvalidated;

        /// <summary>
        /// Subscribers run synchronously on the calling thread; if there are none, nothing happens.
        /// </summary>
        internal void FireSessionInvalidated(IDirectExecutionSession session)
        {
            if (OnSessionInvalidated != null)
                OnSessionInvalidated(this, new DirectSessionEventArgs(session));
        }

        /// <summary>
        /// This list is also the lock object for all session bookkeeping. lockingSync separately
        /// guards _currentLockedResources.
        /// </summary>
        private readonly List<DirectExecutionSession> _sessions = new List<DirectExecutionSession>();
        private readonly object lockingSync = new object();

        internal PalPlusDriverDirectService(PalPlusDriver driver, DefinitionsManager definitionsManager, IServiceFactory palPlusApiServiceFactory)
            : base(driver, palPlusApiServiceFactory)
        {
            // Only this argument is checked here. The service lookups below run after the base
            // constructor has stored the driver and factory.
            if (definitionsManager == null) throw new ArgumentNullException("definitionsManager");
            DefinitionsManager = definitionsManager;
            machineDataService = GetPalPlusService<IMachineDataService>();
            machineControlService = GetPalPlusService<IMachineControlService>();
            machineExecuteService = GetPalPlusService<IMachineExecutionService>();
        }

        internal void FireExecutingStateChanged()
        {
            if (ExecutingStateChanged != null)
                ExecutingStateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// In offline mode the connection check is skipped entirely, so the offline service's
        /// operations can proceed.
        /// </summary>
        protected internal override void CheckConnected()
        {
            if (Driver.IsOffline)
                return;
            base.CheckConnected();
        }

        #region IPalPlusDirectService Members

        /// <summary>
        /// Generiert eine neue Execution Session.
        /// </summary>
        /// <param name="sessionName">Name der Session.</param>
        /// <returns>Die erstellte Execution Session.</returns>
        public IDirectExecutionSession CreateExecutionSession(string sessionName, PalPlusResourceType resources, bool throwErrorOnExecuteActivity)
        {
            // If the connection check or entering activity execution mode fails, the failure is
            // wrapped by RaiseDriverOperationFailed and no session is created or registered.
            CheckConnected();
            try
            {
                // We always Enter the Activity Execution Mode.
                machineControlService.EnterActivityExecutionMode(Driver.ClientId);
            }
            catch (PalException exc)
            {
                throw RaiseDriverOperationFailed("Cannot Enter Activity Execution Mode", exc);
            }

            // Only the head bits of resources reach the session. Registering it under the list
            // lock makes it visible to IsExecutingActivities, Disconnect and the abort request.
            var session = new DirectExecutionSession(Driver, this, machineExecuteService, machineDataService, sessionName, ToRobotResources(resources))
            {
                ThrowRuntimeErrorOnExecuteActivity = throwErrorOnExecuteActivity
            };

            lock (_sessions)
                _sessions.Add(session);
            
            return session;
        }

        /// <summary>
        /// Execution always goes through the offline service's execution service;
        /// useOfflineServiceConfiguration picks only the data service. The cast throws
        /// InvalidCastException if the offline service is of another type.
        /// </summary>
        public IDirectExecutionSession CreateValidationSession(string sessionName, PalPlusResourceType resources, bool throwErrorOnExecuteActivity, bool useOfflineServiceConfiguration)
        {
            PalPlusOfflineDriverDirectService offline = (PalPlusOfflineDriverDirectService)Driver.Services.GetOfflineDirectExecutionService();
            // This clears the simulation delay on the shared offline service itself, and the old
            // value is not restored afterwards.
            offline.ActivityExecutionSimulationDelayTime = null;

            var machineExecution = offline.machineExecuteService;
            var machineData = useOfflineServiceConfiguration ? offline.machineDataService : machineDataService;
            // The check runs before any session exists, so a rejected data service leaves nothing
            // registered.
            if (!machineData.UsesConfigurationCache)
            {
                throw new DriverResourceException("The used Configuration does not support a caching configuration mirror for validation!");
            }

            var session = new DirectExecutionSession(Driver, this, machineExecution, machineData, sessionName, ToRobotResources(resources), true)
            {
                ThrowRuntimeErrorOnExecuteActivity = throwErrorOnExecuteActivity,
            };

            lock (_sessions)
            {
                // The flag is set while the list lock is still held, so any code that takes the
                // lock sees the session only once the flag is set.
                _sessions.Add(session);

                // The local client activity put a lot of randomness into the validation process.
                session.ExecuteWaitActivitiesLocallyOnClient = false;
            }

            return session;
        }


        /// <summary>
        /// The head bits (LeftHead 1, RightHead 2) of a resource type are the robot resources; the
        /// variants (syringe, linear head, XYZ) differ only in higher bits.
        /// </summary>
        static internal RobotResources ToRobotResources(PalPlusResourceType resources)
        {
            // Direct translation
            return (RobotResources)((int)resources & (int)(RobotResources.LeftHead | RobotResources.RightHead));
        }

        /// <summary>
        /// A plain cast with no masking, so the lock type values must match RobotResources bit for
        /// bit. HasLock and LockAgainWithCurrentResources depend on the reverse cast.
        /// </summary>
        static internal RobotResources ToRobotResources(PalPlusResourceLockType lockResources)
        {
            // Direct translation
            return (RobotResources)lockResources;
        }

        /// <summary>
        /// With a configuration cache, definition lookups need no connection. Otherwise the base
        /// check runs directly, so the offline skip in the CheckConnected override above does not
        /// apply.
        /// </summary>
        protected internal void CheckHasConfiguration()
        {
            if (machineDataService.UsesConfigurationCache)
                return;
            base.CheckConnected();
        }

        /// <summary>
        /// As an iterator, this method runs CheckHasConfiguration on the first MoveNext, not when
        /// it is called.
        /// </summary>
        public IEnumerable<IActivityDefinition> GetActivityDefinitions()
        {
            CheckHasConfiguration();
            foreach (var activityDefinition in DefinitionsManager.Activities.ClientDefinitions)
            {
                yield return activityDefinition;
            }
        }

        public IActivityDefinition GetActivityDefinition(string activityName)
        {
            CheckHasConfiguration();
            return DefinitionsManager.Activities.GetClientDefinition(activityName);
        }

        /// <summary>
        /// Looks up the name from the first DriverModelObjectAttribute (inherited ones included)
        /// and falls back to the class name. For example, a class marked with the attribute named
        /// "Y" resolves to "Y", not to its own name.
        /// </summary>
        public IActivityDefinition GetActivityDefinition<T>() where T : IActivity
        {
            var activityAttributes = typeof(T).GetCustomAttributes(typeof(DriverModelObjectAttribute), true);
            if (activityAttributes.Length > 0)
            {
                var activityAttribute = activityAttributes[0] as DriverModelObjectAttribute;
                if (activityAttribute != null)
                {
                    return GetActivityDefinition(activityAttribute.Name);
                }
            }
            return GetActivityDefinition(typeof(T).Name);
        }

        /// <summary>
        /// A DefinitionsManager that is already set is kept. Activities that are not the driver's
        /// Activity class skip that step but still get defaults. Only parameters that have a
        /// default and are not options enumerations are overwritten, and an unknown activity name
        /// leaves the activity unchanged.
        /// </summary>
        public void ApplyActivityDefinitionDefaults(IActivity activity)
        {
            var driverActivity = activity as Activity;
            if (driverActivity != null)
            {
                if (driverActivity.DefinitionsManager == null)
                    driverActivity.DefinitionsManager = DefinitionsManager;
            }
            var activityDefinition = GetActivityDefinition(activity.Name);
            if (activityDefinition != null)
            {
                foreach (var parameterDefinition in activityDefinition)
                {
                    if (parameterDefinition.HasDefault && !parameterDefinition.IsOptionsEnumeration)
                        activity[parameterDefinition.Name] = parameterDefinition.DefaultValue;
                }
            }
        }

        /// <summary>
        /// Uses the robot-only resources and throws runtime errors raised during activity
        /// execution.
        /// </summary>
        public IDirectExecutionSession CreateExecutionSession(string sessionName)
        {
            return CreateExecutionSession(sessionName, PalPlusResourceType.RobotOnly, true);
        }

        /// <summary>
        /// Only the local lock record is cleared; no UnlockResource call is made to the machine.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
        }

        internal void Disconnect()
        {
            lock (lockingSync)
                _currentLockedResources = RobotResources.None;
            lock (_sessions)
            {
                // Loops over a copy of the list. Monitor locks are reentrant, so a call back into
                // RemoveSession on this thread neither deadlocks nor breaks the loop.
                foreach (DirectExecutionSession session in _sessions.ToList())
                {
                    session.Dispose();
                }
                _sessions.Clear();
            }
        }

        /// <summary>
        /// Unlike Disconnect, this leaves the sessions registered and undisposed.
        /// </summary>
        internal void InvalidateSessions()
        {
            lock (_sessions)
            {
                foreach (DirectExecutionSession session in _sessions.ToList())
                {
                    session.Invalidate();
                }
            }

        }
            
        /// <summary>
        /// Rejected while the driver is Busy, in Maintenance or Stopped. Otherwise each session's
        /// abort failure is logged and skipped, so one failing session does not stop the rest.
        /// </summary>
        public void RequestActivityExecutionAbortForAllOpenSessions()
        {
            if (Driver.DriverStatus == PalPlusDriverState.Busy
                || Driver.DriverStatus == PalPlusDriverState.Maintenance
                || Driver.DriverStatus == PalPlusDriverState.Stop
                )
                throw new DriverOperationFailedException(
                    string.Format("The Driver is in an invalide state [{0}] !", Driver.DriverStatus));

            lock (_sessions)
            {
                foreach (DirectExecutionSession session in _sessions.ToList())
                {
                    try
                    {
                        session.RequestAbort();
                    }
                    catch (Exception e)
                    {
                        logger.TraceException("RequestActivityExecutionAbortForAllOpenSessions", e);
                    }
                }
            }
        }

        public bool Reset()
        {
            return Driver.Remote.ResetRobot();
        }

        /// <summary>
        /// A successful lock replaces the record with the requested resources rather than adding to
        /// it. An exception is logged and returns false without raising the event; a plain false
        /// result leaves the record unchanged but still raises it.
        /// </summary>
        public bool Lock(PalPlusResourceLockType lockType)
        {
            var success = false;
            lock (lockingSync)
            {
                var lockResource = ToRobotResources(lockType);
                try
                {
                    success = machineControlService.LockResource(Driver.ClientId, lockResource);
                }
                catch (Exception e)
                {
                    logger.DebugException("Lock " + lockType, e);
                    return false;
                }

                if (success)
                    _currentLockedResources = lockResource;
            }
            FireExecutingStateChanged();
            return success;
        }

        RobotResources _currentLockedResources;
        bool _automaticallyAcquireLockInDebugSession = false;

        /// <summary>
        /// Asks again for exactly the resources on record; with nothing locked, this sends None.
        /// </summary>
        internal bool LockAgainWithCurrentResources()
        {
            return Lock((PalPlusResourceLockType)_currentLockedResources);
        }

        /// <summary>
        /// This method allow auto Robot and Syringe Pump acquisition if a timeout occurs because a Activity Execution is started meanwhile
        /// This will work only if the Debugger is attached.
        /// </summary>
        /// <value><c>true</c> if [enable automatic acquire lock of timed out activity in debug session]; otherwise, <c>false</c>.
        /// The Function is disabled by default.
        /// In a live environment you shouldn't use this function.</value>
        /// <exception cref="DriverException">Available only if a debug session is active (i.e. Debugger.IsAttached).</exception>
        public bool EnableAutomaticAcquireLockOfTimedOutActivityInDebugSession
        {
            get
            {
                return _automaticallyAcquireLockInDebugSession;
            }
            // The flag is cleared first, so a failed attempt to enable it outside a debugger
            // leaves it off.
            set
            {
                _automaticallyAcquireLockInDebugSession = false; // Disable
                if (value)
                {
                    if (!System.Diagnostics.Debugger.IsAttached)
                        throw new DriverException("Automatic Acquire Lock on Timeout function can only be used in a Debug Session!");
                    _automaticallyAcquireLockInDebugSession = true;
                }
            }
        }

        /// <summary>
        /// With nothing locked, this returns true without calling the machine service or raising
        /// the event. Otherwise every recorded resource is released in one call.
        /// </summary>
        public bool Unlock()
        {
            var success = false;
            lock (lockingSync)
            {
                if (!IsLocked)
                    return true;

                try
                {
                    success = machineControlService.UnlockResource(Driver.ClientId, _currentLockedResources);
                }
                catch (Exception e)
                {
                    logger.Debug("Unlock Exception: {0}", e);
                    return false;
                }

                if (success)
                    _currentLockedResources = RobotResources.None;
            }
            FireExecutingStateChanged();
            return success;
        }

        /// <summary>
        /// Only asks the machine service; the local record is not changed.
        /// </summary>
        public bool CanLock(PalPlusResourceLockType lockType)
        {
            lock (lockingSync)
                return machineControlService.CanLockResource(Driver.ClientId, ToRobotResources(lockType));
        }

        /// <summary>
        /// Every requested bit must be on record. For example, with LeftHead|RightHead (3)
        /// recorded, asking for 1 gives 3&amp;1=1, which is true. With 1 recorded, asking for 3
        /// gives 1&amp;3=1, which is not 3, so it is false.
        /// </summary>
        internal bool HasLock(PalPlusResourceLockType lockType)
        {
            lock (lockingSync)
                return ((_currentLockedResources & (RobotResources)lockType) == (RobotResources)lockType);
        }

        /// <summary>
        /// Any nonzero head bit counts as locked.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                lock (lockingSync)
                    return _currentLockedResources > 0;
            }
        }

        /// <summary>
        /// The overloads without a timeout return the signals service's bool directly. The timeout
        /// overloads return true only for WaitForSignalResult.Completed.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(InputSignal signal)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, null);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(InputSignal signal, TimeSpan timeout)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, timeout) == WaitForSignalResult.Completed;
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(OutputSignal signal)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, null);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(OutputSignal signal, TimeSpan timeout)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, timeout) == WaitForSignalResult.Completed;
        }

        #endregion

    }
}
