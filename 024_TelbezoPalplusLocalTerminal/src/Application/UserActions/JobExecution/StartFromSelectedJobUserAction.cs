namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
    using System;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// UserAction for <see cref="JobListScreenModel"/>.
    /// </summary>
    internal class StartFromSelectedJobUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(StartFromSelectedJobUserAction).FullName);
        #endregion

        #region fields

        private readonly JobListScreenModel jobListScreenModel;

        #endregion

        #region constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="StartFromSelectedJobUserAction" /> class.
        /// </summary>
        /// <param name="jobListScreenModel">
        ///   the screen model
        /// </param>
        public StartFromSelectedJobUserAction(JobListScreenModel jobListScreenModel, System.Collections.Generic.IEnumerable<string> menuPath)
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
                // The label uses the selected job name up to the first dot. For example,
                // "Rinse.job" gives "Rinse" and "A.B.C" gives "A", while a name without a dot is
                // used whole. With no selection the placeholder is filled with an empty string.
                string selectedJob = string.Empty;

                if (!string.IsNullOrEmpty(this.jobListScreenModel.SelectedJob))
                {
                    selectedJob = this.jobListScreenModel.SelectedJob.Split('.').ElementAt(0);
                }

                return string.Format(
                        TerminalResources.MenuItem_StartFromJob, 
                        selectedJob);
            }
        }

        public override bool HasPermission(AccessLevels role)
        {
            // Every role may use this action, so availability depends only on a controller and a
            // selection.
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
            try
            {
                var controller = this.jobListScreenModel.Controller;
                if(controller == null)
                {
                    return;
                }

                // Hands the model's SelectedJobList to the execution screen. The single-job action
                // passes one job instead, and the all-jobs action passes the full JobList.
                controller.ActivateNextScreen(new JobExecutionScreenView(),
                    new JobExecutionScreenModel(this.jobListScreenModel.SelectedJobList));
            }
            catch (Exception ex )
            {
                // Any exception while opening the execution screen is swallowed and logged at
                // debug level only, so the caller sees no failure.
                logger.Debug(ex.Message);
                logger.Debug(ex.StackTrace);
            }
        }
    }
}
