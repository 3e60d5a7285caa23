/*
 * Runs a queue of jobs one after another on the machine's sample execution service, using
 * SampleListProcessor for the session, the scheduler lock and sample starts. ExecuteJobs appends
 * new JobData entries and, when no job is Running, prepares the robot and starts the first Created
 * job. From then on, progress is driven by UpdateStatus, which is fed sample state changes. It
 * records each change on the running job and starts further batches of that job while its range is
 * not exhausted. It then moves to the next Created job, reopening the session when the connection
 * role differs. When the queue runs out or a start fails, it unlocks the scheduler, closes the
 * session and raises JobExecutionFinished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using NLog;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution
{
    internal class JobExecutor
    {
        #region Private Members

        private readonly TerminalController _controller;
        private readonly SampleListProcessor _sampleProcessor = new SampleListProcessor();

        /// <summary>
        /// Keeps every job since the last clear, Done ones included; CheckJobList empties it only
        /// when no job is unfinished.
        /// </summary>
        private readonly List<JobData> _jobLists = new List<JobData>();
        #endregion

        #region Constructor

        public JobExecutor(TerminalController controller)
        {
            _controller = controller;
        }

        #endregion

        #region public members

        public string ClientId
        {
            get { return _sampleProcessor.ClientId; }
        }

        public bool IsRunning
        {
            // True while any job is Created or Running; an empty list gives false.
            get { return JobLists?.FirstOrDefault(p => p.JobStatus != JobData.JobStates.Done) != null; }
        }

        public IEnumerable<JobData> JobLists => _jobLists;

        public void CheckJobList()
        {
            if (!IsRunning)
            {
                _jobLists.Clear();
            }
        }

        /// <summary>
        /// When set, the next state change marks the running job as failed. Once the processor is
        /// idle, that job is finished and every queued Created job is cancelled. ExecuteJobs resets
        /// the flag only when it gets a non-empty list.
        /// </summary>
        public bool IsStopRequested { get; set; }

        #endregion

        #region excecution
        /// <summary>
        /// The input is materialized once. An empty sequence raises JobExecutionFinished at once,
        /// and nothing is queued.
        /// </summary>
        public void ExecuteJobs(IEnumerable<SampleData> jobLists)
        {
            if (jobLists == null)
            {
                throw new ArgumentNullException(nameof(jobLists));
            }
            var sampleList = jobLists.ToList();
            if (!sampleList.Any())
            {
                FireJobExecutionFinishedEvent();
                return;
            }
            IsStopRequested = false;
            //create jobs
            foreach (var sampleData in sampleList)
            {
                _jobLists.Add(new JobData(sampleData));
                Logger.Debug("{0} created and added to list.", sampleData.AssociatedJobName);
            }
            //exit method if there is a job that is already running
            if (JobLists.FirstOrDefault(p => p.JobStatus == JobData.JobStates.Running) != null)
            {
                return;
            }

            //Job List starten und weiter abbarbeiten 
            var createdJob = _jobLists.FirstOrDefault(p => p.JobStatus == JobData.JobStates.Created);
            if (createdJob != null) //something is created, that means i can start with that one
            {
                Logger.Debug("Start processing of job list {0}", createdJob.Name);
                // robotPrepared records whether the session and lock were acquired, so the catch
                // releases only what exists. On failure every job, including earlier queued ones,
                // is marked Done, and the exception propagates without raising
                // JobExecutionFinished.
                var robotPrepared = false;
                try
                {
                    PrepareRobotForSampleExecution(createdJob.ConnectionRole);
                    robotPrepared = true;
                    ExecuteSingleJob(createdJob);
                }
                catch (Exception ex)
                {
                    foreach (var job in _jobLists)
                    {
                        job.JobStatus = JobData.JobStates.Done;
                    }
                    if (robotPrepared)
                    {
                        ReleaseRobotAfterSampleExecution();
                    }
                    Logger.Debug("Error in ExecuteJobs(..). {0}", ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// The order is: open a session for the role, lock the scheduler, then reset the scheduler
        /// settings. ReleaseRobotAfterSampleExecution undoes the lock and the session in reverse
        /// order.
        /// </summary>
        private void PrepareRobotForSampleExecution(string connectionRole)
        {
            Logger.Debug("Prepare robot for sample processing");

            Logger.Debug("Open session with connection role {0}", connectionRole);
            _sampleProcessor.OpenSession(_controller.MachineServices.LocalService, connectionRole);

            _sampleProcessor.LockScheduler(_controller.MachineServices.SchedulerAdministrationService);

            Logger.Debug("Set scheduler settings to default values");
            _sampleProcessor.ResetSchedulerSettings(_controller.MachineServices.SchedulerAdministrationService);
        }

        /// <summary>
        /// The job becomes Running only after StartSampleExecution returns, so if that call throws,
        /// the job stays Created. The returned IDs are registered so later state changes can be
        /// matched; a repeated call for the same job adds the next batch's IDs to the same
        /// dictionary.
        /// </summary>
        private void ExecuteSingleJob(JobData job)
        {
            var sampleIds = _sampleProcessor.StartSampleExecution(_controller.MachineServices.SampleExecutionService, job);
            job.JobStatus = JobData.JobStates.Running;
            job.AddSampleIds(sampleIds);
        }

        private void ReleaseRobotAfterSampleExecution()
        {
            _sampleProcessor.UnLockScheduler(_controller.MachineServices.SchedulerAdministrationService);
            _sampleProcessor.CloseSession(_controller.MachineServices.LocalService);
        }

        public void UpdateStatus(SampleStateChangedEventArgs e)
        {
            // The processor is updated first so that IsRunnig reflects this change. If no job is
            // Running, the change reaches only the processor.
            _sampleProcessor.UpdateStatus(e);
            var job = JobLists.FirstOrDefault(p => p.JobStatus == JobData.JobStates.Running);
            if (job != null)
            {
                job.UpdateSampleState(e.SampleId, e.NewState);
                if (e.NewState == SampleState.Error || e.NewState == SampleState.Refused || IsStopRequested)
                {
                    job.HasError = true;
                }
                // A failed job is finished only once the processor has nothing running. Cancelling
                // all Created jobs means the lookup below finds none, so the robot is released and
                // the finished event is raised.
                if (!_sampleProcessor.IsRunnig && job.HasError)
                {
                    job.JobStatus = JobData.JobStates.Done;
                    foreach (var jobData in JobLists)
                    {
                        if (jobData.JobStatus == JobData.JobStates.Created)
                        {
                            jobData.JobStatus = JobData.JobStates.Done;
                        }
                    }
                }
                if (_sampleProcessor.IsRunnig)
                {
                    return;
                }

                if (!_sampleProcessor.IsRunnig)
                {
                    Logger.Debug("job {0} is done.", job.Name);
                    // When the processor goes idle but NextSampleIndex has not passed
                    // LastSampleIndex, the same job is started again and the robot stays prepared.
                    if (!job.AreAllSamplesCreated && job.JobStatus != JobData.JobStates.Done) //not all samples created, so we start next sample
                    {
                        ExecuteSingleJob(job);
                        return;
                    }
                    job.JobStatus = JobData.JobStates.Done;
                }
                var createdJob = _jobLists.FirstOrDefault(p => p.JobStatus == JobData.JobStates.Created);
                if (createdJob != null) //something is created, that means we can start with next job
                {
                    Logger.Debug("Now It is Sample List {0} turn.", createdJob.Name);
                    //we need to check for new connection role that needs a new connection session --(role change)
                    if (createdJob.ConnectionRole != job.ConnectionRole)
                    {
                        Logger.Debug("ConnectionRole changed from {0} to {1}", job.ConnectionRole, createdJob.ConnectionRole);
                        ReleaseRobotAfterSampleExecution();
                        PrepareRobotForSampleExecution(createdJob.ConnectionRole);
                    }
                    try
                    {
                        ExecuteSingleJob(createdJob);
                    }
                    catch (Exception ex)
                    {
                        // Here a session always exists, so the robot is released unconditionally.
                        // Unlike ExecuteJobs, this path raises JobExecutionFinished before
                        // rethrowing.
                        foreach (var queuedJob in _jobLists)
                        {
                            queuedJob.JobStatus = JobData.JobStates.Done;
                        }
                        ReleaseRobotAfterSampleExecution();
                        Logger.Debug("Error in UpdateStatus(..). {0}", ex.Message);
                        FireJobExecutionFinishedEvent();
                        throw;
                    }
                }
                else
                {
                    // The queue is empty: release the robot and notify listeners.
                    ReleaseRobotAfterSampleExecution();
                    Logger.Debug("Job List execution finished.");
                    FireJobExecutionFinishedEvent();
                }
            }
        }

        public event EventHandler<EventArgs> JobExecutionFinished;

        private void FireJobExecutionFinishedEvent()
        {
            JobExecutionFinished?.Invoke(this, new EventArgs());
        }
        
        #endregion

        /// <summary>
        /// For each parameter holding a MachineObjectReference that the data service cannot
        /// resolve, it looks up objects by the same name. On a hit it overwrites the value in place
        /// with the first match's reference. Parameters it cannot repair have their descriptions
        /// returned, so an empty result means every reference now resolves. Values of other types
        /// are left untouched.
        /// </summary>
        internal IEnumerable<IParameterDescription> AdjustParameters(IEnumerable<IParameter> parameters)
        {
            var dataService = _controller.MachineServices.DataService;
            var problems = new List<IParameterDescription>();

            foreach (var parameter in parameters)
            {
                if (parameter.Value is MachineObjectReference machineObjRef && dataService.GetMachineObject(machineObjRef) == null)
                {
                    var machineObject = dataService.GetMachineObjectByName(machineObjRef.ObjectName).FirstOrDefault();
                    if (machineObject == null)
                    {
                        problems.Add(parameter.ParameterDescription);
                    }
                    else
                    {
                        parameter.Value = machineObject.GetReference(); //jetzt mit neuem Objekt setzen, damit dieses gefunden wird
                    }
                }
            }

            return problems;
        }

        private static readonly Logger Logger = LogManager.GetLogger(typeof(JobExecutor).FullName);
    }
}
