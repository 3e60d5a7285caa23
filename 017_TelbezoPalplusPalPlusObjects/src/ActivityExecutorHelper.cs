namespace Telbezo.Palplus.PalPlusObjects
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Provides default implementations for common Activity related tasks.
    /// </summary>
    public class ActivityExecutorHelper
    {
        private IServiceFactory serviceFactory;

        private ActivityFactory activityFactory;

        /// <summary>
        /// Gets the service which manages machinecontrol and execution related tasks.
        /// </summary>
        public IMachineExecutionService executionService;

        /// <summary>
        /// Gets the service which controls resource locking and unlocking in the core api.
        /// </summary>
        private IMachineControlService controlService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityExecutorHelper"/> class.
        /// </summary>
        /// <param name="factory">The service factory.</param>
        public ActivityExecutorHelper(IServiceFactory factory)
        {
            this.serviceFactory = factory;
            // The factory reads activity descriptions from this data service, so activities made
            // through Create carry the description the core reports for their model name.
            this.activityFactory = new ActivityFactory(factory.GetService<IMachineDataService>());
            // Lock, Unlock and BeginSession all pass this control service's ClientId, so every
            // resource and session is held on behalf of that one client.
            this.controlService = factory.GetService<IMachineControlService>();
            this.executionService = factory.GetService<IMachineExecutionService>();
        }

        /// <summary>
        /// Locks a given <see cref="RobotResources"/>.
        /// </summary>
        /// <param name="resource">Resource to lock.</param>
        /// <returns>True, if the resource has been locked.</returns>
        public bool Lock(RobotResources resource)
        {
            // Unlock passes the same ClientId, so a Lock and an Unlock from one helper address the
            // same owner.
            return this.controlService.LockResource(this.controlService.ClientId, resource);
        }

        /// <summary>
        /// Unlocks a given <see cref="RobotResources"/>.
        /// </summary>
        /// <param name="resource">The resource to unlock.</param>
        /// <returns>True if the resource has been unlocked.</returns>
        public bool Unlock(RobotResources resource)
        {
            return this.controlService.UnlockResource(this.controlService.ClientId, resource);
        }

        /// <summary>
        /// Begins a new machine session given a <see cref="RobotResources"/> and a specific scope name.
        /// </summary>
        /// <param name="resource">The robot resource.</param>
        /// <param name="scopeName">The name of the scope.</param>
        /// <returns>The new session.</returns>
        public IActivitySession BeginSession(RobotResources resource, string scopeName)
        {
            // The session is bound to this client and the given resource. The caller owns the
            // returned session and has to dispose it.
            return this.executionService.BeginActivitySession(this.controlService.ClientId, resource, scopeName);
        }

        /// <summary>
        /// Executes a given Activity and await the result data.
        /// May throw exceptions.
        /// </summary>
        /// <param name="activity">The activity to execute.</param>
        /// <param name="resource">Requested robot resource for activity execution.</param>
        /// <param name="scopeName">Name of the activity session scope.</param>
        /// <returns>The activity result.</returns>
        public IActivityResultData ExecuteActivity(IActivityData activity, RobotResources resource, string scopeName)
        {
            // The session is disposed when the method returns or throws, so it lives only for this
            // one activity.
            using (IActivitySession activitySession = this.BeginSession(resource, scopeName))
            {
                // No callback or state is given. EndExecuteActivity then waits for the result,
                // which makes this call synchronous for the caller.
                IAsyncResult asyncResult = activitySession.BeginExecuteActivity(activity, null);
                return activitySession.EndExecuteActivity(asyncResult);
            }
        }

        /// <summary>
        /// Creates activity by name given in the activity attribute.
        /// </summary>
        /// <typeparam name="TActivity">The ModelObject of the data object.</typeparam>
        /// <returns>A new instance of TActivity.</returns>
        public TActivity Create<TActivity>() where TActivity : ActivityData, new()
        {
            return this.activityFactory.Create<TActivity>();
        }
    }
}
