using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the job queue. The actions start all jobs, the jobs from the selected one on, or the
    /// selected job alone, and add a job.
    /// </summary>
    public class JobListScreenModel : ListScreenModelBase
    {
        private List<string> jobList = new List<string>();

        public JobListScreenModel()
        {
            var menuPath = new string[0];
            AddUserAction(new StartSingleJobUserAction(this, menuPath));
            AddUserAction(new StartFromSelectedJobUserAction(this, menuPath));
            AddUserAction(new StartJobsUserAction(this, menuPath));
            AddUserAction(new ActivateMethodTypeListScreenUserAction(this, menuPath));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_JobQueue; }
        }

        /// <summary>
        /// Gets the jobs of the queue, in queue order.
        /// </summary>
        public List<string> JobList
        {
            get { return jobList; }
        }

        /// <summary>
        /// Gets the selected job (null when none is selected).
        /// </summary>
        public string SelectedJob
        {
            get { return SelectedItemObject as string; }
        }

        /// <summary>
        /// Gets the jobs from the selected one to the end of the queue.
        /// </summary>
        public List<string> SelectedJobList
        {
            get { return SelectedIndex < 0 ? new List<string>() : jobList.Skip(SelectedIndex).ToList(); }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            jobList = Controller.MachineServices.ScriptStorageService.GetJobQueue().ToList();
            return jobList.Select(job => Item(job, job)).ToList();
        }
    }
}
