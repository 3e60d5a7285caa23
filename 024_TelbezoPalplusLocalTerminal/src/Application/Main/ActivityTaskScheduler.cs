using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NLog;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusApi.Task.Channels;


using CancellationToken = Telbezo.Palplus.PalPlusApi.Task.CancellationToken;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    public class ActivityTaskScheduler : TaskScheduler
    {
        #region Static
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ActivityTaskScheduler).FullName);

        /// <summary>
        /// Create a task that executes the specified activity.
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public static Task<IActivityResultData> CreateActivityTask(IActivityData activity)
        {
            return new Task<IActivityResultData>(() => { return null; }, activity);
        }

        /// <summary>
        /// Create a task that executes the specified activity.
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="creationOptions"></param>
        /// <returns></returns>
        public static Task<IActivityResultData> CreateActivityTask(IActivityData activity, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
        {
            return new Task<IActivityResultData>(() => { return null; }, activity, cancellationToken, creationOptions);
        }

        /// <summary>
        /// Create a task that executes the specified activities.
        /// </summary>
        /// <param name="activities"></param>
        /// <returns></returns>
        public static Task<IActivityResultData[]> CreateActivityTask(IEnumerable<IActivityData> activities)
        {
            return new Task<IActivityResultData[]>(() => { return null; }, activities.ToArray());
        }

        /// <summary>
        /// Create a task that executes the specified activities.
        /// </summary>
        /// <param name="activities"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="creationOptions"></param>
        /// <returns></returns>
        public static Task<IActivityResultData[]> CreateActivityTask(IEnumerable<IActivityData> activities, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
        {
            return new Task<IActivityResultData[]>(() => { return null; }, activities.ToArray(), cancellationToken, creationOptions);
        }
        #endregion

        private string _scopeName = string.Empty;
        private IActivitySession _activitySession;

        private readonly IPalMachineServices _machineServices;
        private readonly RobotResources _resource;

        /// <summary>
        /// Create a new instance of ActivityTaskScheduler
        /// </summary>
        /// <param name="machineServices">Machine services</param>
        public ActivityTaskScheduler(IPalMachineServices machineServices, RobotResources resource)
            : base(new ThreadPoolSynchronizationContext())
        {
            if (machineServices == null)
                throw new ArgumentNullException("machineServices");

            _machineServices = machineServices;
            _resource = resource;
            Enabled = true;
        }

        /// <summary>
        /// If not session is running, start a new session with the specified scope name.
        /// </summary>
        /// <param name="scopeName"></param>
        public void StartSession(string scopeName)
        {
            if (_activitySession != null)
                throw new InvalidOperationException(
                    string.Format("Can't start session with scope {0}, while session with scope {1} is still running.",
                                  scopeName, _scopeName));

            this._scopeName = scopeName;
            _machineServices.ControlService.IsTerminalOperation = true;
        }

        /// <summary>
        /// End the session.
        /// </summary>
        public void EndSession()
        {
            if (_activitySession != null)
            {
                _activitySession.Dispose();
                Logger.Info("Activity Session disposed. ScopeName: {0}", _scopeName);
                _activitySession = null;
            }
            _machineServices.ControlService.IsTerminalOperation = false;
        }

        /// <summary>
        /// Gets the activity session.
        /// </summary>
        public IActivitySession ActivitySession
        {
            get { return _activitySession; }
        }

        /// <summary>
        /// Refuse the specified task.
        /// </summary>
        /// <param name="task"></param>
        /// <param name="refusedReason"></param>
        public void Refuse(Task<IActivityResultData> task, string refusedReason)
        {
            if (task == null)
                throw new ArgumentNullException("task");

            base.CompleteWithRefuse(task, null, refusedReason == null ? string.Empty : refusedReason);
        }

        /// <summary>
        /// Processes the task.
        /// </summary>
        /// <param name="task"></param>
        protected override void OnProcessTask(Telbezo.Palplus.PalPlusApi.Task.Task task)
        {
            bool returnCollection = true;
            IActivityData[] activities = task.AsyncState as IActivityData[];
            if (activities == null)
            {
                IActivityData activity = task.AsyncState as IActivityData;
                if (activity == null)
                    throw new InvalidOperationException(
                        "The specified task can not be executed with an ActivityTaskScheduler");

                returnCollection = false;
                activities = new[] { activity };
            }

            IActivitySession session = null;
            IAsyncResult asyncResult = null;
            try
            {
                if (_activitySession == null)
                    _activitySession = OpenSession();

                session = _activitySession;
                asyncResult = session.BeginExecuteActivities(activities, null);
            }
            catch (PalException exception)
            {
                // If exception is reason to refuse the task, refuse
                // mark as error if different error occurs.
                base.CompleteWithRefuse(task, exception, exception.Message);
            }

            if (asyncResult != null)
            {
                if (!asyncResult.CompletedSynchronously)
                {
                    // Use Timeouts to make sure this method stops if being aborted. If
                    // so, don't bother completing the task since all is shutting down
                    // anyway
                    WaitHandle handle = asyncResult.AsyncWaitHandle;
                    while (!handle.WaitOne(1000, false))
                    {
                        if (IsAbortPending) return;
                    }
                }

                try
                {
                    IActivityResultData[] resultData = session.EndExecuteActivities(asyncResult, true).ToArray();
                    base.CompleteWithSucceed(task, returnCollection ? resultData : resultData.FirstOrDefault());
                }
                catch (TimeoutException exception)
                {
                    throw new PalOperationFailedException("Timeout exception while executing Activity", exception);
                }
            }
        }

        private bool TestUIThread()
        {
            var ctx = SynchronizationContext.Current;

            if (ctx != null)
            {
                if (ctx.GetType().Name.Contains("FormsSynchronizationContext"))
                {
                    Logger.Info("Suspending UI-thread is not best practice!");
                }
            }
            return true;
        }

        #region Open Session

        /// <summary>
        /// Create a proxy for the activity execution service.
        /// </summary>
        /// <returns></returns>
        private IActivitySession OpenSession()
        {
#if DEBUG
            TestUIThread();
#endif
            return _machineServices.ExecutionService.BeginActivitySession(_machineServices.ControlService.ClientId, _resource, _scopeName);
        }

        #endregion
    }
}
