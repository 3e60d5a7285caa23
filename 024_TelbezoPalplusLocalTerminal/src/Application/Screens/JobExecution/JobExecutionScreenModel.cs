/*
 * Runs the named jobs once through the controller's job executor. It reloads its list of the
 * executor's jobs whenever a sample changes state or the run finishes. Activation subscribes to
 * sample-state changes and starts the jobs on the first activation only; deactivation removes both
 * event handlers. Status and error messages from the executor arrive through the
 * IJobObservingScreen callbacks and are shown in InfoText.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Runs the given jobs through the terminal's job executor and shows their progress: each change
    /// of a sample's state and the end of the run reload the list.
    /// </summary>
    public class JobExecutionScreenModel : ListScreenModelBase, IJobObservingScreen
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(JobExecutionScreenModel).FullName);

        private readonly List<string> jobNames;
        /// <summary>
        /// Makes sure the jobs start only once per model, even when the screen is activated again
        /// after another screen.
        /// </summary>
        private bool started;
        private string statusMessage = string.Empty;

        public JobExecutionScreenModel(IEnumerable<string> jobNames)
        {
            if (jobNames == null)
            {
                throw new ArgumentNullException("jobNames");
            }

            this.jobNames = jobNames.ToList();
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_JobQueue; }
        }

        public void OnStatusMessageChanged(string message)
        {
            // A null message is stored as empty. Each status message also reloads the list so the
            // counts shown stay current.
            statusMessage = message ?? string.Empty;
            InfoText = statusMessage;
            ReloadItems();
        }

        public void OnErrorMessageChanged(string message)
        {
            // Error messages replace InfoText but leave the list as it is.
            InfoText = message ?? string.Empty;
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // Each entry reads like "Name: Status (done/total)", for example "Job1: Running
            // (2/5)".
            return Controller.JobExecutor.JobLists
                .Select(job => Item(
                    string.Format(CultureInfo.CurrentCulture, "{0}: {1} ({2}/{3})", job.Name, job.JobStatus, job.SamplesDone, job.NumberOfSamples),
                    job))
                .ToList();
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            if (Controller != null)
            {
                // Subscribed on every activation and removed in HandleScreenDeactivated, so only
                // one subscription is active at a time.
                Controller.MachineServices.SampleExecutionService.SampleStateChanged += HandleSampleStateChanged;
                if (!started)
                {
                    started = true;
                    StartJobs();
                }
            }

            base.HandleScreenActivated(sender, e);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            if (Controller != null)
            {
                Controller.JobExecutor.JobExecutionFinished -= HandleJobExecutionFinished;
                Controller.MachineServices.SampleExecutionService.SampleStateChanged -= HandleSampleStateChanged;
            }
        }

        private void StartJobs()
        {
            var controller = Controller;
            var storage = controller.MachineServices.ScriptStorageService;
            var samples = new List<SampleData>();
            // The executor checks its job list before the finished handler is attached and the new
            // samples are queued.
            controller.JobExecutor.CheckJobList();
            // The handler is attached before ExecuteJobs, so a run that finishes at once still
            // reloads the list.
            controller.JobExecutor.JobExecutionFinished += HandleJobExecutionFinished;
            try
            {
                // One SampleData is built per job name, with the job's method looked up by name.
                // If any lookup throws, ExecuteJobs is never reached and none of the jobs start.
                foreach (var jobName in jobNames)
                {
                    var job = storage.GetJob(jobName);
                    samples.Add(new SampleData
                    {
                        JobDescription = job,
                        MethodDescription = storage.GetMethod(job.MethodName),
                        AssociatedJobName = jobName
                    });
                }

                controller.JobExecutor.ExecuteJobs(samples);
            }
            catch (Exception exception)
            {
                // Every exception is caught here, so a failure to start shows its message instead
                // of leaving the screen.
                logger.Error(exception, "Starting the jobs failed.");
                InfoText = exception.Message;
            }
        }

        private void HandleSampleStateChanged(object sender, SampleStateChangedEventArgs e)
        {
            var controller = Controller;
            if (controller != null)
            {
                // RunInUIThread rebuilds the list on the UI thread, whichever thread raised the
                // event.
                controller.TerminalShell.RunInUIThread(ReloadItems);
            }
        }

        private void HandleJobExecutionFinished(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller != null)
            {
                controller.TerminalShell.RunInUIThread(ReloadItems);
            }
        }
    }
}
