using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using NLog;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// This class manages sessions for PalPlus methodes creation using activities
    /// </summary>
    public class ActivitySession : IActivitySession, IDisposable
    {
        /// <summary>
        /// The session is opened on the execution service in the constructor and closed once
        /// through Close or Dispose.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ActivitySession).FullName);
        private readonly IMachineStatusService _statusService;
        private readonly IMachineExecutionService _executionService;
        private readonly IMachineDataService _dataService;
        private readonly Guid _clientId;
        private readonly Telbezo.Palplus.Base.RobotResources _resource;
        private bool _closed;

        /// <summary>
        /// Constructor of the ActivitySession. Is meant to be called by the ApiAccessManager.
        /// </summary>
        public ActivitySession(IMachineExecutionService executionService, IMachineDataService dataService,
            IMachineStatusService statusService, Guid clientId, Telbezo.Palplus.Base.RobotResources resource, string scopeName)
        {
            if (executionService == null)
                throw new ArgumentNullException("executionService");
            if (dataService == null)
                throw new ArgumentNullException("dataService");

            // statusService is not checked here; EmitStatusMessage throws if it is null.
            ScopeName = scopeName;
            _executionService = executionService;
            _dataService = dataService;
            _statusService = statusService;
            _clientId = clientId;
            _resource = resource;
            // The service call creates the scope; every later call in this session passes this
            // ScopeId.
            ScopeId = _executionService.CreateActivitySession(clientId, scopeName);
        }

        public string ScopeName { get;  }

        /// <summary>
        /// Runs the specified activity asynchronous in the background and returns an IAsyncResult object which must be passed to the EndRunActivity method.
        /// Run will throw exceptions only for problems before queueing the request. When activity is run, any execution exception will be throw by EndRunActivity.
        /// Runs activities requests sequentially. Enqueues activities in case another task sequence or activity is in queue.
        /// </summary>
        /// <param name="activityData">An object that represent the activity to run with optional activity parameters.</param>
        /// <param name="callback">The method to call after execution has ended.</param>
        /// <returns>An IAsyncResult that can be passed to the EndRunActivity method.</returns>
        public IAsyncResult BeginExecuteActivity(IActivityData activityData, AsyncCallback callback)
        {
            if (activityData == null)
                throw new ArgumentNullException("activityData");

            return _executionService.BeginExecuteActivities(_clientId, _resource, new[] {activityData}, ScopeId, callback);
        }

        /// <summary>
        /// Execute the data value activity provided as parameter and returns when finished. It throws an ActivityRuntimeFailure if an execution error occurd.
        /// </summary>
        /// <param name="activityData">An object that represents the activity to run with optional activity parameters.</param>
        public IActivityResultData ExecuteActivity(IActivityData activityData)
        {
            if (activityData == null)
                throw new ArgumentNullException("activityData");

            Logger.Trace($"Execute activity '{activityData.ActivityName}' Begin");
            // Synchronous wrapper: it begins with no callback and waits in EndExecuteActivity, so
            // a runtime error is thrown.
            var asyncResult = this.BeginExecuteActivity(activityData, null);
            var activityResult = this.EndExecuteActivity(asyncResult);
            Logger.Trace($"Execute activity '{activityData.ActivityName}' End");
            return activityResult;
        }

        /// <summary>
        /// Waits until the requested activity is actually finished executing.
        /// </summary>
        /// <param name="result">An IAsyncResult that was returned by the BeginRunActivity method and that represents the requested activity.</param>
        /// <returns>The ActivityResult wrapped by an IActivityResultData</returns>
        /// <remarks>
        /// Throws a Telbezo.Palplus.Base.Exceptions.PalException if some execution problem occurred during execution.
        /// Corresponding runtimeError is set to the result as well.
        /// </remarks>
        public IActivityResultData EndExecuteActivity(IAsyncResult result)
        {
            if (result == null)
                throw new ArgumentNullException("result");

            // Throws on a runtime error; FirstOrDefault returns null if no result comes back.
            return _executionService.EndExecuteActivities(result, true).FirstOrDefault();
        }

        /// <summary>
        /// Waits until the requested activity is actually finished executing.
        /// </summary>
        /// <param name="result">An IAsyncResult that was returned by the BeginRunActivity method and that represents the requested activity.</param>
        /// <param name="throwOnError">Set to false to avoid throwing an activity Runtime Error. Otherwise the runtime Error is thrown as exception.</param>
        /// <returns>The ActivityResult wrapped by an IActivityResultData</returns>
        /// <remarks>
        /// Throws a Telbezo.Palplus.Base.Exceptions.PalException if some execution problem occurred during execution.
        /// Corresponding runtimeError is set to the result as well. In case throwOnError = true
        /// </remarks>
        public IActivityResultData EndExecuteActivity(IAsyncResult result, bool throwOnError)
        {
            if (result == null)
                throw new ArgumentNullException("result");

            return _executionService.EndExecuteActivities(result, throwOnError).FirstOrDefault();
        }

        /// <summary>
        /// Runs the specified activities asynchronous in the background and returns an IAsyncResult object which must be passed to the EndRunActivity method.
        /// Run will throw exceptions only for problems before queueing the request. When activities are run, any execution exception will be throw by EndRunActivity.
        /// Runs activities requests sequentially. Enqueues activities in case another task sequence or activity is in queue.
        /// </summary>
        /// <param name="activities">An enumerator that represents the activities to run with optional activity parameters.</param>
        /// <param name="callback">The method to call after execution has ended.</param>
        /// <returns>An IAsyncResult that can be passed to the EndRunActivity method.</returns>
        public IAsyncResult BeginExecuteActivities(IEnumerable<IActivityData> activities, AsyncCallback callback)
        {
            // Unlike the single-activity overload, activities is passed on without a null check.
            return _executionService.BeginExecuteActivities(_clientId, _resource, activities, ScopeId, callback);
        }

        /// <summary>
        /// Waits until the requested activity is actually finished executing.
        /// </summary>
        /// <param name="result">An IAsyncResult that was returned by the BeginRunActivity method and that represents the requested activity.</param>
        /// <param name="throwOnError">Set to false to avoid throwing an activity Runtime Error. Otherwise the runtime Error is thrown as exception.</param>
        /// <returns>The ActivityResult wrapped by an IActivityResultData</returns>
        /// <remarks>
        /// Throws a Telbezo.Palplus.Base.Exceptions.PalException if some execution problem occurred during execution.
        /// Corresponding runtimeError is set to the result as well. In case throwOnError = true
        /// </remarks>
        public IEnumerable<IActivityResultData> EndExecuteActivities(IAsyncResult result, bool throwOnError)
        {
            return _executionService.EndExecuteActivities(result, throwOnError);
        }

        /// <summary>
        /// Create data for a new vial.
        /// </summary>
        /// <param name="target">The vial holder or bundle that should contain the new vial.</param>
        /// <param name="index">The index of the vial within the vial holder/bundle.</param>
        /// <returns>A valid reference to be used in the methode. THe vial will not be unlaoded until the session of this core instance is terminated. In case
        /// the vial needs to be unlaoded earlier, you must directly access the robot using the RoboluxProxy class or the RoboluxIR communication.
        /// </returns>
        public Palplus.Base.MachineObjectReference CreateVial(Telbezo.Palplus.Base.MachineObjectReference target, int index)
        {
            if(target == null)
                throw new ArgumentNullException("target");

            // Vial indexes start at 1, so 0 and negative values are rejected.
            if(index < 1)
                throw new ArgumentOutOfRangeException("index", "Must be > 0");

            return _dataService.CreateVial(target, index, this.ScopeId);
        }

        public IMachineObjectData GetVolatileObject(Telbezo.Palplus.Base.MachineObjectReference machineObjectReference)
        {
            if(machineObjectReference == null)
                throw new ArgumentNullException("machineObjectReference");

            return _dataService.GetVolatileObject(machineObjectReference, Palplus.Base.ParameterFramework.ParameterFragment.HardwareRead, this.ScopeId);
        }

        
        public void RequestAbort()
        {
            this.RequestAbort(true);
        }

        /// <summary>
        /// Requests the cancellation of this core execution session.
        /// </summary>
        /// <param name="includeAllSessions">true to cancel all activities sessions else current session</param>
        /// <remarks>
        /// It will stop any robot movement independently from the state and execution status. Some activities might not support
        /// the abortion and do not know when to stop if they are not required by the move control planner.
        /// We do not guarantee to STOP any activity of this or any other core.
        /// A soft stop basically stops the robot from doing any movements of its robot arms.This is because the movements are restricted by the robot vision and other safety systems.
        /// Other movements that are not depending on robot arms will not stop with a robot move stop. Always also request session stop using RequestSessionStop to secure additional session stops.
        /// </remarks>
        public void RequestAbort(bool includeAllSessions)
        {
            // The default chosen by RequestAbort() aborts every session of this client, not only
            // this scope.
            if (includeAllSessions)
            {
                _executionService.AbortActivity(_clientId);
            }
            else
            {
                _executionService.AbortActivitySession(_clientId, ScopeId);
            }
        }

        public void EmitStatusMessage(Telbezo.Palplus.Base.StatusMessage statusMessage)
        {
            _statusService.EmitStatusMessage(ScopeId, statusMessage);
        }

        /// <summary>
        /// Emits the specified activity event from the core instance.
        /// Only use prefedined custom activity event emit constants as defined in the TelbezoDescriptor.XmlNS.ActivitiesNamespace.ActivityEvents 
        /// </summary>
        public void EmitActivityEvent(ActivityEventData activityEvent)
        {
            _executionService.EmitActivityEvent(ScopeId, activityEvent);
        }

        /// <summary>
        /// Gets all activity events and return a collection with the activity data objects including the activity of the event.
        /// </summary>
        public IEnumerable<ActivityEventData> GetActivityEvents()
        {
            return _executionService.GetActivityEvents(ScopeId);
        }

        /// <summary>
        /// Suspends the system features that have been specified until they are resumed.
        /// </summary>
        /// <param name="systemFeatures">Specifies which system features to suspend</param>
        public void SuspendSystemFeatures(Palplus.Base.SystemFeature systemFeatures)
        {
            _executionService.SuspendSystemFeatures(ScopeId, systemFeatures);
        }

        /// <summary>
        /// Resumes the system features that have been specified
        /// </summary>
        public void ResumeSystemFeatures(Palplus.Base.SystemFeature systemFeatures)
        {
            _executionService.ResumeSystemFeatures(ScopeId, systemFeatures);
        }

        public uint ScopeId { get; }

        /// <summary>
        /// The _closed flag makes Close and Dispose safe to call repeatedly; the service close runs
        /// once, and it is marked closed only if that call returns.
        /// </summary>
        public void Close()
        {
            if (!_closed)
            {
                _executionService.CloseActivitySession(ScopeId);
                _closed = true;
            }
        }

        public void Dispose()
        {
            this.Close();
        }

    }
}
