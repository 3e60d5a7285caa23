/*
 * Simulates a machine's services without hardware, keeping client sessions, resource locks, head
 * positions, subscriptions, logbook entries and backups in memory while extending the offline
 * configuration data service. Sessions are Client objects in one list. Lock calls store resources
 * on the client and mirror them into a StateDescription that is raised through
 * OperationModeChanged. Activity execution is split: BeginExecuteActivities only wraps the
 * activity list in a Token, and EndExecuteActivities runs each activity lazily, simulates its
 * effects (tool changes, signals, barcodes), fills in result defaults and yields results one at a
 * time. The TestEmit methods build status packets that fan out to data-logging subscriptions and
 * an optional publisher, and a timer drifts temperatures while a Temperatures subscription exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ServiceModel;

using Telbezo.Palplus.Base.Session;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.PlugInSystem;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.PalPlusApi.Offline;

using NLog;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    partial class SimulatedMachineServices : OfflineMachineConfigurationDataService,
        IDataLogsToEventsMediator, IService,
        IMachineControlService, IMachineExecutionService, IIdleDriftService, IMachineOfflineService,
        IMachineStatusService, IMachineLocalService, ILogbookDataService,
        ISimulationService, IMachineMaintenanceService, IServiceLockService
    {
        /// <summary>
        /// The new modifier hides an inherited member of the same name, so code in this class logs
        /// under this class's full name.
        /// </summary>
        private static readonly new Logger logger = LogManager.GetLogger(typeof(SimulatedMachineServices).FullName);
        /// <summary>
        /// A fixed identity that ClientId returns. The constructor hands it to the data-log
        /// mediator, and the "Reset" activity passes it to ResetAll.
        /// </summary>
        private static readonly Guid clientId = new Guid("{143DF6DC-77A5-4c8f-91A3-B6B3CD510275}");
        /// <summary>
        /// Static, so every instance shares one counter. CreateActivitySession returns the current
        /// value and then increments it, so the first session gets 1 and the next gets 2.
        /// </summary>
        static uint actSessions = 1;

        #region ISimulationService
        /// <summary>
        /// The IAsyncResult that BeginExecuteActivities returns and EndExecuteActivities casts
        /// back. AsyncState holds the activity list, and ClientId and Resource travel with it so
        /// plug-in calls and teach moves can use them later.
        /// </summary>
        internal class Token : IAsyncResult
        {
            internal Guid ClientId { get; set; }
            internal RobotResources Resource { get; set; }
            internal AsyncCallback Callback { get; set; }

            public object AsyncState { get; set; }
            public WaitHandle AsyncWaitHandle { get; set; }
            public bool CompletedSynchronously { get; set; }
            public bool IsCompleted { get; set; }
        }

        /// <summary>
        /// An in-memory session record kept in the clients list. Equality and hash code use
        /// ClientId alone, so two records with the same id are equal whatever their role, location
        /// or description.
        /// </summary>
        internal class Client : IClient
        {
            private Guid _clientId;
            private ClientLocation _location;
            private string _role;
            private List<object> _resources;
            private List<string> _eventTypes;
            private string _description;
            
            private DateTime creationTime;
            /// <summary>
            /// While this stays DateTime.MinValue, TimedOutSince reports zero instead of the time
            /// since that date.
            /// </summary>
            private DateTime timedOutDate = DateTime.MinValue;

            /// <summary>
            /// New clients start with no registered resources, no event types and no locked
            /// resources. Their age is measured from the local clock at construction.
            /// </summary>
            internal Client(Guid clientId, ClientLocation location, string role, String description)
            {
                _clientId = clientId;
                _location = location;
                _role = role;
                _description = description;
                _resources = new List<object>(0);
                creationTime = DateTime.Now;
                LockedResources = RobotResources.None;
            }

            public Guid ClientId
            {
                get { return _clientId; }
            }

            public string Description
            {
                get { return _description; }
            }

            public ClientLocation Location
            {
                get { return _location; }
            }

            public string Role
            {
                get { return _role; }
            }

            /// <summary>
            /// Recomputed on every read from the local clock, so it grows between calls.
            /// </summary>
            public TimeSpan Age
            {
                get { return (DateTime.Now - creationTime); }
            }

            public TimeSpan TimedOutSince
            {
                // MinValue works as the "not timed out" marker here. Without this check the
                // subtraction would give the whole span since year one.
                get { return timedOutDate == DateTime.MinValue ? TimeSpan.FromSeconds(0) : (DateTime.Now - timedOutDate); }
            }

            public void Register(object value)
            {
                _resources.Add(value);
            }

            public void Unregister(object value)
            {
                // List.Remove drops only the first equal entry and does nothing if the value is
                // absent.
                _resources.Remove(value);
            }

            public IEnumerable<object> Resources
            {
                get { return _resources; }
            }

            public override bool Equals(object obj)
            {
                Client client = obj as Client;
                if (client == null)
                    return false;

                // Object.Equals on two Guids compares their values, so records built separately
                // for the same id are equal.
                return Object.Equals(this.ClientId, client.ClientId);
            }

            /// <summary>
            /// Merges event types into a list without duplicates, in first-seen order. For example,
            /// registering A,B and then B,C leaves A,B,C. A null argument throws
            /// ArgumentNullException.
            /// </summary>
            public void RegisterEventTypes(IEnumerable<string> eventTypes)
            {
                if (eventTypes == null)
                {
                    throw new ArgumentNullException(nameof(eventTypes));
                }

                if (_eventTypes == null)
                {
                    // The list is created only on the first call, with its capacity taken from
                    // that first batch's count.
                    _eventTypes = new List<string>(eventTypes.Count());
                }

                foreach (var eventType in eventTypes)
                {
                    if (!_eventTypes.Contains(eventType))
                    {
                        _eventTypes.Add(eventType);
                    }
                }
            }

            /// <summary>
            /// Yields nothing until RegisterEventTypes has run once. Being an iterator, it reads
            /// the list only when enumerated.
            /// </summary>
            public IEnumerable<string> SupportedEventTypes
            {
                get
                {
                    if (_eventTypes != null)
                    {
                        foreach (var eventType in _eventTypes)
                        {
                            yield return eventType;
                        }
                    }
                }
            }
            /// <summary>
            /// Set by LockResource and cleared for every client by UnlockResource. It starts as
            /// None.
            /// </summary>
            internal RobotResources LockedResources { get; set; }

            public override int GetHashCode()
            {
                return ClientId.GetHashCode();
            }

            public override string ToString()
            {
                // Placeholder 3 (Role) comes before placeholder 2 (Description), so the text reads
                // location, id, role and then description.
                return string.Format("{0} Client[{1} role={3}] {2} ", Location, ClientId, Description, Role);
            }
        }

        /// <summary>
        /// Sets the script simulation time to 20 seconds, replacing the field's 10-second initial
        /// value. It also gives the mediator this instance's fixed ClientId, with this instance as
        /// both of its other arguments.
        /// </summary>
        public SimulatedMachineServices()
        {
            this.EnableSimulatedNotificationUpdates = false;
            DataLogsMediator = new DataLogsProcessorToEventsMediator(ClientId, this, this);
            ScriptExecutionSimulationTime = TimeSpan.FromSeconds(20);
        }           

        //cleanup not automatically called by gc (even event gets disposed) , hence DataLogsProcessorToEventsMediator gets never unsubscribed
        //added destructor to fix this problem
        ~SimulatedMachineServices()
        {
            DataLogsMediator.Unsubscribe();
        }

        protected DataLogsProcessorToEventsMediator DataLogsMediator { get; }
        /// <summary>
        /// Subscribers attach straight to the mediator's event. Adding or removing here only
        /// forwards to it, and this class holds no delegate of its own.
        /// </summary>
        public event EventHandler<DataLogMachineObjectEventArgs> MachineObjectChangedDataLogReceive
        {
            add
            {
                DataLogsMediator.MachineObjectChangedDataLogReceive += value;
            }
            remove
            {
                DataLogsMediator.MachineObjectChangedDataLogReceive -= value;
            }
        }
        public event EventHandler<StatusEventArgs> StatusMessageChanged;

        public event EventHandler<NotificationEventArgs> NotificationReceived;

        /// <summary>
        /// The initializer is overwritten by the constructor, so a new instance reports 20 seconds.
        /// </summary>
        private TimeSpan _scriptExecutionSimulationTime = TimeSpan.FromSeconds(10);

        public TimeSpan ScriptExecutionSimulationTime
        {
            get
            {
                return _scriptExecutionSimulationTime;
            }
            set
            {
                // Accepted range is 0 ms through 60 minutes inclusive. For example, exactly 60
                // minutes passes, while 60 minutes and 1 ms throws.
                if (value.TotalMilliseconds < 0)
                {
                    throw new Exception("ScriptExecutionSimulationTime must be greater than or equal 0 milliseconds");
                }

                if( value.TotalMinutes > 60)
                {
                    throw new Exception("ScriptExecutionSimulationTime must be less than or equal 60 minutes");
                }

                _scriptExecutionSimulationTime = value;
            }
        }

        /// <summary>
        /// Null means activities finish without sleeping. A value sets each activity's base sleep
        /// in EndExecuteActivities, which some activity names then multiply.
        /// </summary>
        public TimeSpan? ActivityExecutionSimulationDelayTime { get; set; }
        
        #endregion

        #region IParameterSet
        /// <summary>
        /// When ready-signal simulation is on and the signal is a GC or LC Ready signal, the new
        /// state goes to ReadySignalState, which gates WaitForReadySignal. In every case a SignalOn
        /// packet is then emitted through TestEmitSignal.
        /// </summary>
        public override void SetSignal(Base.MachineObjectReference inputSignal, bool signalOn)
        {
            logger.Trace(string.Format("Set Signal {0} = {1} ", inputSignal, signalOn));
            if (EnableReadySignalSimulation)
            {
                // Ready Signal simulation !
                var readySignal = GetReadySignals().FirstOrDefault(s => s.ObjectId == inputSignal.ObjectId);
                if (readySignal != null)
                {
                    this.ReadySignalState = signalOn;
                }
            }
            TestEmitSignal(inputSignal.ObjectId, signalOn);

        }
        #endregion
        #region ISessionProvider implementation
        /// <summary>
        /// Sessions never expire here, so every keep-alive succeeds.
        /// </summary>
        public bool KeepAlive(Guid clientId)
        {
            return true;
        }

        public Base.AccessLevels CheckAccessLevels()
        {
            return Base.AccessLevels.All;
        }

        public Guid ClientId
        {
            get { return clientId; }
        }

        #endregion
        /// <summary>
        /// For internal use only!
        /// </summary>
        public void ExecutePlausibilityChecks()
        {
            //do nothing
        }

        #region ISimulationService

        /// <summary>
        /// Ignores both arguments. Ids come only from the shared static counter.
        /// </summary>
        public uint CreateActivitySession(Guid clientId, string sessionName)
        {
            return actSessions++;
        }

        /// <summary>
        /// Ends nothing, because no per-session state is kept. ExecutePluginActivity still calls it
        /// in its finally block.
        /// </summary>
        public void CloseActivitySession(uint scopeId)
        {
        }
        public void RegisterDhBothActivitySessions(uint sessionIdLeft, uint sessioIdRight)
        {
        }

        /// <summary>
        /// Activity events are not simulated, so emitting and reading them both throw
        /// NotSupportedException.
        /// </summary>
        public void EmitActivityEvent(uint scopeId, ActivityEventData activityEventData)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<ActivityEventData> GetActivityEvents(uint scopeId)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IMachineStatusService implementation
        public IEnumerable<Uri> GetSupportedStatusEndpoints(StatusSubscriptionData subscription)
        {
            return new Uri[0];
        }
        /// <summary>
        /// Raised synchronously on the caller's thread. With no handlers attached, the notification
        /// is dropped.
        /// </summary>
        public void Notify(Notification notificationEvent)
        {
            if (NotificationReceived != null)
            {
                NotificationReceived(this, new NotificationEventArgs(notificationEvent));
            }
        }

        #region IDataLoggerService

        /// <summary>
        /// Subscription ids are 1-based positions in _loggerSubscriptions. Removal nulls the slot
        /// rather than shrinking the list, so other ids keep their positions. For example, after
        /// adding three and removing id 2, the list is s1,null,s3 and id 3 still points at s3. Ids
        /// below 1 or above the count change nothing.
        /// </summary>
        public void RemoveDataLoggingSubscription(int subscriptionId)
        {
            if (subscriptionId < 1) return;
            lock (_loggerSubscriptions)
            {
                if (_loggerSubscriptions.Count >= subscriptionId)
                {
                    _loggerSubscriptions[subscriptionId - 1] = null;
                }

                // The temperature timer is disposed once no Temperatures subscription remains. A
                // later Temperatures subscription creates a new timer.
                if (this._actualTemperaturesTimer != null)
                {
                    bool temperaturesSubscribtion = false;
                    foreach (var subscribtion in _loggerSubscriptions)
                    {
                        if (subscribtion != null && subscribtion.Topic == SubscriptionTopics.Temperatures)
                        {
                            temperaturesSubscribtion = true;
                            break;
                        }
                    }

                    if (!temperaturesSubscribtion)
                    {
                        _actualTemperaturesTimer.Dispose();
                        _actualTemperaturesTimer = null;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region IPalPlusStateProvider implementation
        /// <summary>
        /// The session id is ignored, and every handler receives every message.
        /// </summary>
        public void EmitStatusMessage(uint activitySessionId, StatusMessage statusMessage)
        {
            if (StatusMessageChanged != null)
            {
                StatusMessageChanged(this, new StatusEventArgs(statusMessage));
            }
        }

        public event EventHandler<StateDescriptionEventArgs> OperationModeChanged;

        #endregion

        #region ISystemMessageService

        public event EventHandler SystemAlarmsChanged;

        /// <summary>
        /// Raised on every EmitSystemMessage call, including calls that add nothing new.
        /// </summary>
        protected void FireSystemAlarmsChanged()
        {
            if (this.SystemAlarmsChanged != null)
            {
                this.SystemAlarmsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Filled by EmitSystemMessage with no duplicate Ids. ResolveAlarm only logs and does not
        /// remove anything, so messages stay in this list.
        /// </summary>
        readonly List<ISystemMessage> systemMessages = new List<ISystemMessage>();
        public IEnumerable<ISystemMessage> GetSystemMessages()
        {
            return systemMessages;
        }

        public void ResolveAlarm(ISystemMessage message, MessageAction alarmAction)
        {
            logger.Info("ResolveAlarm " + message + " Action:" + alarmAction);
        }

        #endregion

        #region IResourceProvider implementation
        /// <summary>
        /// GetClientSession throws PalAccessDeniedException for an unknown id, so such calls throw
        /// rather than return false. If the machine-wide lock is None, the client takes the
        /// requested resource. If it is already held and this client holds something, the call
        /// returns true unchanged. Otherwise the state description is rebuilt from this client's
        /// locks and OperationModeChanged is raised. For example, with nothing locked, client A
        /// locking LeftHead leaves the state at LeftHead.
        /// </summary>
        public bool LockResource(Guid clientId, RobotResources resource)
        {
            Client client = (Client)GetClientSession(clientId);
            if (client == null)
                return false;

            if (LockedResources == RobotResources.None)
            {
                client.LockedResources = resource;
            }
            else if (client.LockedResources != RobotResources.None)
            {
                return true;
            }

            _stateDescription = new StateDescription(MachineOperationState.Operational, AccessMode.Shared, client.LockedResources, MachineStatePendingAction.None);
            if (OperationModeChanged != null)
            {
                OperationModeChanged(this, new StateDescriptionEventArgs(_stateDescription));
            }
            return true;
        }

        /// <summary>
        /// Releases every client's locks, not just the caller's, and ignores the resource argument.
        /// The rebuilt state therefore always carries None.
        /// </summary>
        public bool UnlockResource(Guid clientId, RobotResources resource)
        {
            Client client = (Client)GetClientSession(clientId);
            if(client == null)
                return false;

            client.LockedResources = RobotResources.None;

            foreach(var session in this.GetClients()) {
                ((Client)session).LockedResources = RobotResources.None;
            }
            _stateDescription = new StateDescription(MachineOperationState.Operational, AccessMode.Shared, client.LockedResources, MachineStatePendingAction.None);
            if (OperationModeChanged != null)
            {
                OperationModeChanged(this, new StateDescriptionEventArgs(_stateDescription));
            }
            return true;
        }

        /// <summary>
        /// Returns true for any open session whatever resources are asked for. The exception for an
        /// unknown id is swallowed, so such ids give false.
        /// </summary>
        public bool CanLockResource(Guid clientId, RobotResources resources)
        {
            Client client = null;
            try
            {
                client = (Client)GetClientSession(clientId);
            }
            catch (Exception) { }

            if (client == null)
                return false;

            return true;
        }

        /// <summary>
        /// For a known client the try block returns its locks directly. For an unknown id the
        /// exception is swallowed, client stays null and None is returned.
        /// </summary>
        public RobotResources GetLockResource(Guid clientId)
        {
            Client client = null;
            try
            {
                client = (Client)GetClientSession(clientId);
                return client.LockedResources;
            }
            catch (Exception) { }

            if (client == null)
                return RobotResources.None;

            return client.LockedResources;
        }

        /// <summary>
        /// The machine-wide view is the resources in the last state description set by LockResource
        /// or UnlockResource, not a union over all clients.
        /// </summary>
        RobotResources LockedResources
        {
            get { return _stateDescription.LockedResources; }
        }

        #endregion

        /// <summary>
        /// Starts operational and shared, with nothing locked. Only LockResource and UnlockResource
        /// replace it in this class.
        /// </summary>
        private StateDescription _stateDescription = new StateDescription(MachineOperationState.Operational, AccessMode.Shared, RobotResources.None, MachineStatePendingAction.None);
        public StateDescription GetStateDescription()
        {
            return _stateDescription;
        }

        /// <summary>
        /// The mode and access switches below only log. GetStateDescription keeps reporting
        /// operational and shared access.
        /// </summary>
        public void EnterOperationSetupMode(Guid clientId)
        {
            logger.Debug("EnterOperationSetupMode " + clientId);
        }

        public void EnterActivityExecutionMode(Guid clientId)
        {
            logger.Debug("EnterActivityExecutionMode " + clientId);
        }
        public void EnterBackupRestoreMode(Guid clientId)
        {
            logger.Debug("EnterBackupRestoreMode " + clientId);
        }

        public void SetExclusiveAccess(Guid clientId)
        {
            logger.Debug("SetExclusiveAccess " + clientId);
        }

        public void SetSharedAccess(Guid clientId)
        {
            logger.Debug("SetSharedAccess " + clientId);
        }
        #region IMachineOfflineService implementation

        /// <summary>
        /// Teaching is modelled as tool docking: disabling docks the tool into its park slot and
        /// enabling undocks it.
        /// </summary>
        public void DisableTeaching(Guid clientId, MachineObjectReference reference)
        {
            DockToolInParkSlot(reference);
        }

        public void EnableTeaching(Guid clientId, TeachingMode mode, MachineObjectReference reference)
        {
            UndockToolFromParkSlot(reference);
        }

        public void EndCreateUserBackup(IAsyncResult asyncResult)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only the chosen axis changes and the others keep the current head position. For example,
        /// a head at (1,2,3) moved on Z to 5 ends at (1,2,5). An axis other than X, Y or Z leaves
        /// all three values as they were. robotPart and waitForTermination are not used.
        /// </summary>
        public void MoveToPosition(Guid clientId, MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart, Quantity position, bool waitForTermination)
        {
            var current = GetHeadPosition(reference);
            SetHeadPosition(reference, new Vector(robotAxis == RobotAxis.X ? position : current.QuantityX, robotAxis == RobotAxis.Y ? position : current.QuantityY, robotAxis == RobotAxis.Z ? position : current.QuantityZ));
        }

        public void MoveToPositionSynchronized(Guid clientId, MachineObjectReference reference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, Quantity position)
        {
        }
        /// <summary>
        /// Tool and head positions are the same single point in this simulation, so both moves
        /// store to the same entry.
        /// </summary>
        public void MoveToolToPosition(Guid clientId, MachineObjectReference reference, Vector position)
        {
            SetHeadPosition(reference, position);
        }

        public void MoveHeadToPosition(Guid clientId, MachineObjectReference reference, Vector position)
        {
            SetHeadPosition(reference, position);
        }

        /// <summary>
        /// The simulated position of each robot arm's head, by the arm's object id; an arm
        /// not moved yet stands at its HomePosition.
        /// </summary>
        private readonly Dictionary<Guid, Vector> headPositions = new Dictionary<Guid, Vector>();

        /// <summary>
        /// Moving a head undocks its tool first, as the other moves do. The dictionary lock guards
        /// the write against concurrent readers in GetHeadPosition.
        /// </summary>
        private void SetHeadPosition(MachineObjectReference reference, Vector position)
        {
            UndockToolFromParkSlot(reference);
            lock (headPositions)
            {
                headPositions[reference.ObjectId] = position;
            }
        }

        public void EndMoveMachineObject(IAsyncResult asyncResult)
        {
            throw new NotSupportedException();
        }

        
        /// <summary>
        /// Any axis that is neither X nor Y reads the Z component.
        /// </summary>
        public Quantity GetPosition(MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart)
        {
            var position = GetHeadPosition(reference);
            return robotAxis == RobotAxis.X ? position.QuantityX : robotAxis == RobotAxis.Y ? position.QuantityY : position.QuantityZ;
        }

        /// <summary>
        /// Tool, tool tip and head all report the same stored point.
        /// </summary>
        public Vector GetToolPosition(MachineObjectReference reference)
        {
            return GetHeadPosition(reference);
        }
        public Vector GetToolTipPosition(MachineObjectReference reference)
        {
            return GetHeadPosition(reference);
        }

        public Vector GetHeadPosition(MachineObjectReference reference)
        {
            // The cast to object forces a reference null check, so any == operator defined on
            // MachineObjectReference is not involved.
            if ((object)reference == null)
                throw new ArgumentNullException(nameof(reference));

            if (reference.IsDescriptionReference)
                throw new ArgumentException("specified reference is not a reference to a MachineObject but to a MachineObjectDescription");

            // A stored position wins. Only arms that have never been moved fall through to the
            // configured home position below.
            lock (headPositions)
            {
                Vector position;
                if (headPositions.TryGetValue(reference.ObjectId, out position))
                {
                    return position;
                }
            }

            var arm = HasMachineObject(reference) ? GetMachineObject(reference) : null;
            // HomePosition counts only when it is set and holds a Vector. Any other value type
            // becomes null through the as cast.
            var home = arm != null && arm.IsSet("HomePosition") ? arm.GetValue("HomePosition") as Vector? : null;
            // An arm with no stored position and no usable home stands at the origin in metres.
            return home ?? new Vector(0, 0, 0, "m");
        }
        #endregion

        #region IMachineExecutionService implementation
        /// <summary>
        /// Pause and resume change nothing, because execution finishes inside EndExecuteActivities
        /// without a pause point.
        /// </summary>
        public void PauseActivityExecution(Guid clientId)
        {
        }

        public void ResumeActivityExecution(Guid clientId)
        {
        }

        /// <summary>
        /// Only raises the abort flag. BeginActivitySession and BeginExecuteActivities clear it
        /// again, and so does the end of EndExecuteActivities.
        /// </summary>
        public void AbortActivity(Guid clientId)
        {
            this.RequestActivityAbort = true;
            logger.Info("AbortActivity CliedId={0}", clientId);
        }
        public void AbortActivitySession(Guid clientId, uint sessionId)
        {
            logger.Info("AbortActivitySession CliedId={0} sessionId={1}", clientId, sessionId);
        }


        /// <summary>
        /// Clears any earlier abort request before handing out a new ActivitySession. This instance
        /// is passed for all three service arguments.
        /// </summary>
        public IActivitySession BeginActivitySession(Guid clientId, RobotResources resource, String scopeName)
        {
            this.RequestActivityAbort = false;
            return new ActivitySession(this, this, this, clientId, resource, scopeName);
        }

        public void ExecuteActivity(Guid clientId, IActivityData activityData)
        {
        }

        public IEnumerable<IActivityData> GetRunningActivities(RobotResources resource)
        {
            return new IActivityData[0];
        }
        /// <summary>
        /// Does no work. It logs the activity names, which enumerates the list once, and packs the
        /// list into a Token. The callback runs synchronously before this method returns, so it can
        /// call EndExecuteActivities at once.
        /// </summary>
        public IAsyncResult BeginExecuteActivities(Guid clientId, RobotResources resource, IEnumerable<IActivityData> activities, uint sampleScopeId, AsyncCallback callback)
        {
            this.RequestActivityAbort = false;
            logger.Info("Begin Executing Activities:" + string.Join(",", activities.Select(a => { return a.ActivityName; }).ToArray()));
            // The wait handle starts signalled, so waiting on it returns immediately even though
            // IsCompleted stays false until EndExecuteActivities has yielded every result.
            Token result = new Token() { ClientId = clientId, Resource = resource, AsyncState = activities, AsyncWaitHandle = new ManualResetEvent(true), CompletedSynchronously = false, IsCompleted = false, Callback = callback  };
            if (callback != null)
            {
                callback(result);
            }

            return result;
        }

        /// <summary>
        /// An activity whose description namespace starts with this text is routed to the plug-in
        /// system. The text after the colon names the service.
        /// </summary>
        internal static string PLUGINACTIVITY = "Telbezo.Palplus.PlugInSystem.Activities:";
        
        /// <summary>
        /// Builds a positional argument array in parameter-description order. Absent parameters
        /// become null, and the target parameter is taken out to supply the object id rather than
        /// an argument. For example, descriptions Target, Volume, Speed with Speed absent give the
        /// target's id and the arguments [Volume, null].
        /// </summary>
        void ExecutePluginActivity(Guid clientId, string serviceName, ActivityDescriptionData plugInActivityDesc, IActivityData activityData, ActivityResultData resultData)
        {
             
            List<object> parameters = new List<object>();
            Guid targetObjectId = Guid.Empty;

            foreach (var pDesc in plugInActivityDesc.ParameterDescriptions)
            {
                var param = activityData.GetParameter(pDesc.Name);
                if (param == null) 
                {
                    parameters.Add(null);
                    continue;
                }

                if(param.Name == PlugInSystemParameters.ACTIVITY_TARGET_PARAMETER)
                {
                    targetObjectId = (param.Value as MachineObjectReference).ObjectId;
                }
                else
                {
                    parameters.Add(param.IsQuantity ? param.QuantityValue : param.Value);
                }
            }
            // This check sits outside the try block, so a missing target surfaces as
            // ArgumentException and not as a wrapped runtime error.
            if (targetObjectId == Guid.Empty)
            {
                throw new ArgumentException("The [" + PlugInSystemParameters.ACTIVITY_TARGET_PARAMETER + "] Parameter is missing");
            }

            IActivitySession pluginOperationScope = null;

            try
            {
                // Plug-in sub-activities always run in a session on the LeftHead resource,
                // whatever resource the outer activity used.
                pluginOperationScope = this.BeginActivitySession(clientId, RobotResources.LeftHead, "PlugInSystem Sub Activity :" + plugInActivityDesc.ActivityName);
                logger.Info("BeginCallPluginServiceFunction "+ activityData.Name);
                // Begin is followed at once by End, so the plug-in call completes synchronously on
                // this thread.
                IAsyncResult asyncResult = PlugInSystem.BeginCallPluginServiceFunction(pluginOperationScope, serviceName, activityData.Name, targetObjectId, parameters.ToArray());
                object scriptResult = PlugInSystem.EndCallPluginServiceFunction(asyncResult);
                logger.Info("EndCallPluginServiceFunction " + scriptResult);
                // ReturnValue is written only when the description declares an output. Otherwise
                // the plug-in's result is dropped.
                if (activityData.ActivityDescription.HasOutput)
                {
                    resultData.SetValue("ReturnValue", scriptResult);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure of the session, call or result write reaches the caller as
                // PalActivityRuntimeError with SubActivityFailed, and the original exception
                // becomes its inner exception.
                throw new Telbezo.Palplus.Base.Exceptions.PalActivityRuntimeError(ex.Message, PalError.SubActivityFailed, ex, null);
            }
            finally
            {
                // The session opened above is closed on both success and failure, provided it was
                // created.
                if (pluginOperationScope != null)
                {
                    this.CloseActivitySession(pluginOperationScope.ScopeId);
                }
            }
        }
        
        /// <summary>
        /// Because this is an iterator, nothing runs at the call, not even the null check. Each
        /// activity executes only when the caller advances to its result, and the token's
        /// completion flags are set only after the last one. The finally block clears the abort
        /// flag even if the caller stops early and disposes the enumerator.
        /// </summary>
        public IEnumerable<IActivityResultData> EndExecuteActivities(IAsyncResult result, bool throwOnError)
        {
            if (result == null)
                throw new ArgumentNullException(nameof(result));

            // The result must be the Token from BeginExecuteActivities. Any other IAsyncResult
            // fails this cast.
            var token = (Token)result;
            var activities = (IEnumerable<IActivityData>)result.AsyncState;

            logger.Info("End Executing Activities:" + string.Join(",", activities.Select(a => { return a.ActivityName; }).ToArray()));
            
            try
            {
                foreach (var activity in activities)
                {
                    int runtime = 0;
                    
                    if( this.ActivityExecutionSimulationDelayTime != null)
                    {
                        // The base sleep for this activity in milliseconds. For example, a 1.5 s
                        // delay gives 1500.
                        runtime = (int)this.ActivityExecutionSimulationDelayTime.Value.TotalMilliseconds;
                    }
                    
                    logger.Debug("Executing: {0}", activity);
                    // Tools are undocked before every activity, and a logbook entry records each
                    // one as executed.
                    UndockToolsFromParkSlots();
                    WriteLogbookEntry(activity.ActivityName + " executed", SystemMessageSeverity.Info);
                    ActivityResultData resultData = new ActivityResultData(activity.ActivityDescription, null);

                    ActivityDescriptionData plugInActvityDescription = (ActivityDescriptionData)activity.ActivityDescription;

                    // Plug-in routing needs both a plug-in system and the prefixed namespace.
                    // Plug-in activities then sleep 0 ms, because their runtime is reset.
                    if (this.PlugInSystem != null && plugInActvityDescription.Namespace.StartsWith(PLUGINACTIVITY))
                    {
                        runtime = 0;
                        // The service name is the text after the first colon. For example,
                        // "Telbezo.Palplus.PlugInSystem.Activities:Pump" gives "Pump".
                        string serviceName = plugInActvityDescription.Namespace.Split(':')[1];
                        ExecutePluginActivity(token.ClientId, serviceName, plugInActvityDescription, activity, resultData);
                        
                    }
                    else
                    {
                        // Names not listed below get only the shared steps: default outputs,
                        // copied parameters, the sleep and the ActivityExecuted event.
                        switch (activity.ActivityName)
                        {
                            case "HomeModule":
                                this.HomeModule(activity);
                                break;
                            case "MountManuallyTool":
                            case "UnmountManuallyTool":
                                this.MountOrUnmountToolManually(activity);
                                break;
                            case "Reset":
                                // Reset uses this instance's fixed ClientId, not the caller's, and
                                // then resets the plug-in system when one is set.
                                this.ResetAll(this.ClientId);
                                if( this.PlugInSystem != null )
                                {
                                    this.PlugInSystem.ResetSystem();
                                }
                                break;
                            case "ChangeToolUtility":
                            case "ChangeTool":
                                {
                                    // Without a Tool parameter the tool change is skipped and the
                                    // activity still succeeds.
                                    MachineObjectReference toolRef = null;
                                    if (activity.TryGetValue<MachineObjectReference>("Tool", out toolRef))
                                    {
                                        TestChangeTool(toolRef);
                                    }
                                    break;
                                }
                            case "CheckTeachPosition":
                                // Uses the resource stored in the token by BeginExecuteActivities.
                                MoveToTeachPosition(token.Resource, activity.GetParameter<MachineObjectReference>("Target").Value, activity.GetValue<int>("TeachPosition"));
                                break;
                            case "ResetAfterSample":
                            case "TransportVialHome":
                            case "HomeAxisUtility":
                            case "MoveToObject":
                                // These moves take twice the base delay. For example, 1000 ms
                                // becomes 2000 ms.
                                runtime *= 2;
                                break;
                            case "MoveToHomeUtility":
                            case "MoveToEjectPositionUtility":
                                runtime = runtime * 2;
                                break;
                            case "GetObjectPosition":
                                {
                                    // The fallback result is 50 cm on Z, returned when looking up
                                    // the target or its teach points throws.
                                    Vector point = new Vector(0.0, 0.0, 50, "cm");
                                    try
                                    {
                                        var target = activity.GetParameter<MachineObjectReference>("Target");
                                        var targetObject = this.GetMachineObject(target.Value);
                                        // FirstOrDefault yields null when the object has no
                                        // left head teach points, and that null is returned
                                        // as the result.
                                        point = targetObject.GetTeachPoints(RobotResources.LeftHead).FirstOrDefault();
                                    }
                                    catch (Exception) { /* noop */ }

                                    // Whatever point the lookup produced, including null, becomes
                                    // ReturnValue.
                                    resultData.SetValue<Vector>("ReturnValue", point);
                                    break;
                                }
                            case "ReadBarcode":
                                // The barcode is built from the current millisecond, zero-padded
                                // to five digits. For example, millisecond 42 gives
                                // "TELBEZO_00042", so repeated reads can return the same code.
                                resultData.SetValue<string>("ReturnValue", String.Format("{0}_{1:00000}", "TELBEZO", DateTime.Now.Millisecond));
                                // Barcode reads take three times the base delay.
                                runtime *= 3;
                                break;
                            case "SetSignal":
                                {
                                    // Mode 1 switches the signal on. Any other mode, or a missing
                                    // Mode parameter, switches it off. Without a Signal parameter
                                    // nothing happens.
                                    var signalParam = activity.GetParameter<MachineObjectReference>("Signal");
                                    var modeParam = activity.GetParameter<int>("Mode");
                                    if (signalParam != null)
                                    {
                                        Thread.Sleep(200);    // Wait for signals to set!
                                        var value = false;
                                        if (modeParam != null)
                                        {
                                            value = (modeParam.Value == 1) ? true : false;
                                        }
                                        this.SetSignal(signalParam.Value, value);
                                    }
                                }
                                break;
                            case "FastInjectSampleGC":
                            case "InjectSampleLC":
                            case "InjectSampleGC":
                                {
                                    try
                                    {

                                        // An explicit InjectedSignal parameter is used as given.
                                        // Otherwise the module is looked up by the role of the
                                        // first client that has one.
                                        var injected = activity.GetParameter<MachineObjectReference>("InjectedSignal");

                                        if (injected == null)
                                        {
                                            // Try to determine module 
                                            var client = this.clients.FirstOrDefault(c => !String.IsNullOrEmpty(c.Role));
                                            // With no client holding a role, client is null here.
                                            // The exception lands in the catch below and no signal
                                            // is set.
                                            var gclc = this.GetMachineObjectByName(client.Role).FirstOrDefault();

                                            if (gclc != null)
                                            {
                                                if (gclc.DescriptionName == "GCDescription")
                                                {
                                                    injected = gclc.GetParameter<MachineObjectReference>("Injected");
                                                }
                                                else if (gclc.DescriptionName == "LCDescription")
                                                {
                                                    // For an LC module the first set Injected1 to
                                                    // Injected4 parameter is used, in that order.
                                                    injected = gclc.GetParameter<MachineObjectReference>("Injected1")
                                                        ?? gclc.GetParameter<MachineObjectReference>("Injected2")
                                                        ?? gclc.GetParameter<MachineObjectReference>("Injected3")
                                                        ?? gclc.GetParameter<MachineObjectReference>("Injected4");
                                                }
                                            }

                                        }
                                        if (injected != null)
                                        {
                                            // After a 500 ms pause the signal is switched on,
                                            // which also emits its SignalOn packet.
                                            Thread.Sleep(500);
                                            this.SetSignal(injected.Value, true);
                                        }
                                    }
                                    catch (Exception) { /* noop */ }
                                    break;
                                }
                        }
                    }

                    // finalResult is the same object as resultData, so the defaults and copies
                    // below also appear in the yielded result.
                    var finalResult = resultData;
                    // Fill in missing output parameters DEFAULTS!
                    foreach (var outDesc in activity.ActivityDescription.OutputParameterDescriptions)
                    {
                        // Only outputs nothing has written receive their description's default, so
                        // a ReturnValue set above is kept.
                        if (finalResult.GetParameter(outDesc.Name, false) == null)
                        {
                            finalResult.SetValue(outDesc.Name, outDesc.DefaultValue);
                        }
                    }
                    //copy  out parameters from activity to result
                    foreach (var outputParameterDesc in activity.ActivityDescription.ParameterDescriptions)
                    {
                        IParameter parameter = null;
                        try
                        {
                            parameter = activity.GetParameter( outputParameterDesc.Name );
                            if( parameter != null )
                            {
                                //this will the cast work since we are doing the implementation so we know how and what we will get
                                ((IParameterContainer)finalResult).SetParameter(parameter);
                            }
                        }
                        catch( Exception )
                        {
                        }
                    }
                    
                    // The sleep happens only when a delay is configured. Its length is the base
                    // delay times this activity's multiplier, or 0 for plug-in activities.
                    if (this.ActivityExecutionSimulationDelayTime != null)
                    {
                        Thread.Sleep(runtime);
                    }
                     // Fire Test event for simulated execution
                    if (this.ActivityExecuted != null)
                    {
                        // Handlers see the activity and its result before the caller receives that
                        // result from the iterator.
                        this.ActivityExecuted(this, new ActivityExecutedEventArgs(activity, resultData));
                    }

                    // As on the machine, the status updates the activity caused (e.g. the tool it
                    // took off) reach the subscribers before its result.
                    WaitForStatusUpdates();
                    yield return resultData;
                }

                // Reached only when the caller enumerates every result. A partial enumeration
                // leaves the token marked incomplete.
                token.CompletedSynchronously = true;
                token.IsCompleted = true;
            }
            finally
            {
                this.RequestActivityAbort = false;
            }
        }


        #endregion

        /// <summary>
        /// For internal use only!
        /// </summary>
        public void EnableCollisionAvoidance()
        {
        }
        
        /// <summary>
        /// For internal use only!
        /// </summary>
        public void DisableCollisionAvoidance()
        {
        }
        /// <summary>
        /// For internal use only!
        /// </summary>
        public void EnableToolEepromAccess(MachineObjectReference robotArm)
        {
            // Tool EEPROM access cannot be switched on or off here, and IsToolEepromAccessEnabled
            // always reports false.
            throw new NotSupportedException("do not use with the offline service");
        }
        public void DisableToolEepromAccess(MachineObjectReference robotArm)
        {
            throw new NotSupportedException("do not use with the offline service");
        }

        public Boolean IsTerminalOperation { get; set; }

        public Boolean IsToolEepromAccessEnabled(MachineObjectReference robotArm)
        {
            return false;
        }


        #region IMachineLocalService implementation
        public event EventHandler<ClientSessionEventArgs> ClientStateChanged;
        #endregion
        #region IMachineLocalService implementation
        /// <summary>
        /// For internal use only!
        /// </summary>
        public void AbortActivities()
        {
        }
        #endregion

        #region ISessionProvider implementation
        /// <summary>
        /// Checks only that the id is not already open. The role is ignored here, even though
        /// OpenClientSession rejects a role that is already taken.
        /// </summary>
        public bool CanOpenClientSession(Guid clientId, String role)
        {
            return !clients.Any(c => { return c.ClientId == clientId; });
        }

        public bool CanOpenClientSession(Guid clientId, String role, out String information)
        {
            // information is always "Ok", whatever the result.
            information = "Ok";
            return !clients.Any(c => { return c.ClientId == clientId; });
        }

        /// <summary>
        /// An already open id is reused unchanged. A new id with a non-empty role that another
        /// client holds throws PalAccessDeniedException. A null or empty role never conflicts, so
        /// any number of role-less clients can be open.
        /// </summary>
        public void OpenClientSession(Guid clientId, ClientLocation clientLocation, String role, String description)
        {
            var client = clients.FirstOrDefault(c => { return c.ClientId == clientId; });
            if (client == null)
            {
                if (!String.IsNullOrEmpty(role) && clients.Any(c => { return c.Role == role; }))
                {
                    throw new PalAccessDeniedException("The Role [" + role + "] is already taken!");
                }
                else
                {
                    client = new Client(clientId, clientLocation, role, description);
                    clients.Add(client);
                }
            }

            // Reopening an existing id adds nothing but still raises Active for the existing
            // client.
            if (ClientStateChanged != null)
            {
                ClientStateChanged(this, new ClientSessionEventArgs(client, ClientSessionState.Active));
            }
        }

        /// <summary>
        /// The session list is read and changed without a lock.
        /// </summary>
        private readonly List<IClient> clients = new List<IClient>();
        public IEnumerable<IClient> GetClients()
        {
            return clients;
        }

        /// <summary>
        /// Unknown ids throw PalAccessDeniedException, so callers never receive null from here.
        /// </summary>
        public IClient GetClientSession(Guid clientId)
        {
            var client = clients.FirstOrDefault(c => { return c.ClientId == clientId; });
            if (client == null)
            {
                throw new PalAccessDeniedException("The specified client session is invalid or no longer valid.");
            }
            return client;
        }

        /// <summary>
        /// An unknown id throws inside GetClientSession before any event is raised.
        /// </summary>
        public void CloseClientSession(Guid clientId)
        {
            var client = GetClientSession(clientId);
            if (client != null)
            {
                // Closed is raised before the client leaves the list, so handlers still see it in
                // GetClients.
                if (ClientStateChanged != null)
                {
                    ClientStateChanged(this, new ClientSessionEventArgs(client, ClientSessionState.Closed));
                }
                clients.Remove(client);
            }
        }

        #endregion

        #region ICryptographyService implementation
        public void InitializeRobot()
        {
        }

        /// <summary>
        /// Decryption is not simulated: every input yields an empty array.
        /// </summary>
        public Byte[] DecryptData(EncryptedData encryptedData)
        {
            return new Byte[0];
        }
        #endregion


        /// <summary>
        /// Each plug-in object is reset through the plug-in type stored on it. A failure is logged
        /// and the loop moves on to the next object. clientId is not used.
        /// </summary>
        public void ResetAll(Guid clientId)
        {
            if (this.PlugInSystem != null )
            {
                foreach (var mobj in GetMachineObjects(MachineObjectReference.FromCapability("IPlugInObject")))
                {
                    string plugInType = String.Empty;
                    try
                    {
                        plugInType = (string)mobj.GetValue("PlugInType");
                        PlugInSystem.CallPluginReset(plugInType, mobj.ObjectId);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Cannot Reset Plugin " + plugInType + "!" + ex.Message);
                    }
                }
            }
        }
        #region ILogbookService implementation
        public event EventHandler<LogbookEntryCreatedEventArgs> NewEntryAdded;

        /// <summary>
        /// Removes every entry with the given id under the list lock, and reports whether at least
        /// one was removed.
        /// </summary>
        public bool TryDeleteEntry(Guid entryId)
        {
            lock (logbookEntries)
            {
                return logbookEntries.RemoveAll(entry => entry.Id == entryId) > 0;
            }
        }

        public IEnumerable<ILogbookEntry> GetAllEntries()
        {
            return LogbookEntries(entry => true);
        }

        public IEnumerable<DateTime> GetActivityDates()
        {
            // Distinct calendar days with at least one entry, with the time of day dropped.
            return GetAllEntries().Select(entry => entry.TimeStamp.Date).Distinct().ToList();
        }

        public IEnumerable<ILogbookEntry> GetAllEntriesOfType(SystemMessageSeverity type)
        {
            // Severity is matched through its integer value, since entries store MessageType as an
            // int.
            return LogbookEntries(entry => entry.MessageType == (int)type);
        }

        /// <summary>
        /// Takes the last count entries of the full sequence in reverse. For example, count 2 over
        /// a,b,c gives c,b. The Oldest variants take from the front instead.
        /// </summary>
        public IEnumerable<ILogbookEntry> GetNewestEntries(int count)
        {
            return GetAllEntries().Reverse().Take(count).ToList();
        }

        public IEnumerable<ILogbookEntry> GetNewestEntriesOfType(int count, SystemMessageSeverity type)
        {
            return GetAllEntriesOfType(type).Reverse().Take(count).ToList();
        }

        public IEnumerable<ILogbookEntry> GetOldestEntries(int count)
        {
            return GetAllEntries().Take(count).ToList();
        }

        public IEnumerable<ILogbookEntry> GetOldestEntriesOfType(int count, SystemMessageSeverity type)
        {
            return GetAllEntriesOfType(type).Take(count).ToList();
        }

        public IEnumerable<ILogbookEntry> GetEntriesFromDay(DateTime day)
        {
            // Both sides are reduced to the date, so any time within the given day matches.
            return LogbookEntries(entry => entry.TimeStamp.Date == day.Date);
        }
        #endregion



        public void StopAllCurrentlyRunningIdleDrifts()
        {
        }

        public event EventHandler<ActivityExecutedEventArgs> ActivityExecuted;

        public IDataLoggerPublisher PublisherService { get; set; }

        /// <summary>
        /// Optional. While it is null, plug-in activities run through the name switch, and Reset
        /// and ResetAll skip the plug-in steps.
        /// </summary>
        public Telbezo.Palplus.Base.PlugInSystem.IPlugInSystemAccess PlugInSystem { get; set; }

        public Boolean RequestActivityAbort { get; set; }

  
        public void TestFireMachineObjectChanged(IMachineObjectData obj, MachineObjectReference parentOfModifiedMachineObject, MachineObjectChangedType changeType)
        {
            FireMachineObjectChanged(new MachineObjectEventArgs(obj, parentOfModifiedMachineObject, changeType));
        }

        /// <summary>
        /// Returns the first slot with no children, scanning stations in order and each station's
        /// slots in order, or null when every slot is occupied.
        /// </summary>
        private IMachineObjectData GetEmptySlot(IEnumerable<IMachineObjectData>  parkStations)        
        {
            foreach (IMachineObjectData parkStation in parkStations)
            {           
                foreach (MachineObjectReference child in parkStation.Children)
                {
                    IMachineObjectData slot = this.GetMachineObject(child, ParameterFragment.All);
                    if (slot.Children.Any())
                        continue;

                    return slot;
                }
            }

            return null;
        }

        /// <summary>
        /// True when a slot's first child is the tool. The out slot is then that slot, and after a
        /// failed search it is the last slot checked. With a null tool, the first empty slot
        /// matches, because both compared ids are null.
        /// </summary>
        private bool GetParkedTool(IEnumerable<IMachineObjectData> parkStations, IMachineObjectData tool, out IMachineObjectData slot)
        {
            slot = null;

            foreach (IMachineObjectData parkStation in parkStations)
            {
                foreach (MachineObjectReference child in parkStation.Children)
                {
                    slot = this.GetMachineObject(child, ParameterFragment.All);
                    if (slot.Children.FirstOrDefault()?.ObjectId == tool?.ObjectId)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Swaps the tool on the first robot arm's tool control. The mounted tool is unmounted and
        /// parked in the first empty slot, then the requested tool is taken out of its slot and
        /// mounted, with 100 ms pauses between steps when delays apply. Asking for the tool already
        /// mounted changes nothing.
        /// </summary>
        private void TestChangeTool(MachineObjectReference toolRef)
        {
            IMachineObjectData machine = this.GetMachineObjects(MachineObjectReference.FromCapability("IRobotArm"), ParameterFragment.All, recursive: true).FirstOrDefault();
            if (machine == null)
                return;

            var toolControlRef = machine.Children.FirstOrDefault(f => f.DescriptionName.StartsWith("ToolControl"));
            MachineObjectData toolControl = (MachineObjectData)this.GetMachineObject(toolControlRef, ParameterFragment.All);

            var mountedToolRef = toolControl?.Children.FirstOrDefault();

            if (Object.Equals(mountedToolRef, toolRef))
            {
                // nothing to do!
                return;
            }

            // Pauses apply when either simulation time is positive. Since the constructor sets the
            // script time to 20 s, a new instance pauses unless that is set to zero.
            bool delay = (this.ScriptExecutionSimulationTime.TotalMilliseconds > 0) || (this.ActivityExecutionSimulationDelayTime.HasValue && this.ActivityExecutionSimulationDelayTime.Value.TotalMilliseconds > 0);

            var parkStations = this.GetMachineObjects(MachineObjectReference.FromCapability("IParkStation"), ParameterFragment.All).ToList();
            //Detach Mounted Tool if any
            if (mountedToolRef!= null)
            {
                IMachineObjectData parkedTool = this.GetMachineObject(mountedToolRef, ParameterFragment.All);
                TestMountToolOnHead(parkedTool, false);

                if (delay)
                    Thread.Sleep(100);
                //Find Slot
                var emptySlot = GetEmptySlot(parkStations);

                TestParkTool(emptySlot, parkedTool, true);
                if (delay)
                    Thread.Sleep(100);
            }

            IMachineObjectData tool = this.GetMachineObject(toolRef, ParameterFragment.All);
            // The requested tool is mounted only if it sits in a park slot. Otherwise the head is
            // left empty after the old tool is parked.
            if (GetParkedTool(parkStations, tool, out IMachineObjectData slot))
            {
                TestParkTool(slot, tool, present: false);
                if (delay)
                    Thread.Sleep(100);
                TestMountToolOnHead(tool, true);

                if (delay)
                    Thread.Sleep(100);
                // A tool control with a mounting state then reports the mount as succeeded, as on the PAL.
                if (toolControl.MachineObjectDescription.HasParameter("ToolMountingState"))
                    TestEmitDataLoggingPackage(new DataLoggingPacket { ObjectId = toolControl.ObjectId, ParameterName = "ToolMountingState", TimeStamp = DateTime.Now, Topic = SubscriptionTopics.States, Data = (int)ToolMountingState.MountingSucceeded });
            }
        }

        /// <summary>
        /// Puts a tool into a park slot or takes it out, then updates the slot and emits
        /// ToolPresent for the slot. Taking a tool out deletes it from the cache until
        /// TestMountToolOnHead stores it again, so TestChangeTool parks out before it mounts.
        /// </summary>
        public void TestParkTool(IMachineObjectData slot, IMachineObjectData toolToMount, bool present)
        {
            var parkStation = (MachineObjectData)slot;

            if(present)
            {
                parkStation.AddChild(toolToMount.GetReference());
                this._objectDataCache.UpdateMachineObjects( new IMachineObjectData[] { toolToMount }, true);
            }
            else
            {
                parkStation.RemoveChild(toolToMount.GetReference());
                this._objectDataCache.DeleteMachineObject( toolToMount );
            }

            this._objectDataCache.UpdateMachineObjects(new MachineObjectData[] { parkStation }, true);
            this.TestEmitToolPresent(parkStation.ObjectId, present);
        }


        /// <summary>
        /// Empties the head of every ITool child before mounting, so at most one tool sits on it.
        /// The tool is then added and cached, or removed and deleted from the cache. Last,
        /// ToolPresent is set and emitted for the tool control.
        /// </summary>
        public void TestMountToolOnHead(IMachineObjectData toolToMount, bool present)
        {
            IMachineObjectData machine = this.GetMachineObjects(MachineObjectReference.FromCapability("IRobotArm"), ParameterFragment.All, recursive: true).FirstOrDefault();
            if (machine == null)
                return;

            var toolControlRef = machine.Children.FirstOrDefault(f => f.DescriptionName.StartsWith("ToolControl"));
            MachineObjectData toolControl = (MachineObjectData)this.GetMachineObject(toolControlRef, ParameterFragment.All);

            // Iterates over a copy, because RemoveChild changes the children collection during the
            // loop.
            foreach (var child in toolControl.Children.ToList())
            {
                if (this.GetMachineObjectDescription(child.DescriptionName).HasCapability("ITool"))
                {
                    toolControl.RemoveChild(child);
                }
            }

            if (present)
            {
                toolControl.AddChild(toolToMount.GetReference());
                this._objectDataCache.UpdateMachineObjects(new IMachineObjectData[] { toolToMount }, true);
            }
            else
            {
                toolControl.RemoveChild(toolToMount.GetReference());
                this._objectDataCache.DeleteMachineObject(toolToMount);
            }

            // The tool control's ToolPresent follows what sits on the head.
            if (toolControl.MachineObjectDescription.HasParameter("ToolPresent"))
                toolControl.SetValue("ToolPresent", present);
            this._objectDataCache.UpdateMachineObjects(new MachineObjectData[] { toolControl }, true);
            this.TestEmitToolPresent(toolControl.ObjectId, present);
        }

        /// <summary>
        /// Keeps every tool CollectAndReturnAllTools has taken, across calls. Dictionary.Add throws
        /// if the same tool id is collected twice.
        /// </summary>
        private readonly Dictionary<Guid, IMachineObjectData> _allTools = new Dictionary<Guid, IMachineObjectData>();
        /// <summary>
        /// Detaches every ITool object from its parent and deletes it from the cache. It then
        /// returns all tools collected so far, including those from earlier calls. ToList snapshots
        /// the tools before the deletions change the cache.
        /// </summary>
        public IEnumerable<IMachineObjectData> CollectAndReturnAllTools()
        {
            foreach (var tool in this.GetMachineObjects(MachineObjectReference.FromCapability("ITool"), ParameterFragment.All, recursive: true).ToList())
            {
                this._allTools.Add(tool.ObjectId, tool);
                
                var parent = (MachineObjectData)this._objectDataCache.GetParentFromMachineObject(tool);
                if (parent != null)
                {
                    parent.RemoveChild(tool.ObjectId);
                    this._objectDataCache.UpdateMachineObjects(new MachineObjectData[] { parent }, true);
                }
                this._objectDataCache.DeleteMachineObject(tool.ObjectId);
            }

            return this._allTools.Values;
        }


        /// <summary>
        /// Gates the temperature drift. The constructor sets it to false, so timer ticks do nothing
        /// until it is enabled.
        /// </summary>
        public bool EnableSimulatedNotificationUpdates { get; set; }

        /// <summary>
        /// Both the subscription store and the lock object for it. Slots stay in place as null
        /// after removal, so positions act as ids.
        /// </summary>
        readonly List<StatusSubscriptionData> _loggerSubscriptions = new List<StatusSubscriptionData>();

        /// <summary>
        /// Returns Count as the id, which is the subscription's 1-based position. Because removal
        /// only nulls slots, ids are never reused. The inner lock on the same object does not
        /// block, since Monitor locks are re-entrant for the holding thread.
        /// </summary>
        public Int32 AddDataLoggingSubscription(Guid client, StatusSubscriptionData subscription)
        {
            lock (_loggerSubscriptions)
            {
                _loggerSubscriptions.Add(subscription);

                if (subscription.Topic == SubscriptionTopics.Temperatures)
                {
                    lock (_loggerSubscriptions)
                    {
                        if (this._actualTemperaturesTimer == null)
                        {
                            // The first tick comes after 10 s, then one every 5 s. The set of
                            // temperature-controlled objects is captured once here, so objects
                            // added later are not drifted until a new timer is created.
                            this._actualTemperaturesTimer = new System.Threading.Timer(UpdateActualTemperatures, null, 10000, 5000);
                            _temperatureControlled = GetMachineObjects(MachineObjectReference.FromCapability("ITemperatureControl")).ToList();
                        }
                    }
                }


                return _loggerSubscriptions.Count;
            }
        }

        private Timer _actualTemperaturesTimer;
        private List<IMachineObjectData> _temperatureControlled = new List<IMachineObjectData>();
        /// <summary>
        /// Per-object drift direction: 1 means rising and -1 means falling.
        /// </summary>
        private readonly Dictionary<Guid, int> _updateActualTemperaturesDirections = new Dictionary<Guid, int>();

        /// <summary>
        /// A timer callback on a thread-pool thread. It moves each temperature-controlled object's
        /// ActualTemperature one random step, reverses direction at the bounds and emits the SI
        /// value. An unset actual temperature starts at the standby temperature.
        /// </summary>
        private void UpdateActualTemperatures(object state)
        {
            if (!this.EnableSimulatedNotificationUpdates)
                return;

            Random rnd = new Random();

            foreach (IMachineObjectData machineObject in this._temperatureControlled)
            {
                if (machineObject != null)
                {
                    try
                    {
                        if (!machineObject.IsSet("ActualTemperature"))
                        {
                            Quantity stby = machineObject.GetQuantity("StandbyTemperature");
                            machineObject.SetQuantity("ActualTemperature", stby);
                        }

                        var actual = machineObject.GetQuantity("ActualTemperature");
                        Double actualV = actual.ValueSI;
                        double maxV = machineObject.GetQuantity("MaxTemperature").ValueSI;
                        double minV = machineObject.GetQuantity("MinTemperature").ValueSI;

                        Int32 dirV = 1;
                        // TryGetValue sets dirV to 0 when the id is missing, overwriting the 1
                        // above. The branch below then stores 1, so a new object starts rising.
                        this._updateActualTemperaturesDirections.TryGetValue(machineObject.ObjectId, out dirV);
                        if (dirV == 0)
                        {
                            dirV = 1;
                            this._updateActualTemperaturesDirections[machineObject.ObjectId] = dirV;
                        }

                        double range = maxV - minV;
                        // Step size grows with how far the value sits above the minimum. For
                        // example, with min 300 K, max 400 K and actual 350 K, stepSpread = 10 / 100 * 50
                        // = 5, so the step is between 1 and 6 K. At the minimum the step is
                        // exactly 1 K plus nothing.
                        double stepSpread = 10.0 / range * (actualV - minV);
                        double step = 1.0 + rnd.NextDouble() * stepSpread;
                        double change = dirV * step;

                        // Overshooting a bound clamps to it and reverses direction. For example,
                        // 398 K plus a 5 K step with a 400 K maximum gives 400 K and a direction
                        // of -1.
                        actualV = actualV + change;
                        if (actualV > maxV)
                        {
                            actualV = maxV;
                            this._updateActualTemperaturesDirections[machineObject.ObjectId] = -1;
                        }
                        else if (actualV < minV)
                        {
                            actualV = minV;
                            this._updateActualTemperaturesDirections[machineObject.ObjectId] = 1;
                        }

                        // The arithmetic runs in kelvin and the stored value is converted back to
                        // the object's own unit. The emitted packet carries the kelvin value.
                        Quantity newValue = new Quantity(actualV, "K").ConvertTo(actual.Unit.UnitSymbol);

                        logger.Trace("Update [" + machineObject.DescriptionName + "] ActualTemperature " + newValue + " change:" + change);

                        machineObject.SetQuantity("ActualTemperature", newValue);
                        TestEmitActualTemperature(machineObject, actualV);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one object is logged at debug level, and the remaining
                        // objects are still updated.
                        logger.DebugException("UpdateActualTemperatures :" + machineObject.DescriptionName, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Starts set, so WaitForReadySignal returns at once until a Ready signal is switched off.
        /// </summary>
        private System.Threading.ManualResetEvent _readySignal = new System.Threading.ManualResetEvent(true);

        /// <summary>
        /// Lazily yields the Injected signal of each GC module, then the set Injected1 to Injected4
        /// signals of each LC module, in that order.
        /// </summary>
        private IEnumerable<IMachineObjectData> GetInjectSignals()
        {
            foreach (var gcModule in this.GetMachineObjects(MachineObjectReference.FromDescription("GCDescription")))
            {
                if (gcModule != null && gcModule.IsSet("Injected"))
                {
                    MachineObjectReference signalRef = (MachineObjectReference)gcModule.GetValue("Injected");
                    yield return this.GetMachineObject(signalRef);
                }
            }
            
            foreach (var lcModule in this.GetMachineObjects(MachineObjectReference.FromDescription("LCDescription")))
            {
                if (lcModule != null )
                {
                    if (lcModule.IsSet("Injected1"))
                    {
                        MachineObjectReference signalRef = (MachineObjectReference)lcModule.GetValue("Injected1");
                        yield return this.GetMachineObject(signalRef);
                    }
                    
                    if (lcModule.IsSet("Injected2"))
                    {
                        MachineObjectReference signalRef = (MachineObjectReference)lcModule.GetValue("Injected2");
                        yield return this.GetMachineObject(signalRef);
                    }
                    
                    if (lcModule.IsSet("Injected3"))
                    {
                        MachineObjectReference signalRef = (MachineObjectReference)lcModule.GetValue("Injected3");
                        yield return this.GetMachineObject(signalRef);
                    }
                    
                    if (lcModule.IsSet("Injected4"))
                    {
                        MachineObjectReference signalRef = (MachineObjectReference)lcModule.GetValue("Injected4");
                        yield return this.GetMachineObject(signalRef);
                    }
                }
            }
        }

        /// <summary>
        /// Considers only the first GC module and the first LC module, and yields at most one Ready
        /// signal from each.
        /// </summary>
        private IEnumerable<IMachineObjectData> GetReadySignals()
        {
            var gcModule = this.GetMachineObjects(MachineObjectReference.FromDescription("GCDescription")).FirstOrDefault();
            if (gcModule != null && gcModule.IsSet("Ready"))
            {
                MachineObjectReference signalRef = (MachineObjectReference)gcModule.GetValue("Ready");
                yield return this.GetMachineObject(signalRef);
            }

            var lcModule = this.GetMachineObjects(MachineObjectReference.FromDescription("LCDescription")).FirstOrDefault();
            if (lcModule != null && lcModule.IsSet("Ready"))
            {
                MachineObjectReference signalRef = (MachineObjectReference)lcModule.GetValue("Ready");
                yield return this.GetMachineObject(signalRef);
            }
        }

        /// <summary>
        /// Tool presence travels on the States topic, so the States subscriptions and the combined
        /// States-and-Signals subscriptions receive it.
        /// </summary>
        public void TestEmitToolPresent(Guid objectId, Boolean toolPrecenceState)
        {
            var data = new DataLoggingPacket
            {
                ObjectId = objectId,
                ParameterName = "ToolPresent",
                TimeStamp = DateTime.Now,
                Topic = SubscriptionTopics.States,
                Data = toolPrecenceState
            };
            TestEmitDataLoggingPackage(data);
        }

        public bool EnableReadySignalSimulation { get; set; }

        private bool _readySignalState = true;
        /// <summary>
        /// When ready simulation is off, the setter ignores writes and the getter keeps the last
        /// value, which starts true. When it is on, the value also sets or resets the event that
        /// WaitForReadySignal blocks on.
        /// </summary>
        public Boolean ReadySignalState
        {
            get
            {
                logger.Debug("ReadySignal Is :" + this._readySignalState.ToString());
                return this._readySignalState;
            }
            set
            {
                if (!this.EnableReadySignalSimulation)
                    return;

                if (value == true)
                {
                    logger.Trace("Setting Ready Signal");
                    this._readySignalState = true;
                    this._readySignal.Set();
                }
                else
                {
                    logger.Trace("Block Ready Signal");
                    this._readySignalState = false;
                    this._readySignal.Reset();
                }
            }
        }
        /// <summary>
        /// Returns false at once when ready simulation is off. Otherwise it blocks with no timeout
        /// until the ready event is set and then returns true.
        /// </summary>
        public bool WaitForReadySignal()
        {
            if(!EnableReadySignalSimulation)
            {
                return false;
            }

            try
            {
                logger.Trace("Wait for Ready Signal");
                this._readySignal.WaitOne();
                logger.Trace("Ready Signal was Signaled");
                return true;
            }
            catch(Exception ex)
            {
                logger.Trace("Error Wait for Ready Signal! " + ex.Message);
                return false;
            }
        }

        IMachineObjectData _injectorSignal = null;
        /// <summary>
        /// The first known inject signal is chosen lazily on first read. The setter accepts only
        /// signals that GetInjectSignals yields and throws PalPlusApiException for any other.
        /// </summary>
        public IMachineObjectData TestInjectSignal
        {
            get
            {
                if( this._injectorSignal == null)
                {
                    this._injectorSignal = this.GetInjectSignals().FirstOrDefault();
                }
                return this._injectorSignal;
            }
            set
            {
                if( this.GetInjectSignals().FirstOrDefault(s => s.ObjectId == value.ObjectId) == null )
                {
                    throw new PalPlusApiException("Unknown Inject Signal");
                }
                this._injectorSignal = value;
            }
        }

        /// <summary>
        /// Without an inject signal it only logs a warning. Otherwise it emits SignalOn true for
        /// that signal.
        /// </summary>
        public void TestEmitInjectSignal()
        {
            if(TestInjectSignal == null )
            {
                logger.Warn("No Inject Signal found!");
                return;
           }
            logger.Debug(string.Format("TestEmitInjectSignal: using {0} as default Inject Signal for Simulation", this.TestInjectSignal));

            TestEmitSignal(this.TestInjectSignal.ObjectId, true);
        }

        /// <summary>
        /// SignalOn is written to the object only when it is already set there. The packet is
        /// emitted in either case, and any failure is logged rather than thrown.
        /// </summary>
        public void TestEmitSignal(Guid objectId, Boolean signalState)
        {
            try
            {
                var data = new DataLoggingPacket
                {
                    ObjectId = objectId,
                    ParameterName = "SignalOn",
                    TimeStamp = DateTime.Now,
                    Topic = SubscriptionTopics.Signals,
                    Data = signalState
                };
                var signalObject = this.GetMachineObject(objectId, ParameterFragment.All);
                if (signalObject != null && signalObject.IsSet("SignalOn"))
                {
                    signalObject.SetValue<Boolean>("SignalOn", signalState);
                }
                logger.Trace(string.Format("Emit Signal={0} :{1}", signalState, signalObject));

                TestEmitDataLoggingPackage(data);
            }
            catch (Exception ex)
            {
                logger.Error("Error Test Signal! " + ex.Message);
            }
        }

        /// <summary>
        /// Carries the temperature in SI units on the Temperatures topic.
        /// </summary>
        public void TestEmitActualTemperature(IMachineObjectData temperature, double temperatureSi)
        {
            var data = new DataLoggingPacket
            {
                ObjectId = temperature.ObjectId,
                ParameterName = "ActualTemperature",
                TimeStamp = DateTime.Now,
                Topic = SubscriptionTopics.Temperatures,
                Data = temperatureSi
            };
            TestEmitDataLoggingPackage(data);
        }

        /// <summary>
        /// Waits until the endpoints that deliver on threads of their own have handed over the
        /// packets emitted so far.
        /// </summary>
        private void WaitForStatusUpdates()
        {
            // Snapshots the subscriptions so concurrent adds or removals do not disturb the loop.
            // Only local endpoints are waited on.
            foreach (var endpoint in _loggerSubscriptions.ToList().Where(sub => sub != null).Select(sub => sub.SubscriberEndpoint).OfType<LocalDataLoggerEndpoint>())
            {
                endpoint.WaitForPendingPackets();
            }
        }

        /// <summary>
        /// A subscription receives a packet when its topic equals the packet's, or when it is the
        /// combined States and Signals subscription and the packet is either of those. For example,
        /// a Signals packet skips a Temperatures subscription but reaches a States-and-Signals one.
        /// Only local endpoints are notified, while the publisher, when set, receives every packet.
        /// </summary>
        public void TestEmitDataLoggingPackage(DataLoggingPacket data)
        {
            if (_loggerSubscriptions.Any())
            {
                foreach (var sub in this._loggerSubscriptions.ToList())
                {
                    if (sub == null)
                        continue;

                    // The driver's signal subscription names States | Signals together; it gets
                    // the packets of both topics.
                    if (sub.Topic != data.Topic &&
                        !(sub.Topic == (SubscriptionTopics.States | SubscriptionTopics.Signals) && (data.Topic == SubscriptionTopics.States || data.Topic == SubscriptionTopics.Signals)))
                        continue;

                    var endpoint = sub.SubscriberEndpoint as LocalDataLoggerEndpoint;
                    if (endpoint == null)
                        continue;

                    endpoint.NotifyStatusUpdate(data);
                }
            }

            if (this.PublisherService != null)
            {
                PublisherService.SimulatSendPacket(data);
            }
        }
        
        /// <summary>
        /// The "Default" configuration sets every machine object's parameters back to their
        /// default values.
        /// </summary>
        public void ResetConfiguration(String configuration)
        {
            // Only the exact, case-sensitive name "Default" is accepted. Any other name throws
            // PalResourceNotAvailableException.
            if (configuration != "Default")
            {
                throw new PalResourceNotAvailableException("Unknown configuration " + configuration);
            }

            // The reset starts from each root object, meaning each object without a parent. ToList
            // fixes the roots before any reset changes the object set.
            foreach (var root in GetMachineObjects().Where(machineObject => machineObject.Parent == null).ToList())
            {
                ResetMachineObjectParameters(root.GetReference());
            }
        }

        public Boolean ConnectPluginLightAdapter(MachineObjectReference machineObject)
        {
            // Connects to the simulated adapter at the module's address and port.
            return ConnectPluginLight(machineObject);
        }

        /// <summary>
        /// Reports true whatever the disconnect did.
        /// </summary>
        public Boolean DisconnectPluginLightAdapter(MachineObjectReference machineObject, Boolean disable)
        {
            DisconnectPluginLight(machineObject, disable);
            return true;
        }

        /// <summary>
        /// Returns a copy, so callers do not hold the live adapter list.
        /// </summary>
        public IEnumerable<LantronixAdapterInfo> GetAvailableLantronixAdapters(MachineObjectReference machineObject)
        {
            return lantronixAdapters.ToList();
        }

        public void UpdateLantronixAdapter(MachineObjectReference machineObjectReference, LantronixAdapterInfo adapterInfo)
        {
            UpdateLantronix(adapterInfo);
        }

        public IEnumerable<string> GetConfigurations()
        {
            yield return "Default";
        }

        // Implement ISystemMessageService
        public void EmitSystemMessage( ISystemMessage message)
        {
            // A message is stored and logged only the first time its Id appears. The localization
            // key is preferred over the backup text. The alarms event fires on every call,
            // including repeats.
            if (!this.systemMessages.Any(candidate => candidate.Id == message.Id))
            {
                this.systemMessages.Add(message);
                WriteLogbookEntry(message.LocalizationKey ?? message.UntranslatableBackupMessage, message.MessageSeverity);
            }

            this.FireSystemAlarmsChanged();
        }

        public IEnumerable<PalBusDeviceData> GetPalBusDevices()
        {
            yield break;
        }

        /// <summary>
        /// A composite that supports children but holds none (e.g. a wash station without wash
        /// sources) is incomplete.
        /// </summary>
        public IEnumerable<MachineObjectReference> GetIncompleteComposites()
        {
            // Collects the references of every object for which GetIncompleteDeviceFunctions
            // reports at least one function.
            return GetMachineObjects().Where(machineObject => GetIncompleteDeviceFunctions(machineObject.GetReference()).Any())
                .Select(machineObject => machineObject.GetReference()).ToList();
        }

        public IEnumerable<string> GetIncompleteDeviceFunctions(MachineObjectReference composite)
        {
            var machineObject = GetMachineObject(composite);
            var description = machineObject.MachineObjectDescription as MachineObjectDescriptionData;
            // An object that is not a composite, or that has any child at all, counts as complete.
            // A composite with one child out of several supported is therefore not listed.
            if (description == null || !description.HasCapability("IComposite") || machineObject.Children.Any())
            {
                return new string[0];
            }

            // An empty composite reports all of its supported child types as missing.
            return description.SupportedChildren.ToList();
        }

        public IEnumerable<MachineObjectReference> GetCandidatesForDeviceFunction(MachineObjectReference composite, string deviceFunction)
        {
            throw new NotImplementedException();
        }

        public void AddToComposite(MachineObjectReference compositeMachineObject, MachineObjectReference child)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unassigns the child from its composite: it stays on the machine as a module of its own.
        /// </summary>
        public void RemoveFromComposite(MachineObjectReference child)
        {
            // Unknown objects throw PalResourceNotAvailableException. Otherwise the object is
            // deleted from the cache and recreated as a root without a parent. The change event
            // carries the former parent.
            var machineObject = this._objectDataCache.GetMachineObject(child.ObjectId) as MachineObjectData;
            if (machineObject == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + child);
            }

            var parent = machineObject.Parent;
            this._objectDataCache.DeleteMachineObject(child.ObjectId);
            machineObject.Parent = null;
            this._objectDataCache.CreateMachineObject(machineObject, null);
            this.FireMachineObjectChanged(new MachineObjectEventArgs(machineObject, parent, MachineObjectChangedType.MachineObjectModified));
        }

        public void PurgeMachineObject(MachineObjectReference oldMachineObject)
        {
            DeleteMachineObject(oldMachineObject);
        }

        public IEnumerable<MachineObjectReference> GetMissingDevices()
        {
            yield break;
        }
        public IEnumerable<MachineObjectReference> GetUnavailTools()
        {
            return UnavailableTools();
        }

        public IEnumerable<MachineObjectReference> GetCandidatesForMissingDevice(MachineObjectReference missingDevice)
        {
            throw new NotImplementedException();
        }

        public bool ModifyProductNumber(Guid toolId, string newProductNumber)
        {
            return ModifySmartSyringeProductNumber(toolId, newProductNumber);
        }
        /// <summary>
        /// Rebuilds the system information with only the serial number replaced. clientId is not
        /// used, and the result is always true.
        /// </summary>
        public bool SetSerialNumber(Guid clientId, string serialNumber)
        {
            var information = GetSystemInformation();
            _systemInformation = new SystemInformationData(information.Name, information.ProductId, serialNumber, information.SoftwareVersion,
                information.ProductVersion, information.ProtocolVersion, information.ChangeSet, information.Edition, information.Encryption);
            return true;
        }
        public void ReplaceMissingDevice(MachineObjectReference oldMachineObject, MachineObjectReference newMachineObject)
        {
            throw new NotImplementedException();
        }

        public void ChangeRobotType(MachineObjectReference oldRobotArm)
        {
            throw new NotImplementedException();
        }
        public bool ReplacePlunger(Guid toolId)
        {
            throw new NotImplementedException();
        }

        public void CreateDiagnosticsBackup(Guid clientId)
        {
            // The file name uses the simulated clock from GetDateTime, formatted as year, month
            // and day, an underscore, then hours, minutes and seconds. The directory is created
            // first if it is missing.
            var file = System.IO.Path.Combine(UsbDiskPath, "Diagnostics", string.Format("StatusSnapshot_{0:yyyyMMdd_HHmmss}.xml", GetDateTime()));
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            using (var provider = new FilePalPlusDataProvider(file))
            {
                WriteConfiguration(provider);
            }
        }

        private String userBackupComment;
        /// <summary>
        /// The comment is kept for the archive that GetBackupArchives lists. StoreUserBackup stores
        /// the data itself.
        /// </summary>
        public void CreateUserBackup(Guid clientId, String comment)
        {
            this.userBackupComment = comment;
            logger.Debug("Create User Backup " + clientId + " [" + comment + "]");
            StoreUserBackup();
        }

        /// <summary>
        /// The user archive's time stamp is taken when the archives are listed, not when the backup
        /// was made.
        /// </summary>
        public IEnumerable<BackupArchiveData> GetBackupArchives()
        {
            // The archive is there once CreateUserBackup has been called on this instance.
            if (userBackup != null)
                yield return new BackupArchiveData("SimulationBackup", BackupArchiveData.BackupTypes.User, DateTime.Now, this.userBackupComment, new Version(0,1));
            // Backups on the USB disk (where CopyBackup puts them) are external archives.
            foreach (var file in ExternalBackupFiles())
                yield return new BackupArchiveData(System.IO.Path.GetFileNameWithoutExtension(file), BackupArchiveData.BackupTypes.External, System.IO.File.GetLastWriteTime(file), String.Empty, new Version(0,1));
        }

        /// <summary>
        /// External archives are restored from their file name. Any other backup type restores the
        /// in-memory user backup.
        /// </summary>
        public void RestoreBackup(Guid clientId, BackupArchiveData backup)
        {
            logger.Debug("RestoreBackup " + clientId + " [" + backup.Comment + "]");
            if (backup.BackupType == BackupArchiveData.BackupTypes.External)
                RestoreExternalBackup(backup.FileName);
            else
                RestoreUserBackup();
        }

        public void CopyBackup(Guid clientId, BackupArchiveData backup)
        {
            // Writes the in-memory user backup under the given archive's name, whichever archive
            // is passed.
            var file = System.IO.Path.Combine(UsbDiskPath, "Backup", backup.FileName + ".xml");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            System.IO.File.WriteAllBytes(file, userBackup);
        }

        public int GetNumberOfChunksForBackup(Guid clientId, BackupArchiveData backup)
        {
            // The stored user backup is handed out as one chunk.
            return userBackup != null ? 1 : 0;
        }

        /// <summary>
        /// Every chunk request returns the whole user backup, matching the single chunk that
        /// GetNumberOfChunksForBackup reports.
        /// </summary>
        public byte[] GetBackup(Guid clientId, BackupArchiveData backup, int requestedChunk)
        {
            return userBackup;
        }

        public DateTime GetDateTime()
        {
            // The simulated clock is real time plus an offset, so it keeps running after
            // SetDateTime.
            return DateTime.Now + clockOffset;
        }

        public void SetDateTime(DateTime newDateTime)
        {
            // Stores only the difference. For example, setting a time one hour ahead gives an
            // offset of +1 h, and later reads stay one hour ahead.
            clockOffset = newDateTime - DateTime.Now;
        }

        public IEnumerable<string[]> GetSupportedTimeZones()
        {
            // A fixed list of ten offset and name pairs, with no link to the host's time zones.
            return new string[][] {
                    new string[] { "GMT+01", "TimeZone1" },
                    new string[] { "GMT+02", "TimeZone2" },
                    new string[] { "GMT+03", "TimeZone3" },
                    new string[] { "GMT+04", "TimeZone4" },
                    new string[] { "GMT+05", "TimeZone5" },
                    new string[] { "GMT+06", "TimeZone6" },
                    new string[] { "GMT+07", "TimeZone7" },
                    new string[] { "GMT+08", "TimeZone8" },
                    new string[] { "GMT+09", "TimeZone9" },
                    new string[] { "GMT+10", "TimeZone10" }
            };
        }

        public IEnumerable<string> GetSupportedCultures()
        {
            yield return "en-US";
        }

        public IEnumerable<string> GetSupportedUICultures()
        {
            yield return "en-US";
        }

        public void RestartSystem(Guid clientId)
        {
        }

        public void ShutdownSystem(Guid clientId)
        {
            // The machine goes off and its host stops the applications running on it.
            SetOperationState(MachineOperationState.Off, AccessMode.Shared);
            AppEnvironment.RequestedTermination = TerminateState.Shutdown;
            AppEnvironment.Services.StopAll();
        }
        public bool GetStorageDeviceState()
        {
            // systemnetwork is mounted
            return true;
        }
        public void SuspendSystemFeatures(UInt32 sessionId, SystemFeature systemFeatures)
        {
        }

        public void ResumeSystemFeatures(UInt32 sessionId, SystemFeature systemFeatures)
        {
        }

        public void RebrandModuleIdentification(RobotResources moduleIdentification)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Any non-null reference can be renamed, and a null one throws ArgumentNullException.
        /// </summary>
        public bool CanRename(MachineObjectReference machineObject)
        {
            if ((object)machineObject == null)
                throw new ArgumentNullException(nameof(machineObject));

            return true;
        }

        public RenameMode GetRenameMode(MachineObjectReference machineObject)
        {
            if ((object)machineObject == null)
                throw new ArgumentNullException(nameof(machineObject));

            // A module with children is renamed together with them (the rename wizard).
            return HasMachineObject(machineObject) && GetMachineObject(machineObject).Children.Any() ? RenameMode.RenameableWithChildren : RenameMode.Renameable;
        }

        /// <summary>
        /// Refuses a name that another object already has, returning false without any event.
        /// Otherwise it renames in the cache, re-reads the object and raises MachineObjectModified
        /// with its parent, then returns the cache's result.
        /// </summary>
        public Boolean RenameMachineObject(MachineObjectReference machineObject, String newName)
        {
            if ((object)machineObject == null)
                throw new ArgumentNullException(nameof(machineObject));

            if (String.IsNullOrEmpty(newName))
                throw new ArgumentException(nameof(newName));

            IMachineObjectData target = this._objectDataCache.GetMachineObjectByName(newName).FirstOrDefault();
            if (target != null)
            {
                logger.Info("A module with the name {0} already exists! Will not rename machine-object.", newName);
                return false;
            }

            Boolean result = this._objectDataCache.RenameMachineObject(machineObject, newName);

            target = this._objectDataCache.GetMachineObject(machineObject.ObjectId);
            if (target != null)
            {
                this.FireMachineObjectChanged(new MachineObjectEventArgs(target, target.Parent, MachineObjectChangedType.MachineObjectModified));
            }

            return result;
        }

        public Boolean ExchangeNeedle(System.Guid toolId, System.Guid templateId)
        {
            throw new NotImplementedException();
        }
        public void PushSmartSyringeData(System.Guid toolId)
        {
            throw new NotImplementedException();
        }


        public void ChangeRobotArmType(RobotResources moduleIdentification)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<PalBusDeviceData> SelectPalBusDevices(Predicate<DeviceIdentification> match)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Firmware downloads are not simulated. Allowing one only reports a fixed timeout of 10.
        /// </summary>
        public void AllowFwWebDownload(out Int32 installTimeout)
        {
            installTimeout = 10;
        }
        public void DisallowFwWebDownload()
        {
        }
        /// <summary>
        /// Leaves the machine's configuration on the USB disk for the Series 1 software.
        /// </summary>
        public void PrepareSystemForDowngradeToSeries1()
        {
            var file = System.IO.Path.Combine(UsbDiskPath, "Series1", "moduleConfig.xml");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            using (var provider = new FilePalPlusDataProvider(file))
            {
                WriteConfiguration(provider);
            }
        }
    }
}
