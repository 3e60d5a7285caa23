namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// UserAction for <see cref="JobListScreenModel"/>.
    /// </summary>
    internal class StartSingleJobUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(StartSingleJobUserAction).FullName);
        #endregion

        #region fields

        private readonly JobListScreenModel jobListScreenModel;

        #endregion

        #region constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="StartSingleJobUserAction" />
        ///   class.
        /// </summary>
        /// <param name="jobListScreenModel">
        ///   the screen model
        /// </param>
        public StartSingleJobUserAction(JobListScreenModel jobListScreenModel, System.Collections.Generic.IEnumerable<string> menuPath)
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
                // "Rinse.job" gives "Rinse", and a name without a dot is used whole. With no
                // selection the placeholder gets an empty string.
                string selectedJob = string.Empty;

                if(!string.IsNullOrEmpty(this.jobListScreenModel.SelectedJob))
                {
                    selectedJob = this.jobListScreenModel.SelectedJob.Split('.').ElementAt(0);
                }

                return string.Format(
                        TerminalResources.MenuItem_StartJob, 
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

                // Needs a controller and a selected job; with neither, the action is hidden.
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

                // Wraps the single selected job in a one-element list, e.g. ["Rinse.job"], keeping
                // the full name including the part after the dot.
                controller.ActivateNextScreen(new JobExecutionScreenView(), new JobExecutionScreenModel(new List<string> { this.jobListScreenModel.SelectedJob }));
            }
            catch (Exception ex)
            {
                // Any exception while opening the execution screen is swallowed and logged at
                // debug level only.
                logger.Debug( ex.Message);
                logger.Debug( ex.StackTrace);
            }
        }
    }
}
