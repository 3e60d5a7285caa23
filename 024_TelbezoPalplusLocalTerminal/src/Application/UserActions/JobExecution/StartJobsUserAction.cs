namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// UserAction for <see cref="JobListScreenModel"/>.
    /// </summary>
    internal class StartJobsUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(StartJobsUserAction).FullName);
        #endregion

        #region fields

        private readonly JobListScreenModel jobListScreenModel;

        #endregion

        #region constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="StartJobsUserAction" /> class.
        /// </summary>
        /// <param name="jobListScreenModel">
        ///   the screen model
        /// </param>
        public StartJobsUserAction(JobListScreenModel jobListScreenModel, System.Collections.Generic.IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_DeleteModule, menuPath)
        {
            if (jobListScreenModel == null) throw new ArgumentNullException("jobListScreenModel");

            this.jobListScreenModel = jobListScreenModel;
        }
        
        #endregion

        /// <summary>
        /// Gets the Text.
        /// </summary>
        /// <value>The Text.</value>
        public override string Text
        {
            get
            {
                // The placeholder is always filled with an empty string, so the label names no job
                // even when one is selected.
                return string.Format(
                    TerminalResources.MenuItem_StartJob,
                    string.Empty);
            }
        }

        public override bool HasPermission(AccessLevels role)
        {
            // Every role may use this action.
            return true;
        }


        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// Once this is <c>true</c>, it is guaranteed that the action can be executed.
        /// This carries <see cref="AbstractUserAction.IsExecutable"/> on.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                var controller = this.jobListScreenModel.Controller;
                if (controller == null)
                {
                    return false;
                }

                // Availability still requires a selected job, although Execute passes the whole
                // JobList.
                return this.HasPermission(controller.UserRole)
                       && !String.IsNullOrEmpty(this.jobListScreenModel.SelectedJob);
            }
        }

        public override bool IsExecutable
        {
            get
            {
                // Runs only while the machine is idle or waiting, and needs a selected job.
                return this.jobListScreenModel.IsMachineIdleOrWaiting() && !String.IsNullOrEmpty(this.jobListScreenModel.SelectedJob);
            }
        }

        /// <summary>
        ///   Executes this instance method.
        /// </summary>
        public override void Execute()
        {
            var controller = this.jobListScreenModel.Controller;
            if(controller == null)
            {
                return;
            }

            // Unlike the other start actions there is no try/catch here, so exceptions from
            // creating or activating the screen reach the caller.
            controller.ActivateNextScreen(new JobExecutionScreenView(), new JobExecutionScreenModel(this.jobListScreenModel.JobList));
        }
    }
}
