/*
 * Drives an overlapping schedule chart. UpdateSchedule builds or refreshes JobViewModels and their
 * action blocks from sample DTOs, UpdateSampleState and UpdateScheduleActionBlockV4 apply runtime
 * updates, and ExecutionEndTime follows the latest job end. StartExecution expects
 * ExecutionStartTime to be set first; it clears the jobs and starts a one-second timer that keeps
 * ElapsedTime as the seconds since the start. FinishedSchedule stops the timer and zeroes
 * ElapsedTime. Action block events are applied on the Dispatcher passed to the constructor, while
 * the other update methods change the jobs on whatever thread calls them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Windows.Threading;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    ///     Overlapping Chart ViewModel
    /// </summary>
    public class OverlappingChartViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Period in seconds; StartTimeLineTimer multiplies it by 1000 because System.Timers.Timer
        /// takes milliseconds.
        /// </summary>
        private const double TimeLineTimerInterval = 1.0;

        /// <summary>
        /// Raised after schedule-wide changes (start, sample state change, clear) so listeners
        /// treat the whole chart as changed rather than one property.
        /// </summary>
        internal const string ScheduleProperty = "Schedule";

        private double _elapsedTime;
        private DateTime _executionEndTime;
        private DateTime _executionStartTime;
        private bool _isNewScheduler;

        private Timer _timelineTimer;
        /// <summary>
        /// Owns every job view model of the current schedule; ObservableJobCollection supplies the
        /// AddRange used by UpdateSchedule.
        /// </summary>
        private readonly ObservableJobCollection _scheduledJobs = new ObservableJobCollection();

        private Dispatcher Dispatcher { get; }
        

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///     Contructor
        /// </summary>
        /// <param name="dispatcher">dispatcher should be passed in only for unit tests</param>
        public OverlappingChartViewModel(Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
        }

        /// <summary>
        ///     starttime of execution
        /// </summary>
        public DateTime ExecutionStartTime
        {
            get => _executionStartTime;
            set
            {
                // An equal value returns early, so assigning the same start time again raises no
                // notification; the end time setter works the same way.
                if (value.CompareTo(_executionStartTime) == 0)
                    return;
                _executionStartTime = value;
                OnPropertyChanged(() => ExecutionStartTime);
            }
        }

        /// <summary>
        ///     endtime of execution
        /// </summary>
        public DateTime ExecutionEndTime
        {
            get => _executionEndTime;
            set
            {
                if (value.CompareTo(_executionEndTime) == 0)
                    return;
                _executionEndTime = value;

                OnPropertyChanged(() => ExecutionEndTime);
            }
        }

        /// <summary>
        ///     timeelapsed since StartTime
        /// </summary>
        public double ElapsedTime
        {
            get => _elapsedTime;
            set
            {
                // Unlike the time setters, this notifies on every assignment, so each timer tick
                // updates the view even when the value repeats.
                _elapsedTime = value;
                OnPropertyChanged(() => ElapsedTime);
            }
        }

        /// <summary>
        ///     Collection containing schedules.
        ///     This will be the ItemsSource of the Chart
        /// </summary>
        public ObservableCollection<JobViewModel> ScheduledJobs => _scheduledJobs;

        /// <summary>
        ///     starts the timeline with 1 second interval
        /// </summary>
        private void StartTimeLineTimer()
        {
            // The timer is created once and then reused; later calls only restart it, so each
            // timer gets the Elapsed handler a single time.
            if (_timelineTimer == null)
            {
                _timelineTimer = new Timer(TimeLineTimerInterval * 1000);
                _timelineTimer.Elapsed += (sender, args) =>
                {
                    // Elapsed fires on a thread-pool thread, so this value and its notification do
                    // not come from the UI thread. Example: a start of 10:00:00 and a tick at
                    // 10:00:05.5 give 5.5.
                    ElapsedTime = (DateTime.Now - ExecutionStartTime).TotalSeconds;
                };
            }
            _timelineTimer.Start();
        }

        /// <summary>
        ///     stops the timeline.
        /// </summary>
        private void StopTimeLineTimer()
        {
            if (_timelineTimer != null)
            {
                _timelineTimer.Stop();
            }
        }

        /// <summary>
        ///     starts the execution of a schedule and triggers the timeline
        /// </summary>
        internal void StartExecution()
        {
            // ExecutionStartTime must already hold the run's start, because ElapsedTime and the
            // end time are both computed from it.
            logger.Debug($@"OverlappingChartViewModel - StartExecution - startTime: {ExecutionStartTime}");
            _scheduledJobs.Clear();
            // Right after Clear the collection is empty, so this leaves ExecutionEndTime
            // unchanged; the end time is set again once UpdateSchedule adds jobs.
            UpdateExecutionEndTime();
            // Set at once so the view has a value before the first tick one second later; it is
            // negative while the start time lies in the future.
            ElapsedTime = (DateTime.Now - ExecutionStartTime).TotalSeconds;
            StartTimeLineTimer();

            OnPropertyChanged(ScheduleProperty);
            logger.Debug($"Execution start Time = {ExecutionStartTime} \nExecution end Time = {ExecutionEndTime} \nElapsed Time = {ElapsedTime}");
        }

        private void UpdateExecutionEndTime()
        {
            // set the endtime of the execution
            if (_scheduledJobs.Count > 0)
            {
                // Job EndTime values are seconds counted from the start, and the largest one fixes
                // the end. Example: a start of 10:00:00 and jobs ending at 40 and 90 give
                // 10:01:30. With no jobs the end time stays as it was.
                var endTime = _scheduledJobs.Max(x => x.EndTime);
                ExecutionEndTime = ExecutionStartTime.AddSeconds(endTime);
            }
        }

        /// <summary>
        ///     stops the execution and the timeline
        /// </summary>
        internal void StopExecution()
        {
            StopTimeLineTimer();
        }

        /// <summary>
        ///     Updates the sample state.
        /// </summary>
        /// <param name="e"></param>
        internal void UpdateSampleState(CollectorSampleStateDto e)
        {
            logger.Debug($@"UpdateSampleState: sampleId {e.SampleId}, JobState: {e.State}");

            // Jobs are matched by sample id; an update for an unknown sample is dropped without
            // notice.
            var jobVm = _scheduledJobs.FirstOrDefault(jobVm1 => jobVm1.Id == e.SampleId);

            if (jobVm == null)
                return;

            jobVm.State = SampleStateToJobStateConverter.ToJobState(e.State);
            OnPropertyChanged(ScheduleProperty);
            logger.Debug($@"{
                DateTime.Now
            } {jobVm.Id}.{jobVm.State} state changed");
        }


        /// <summary>
        ///     Sets or gets if scheduler is in new scheduler mode.
        /// </summary>
        public bool IsNewScheduler
        {
            get => _isNewScheduler;
            set
            {
                // Only JobViewModels created later in UpdateSchedule copy this flag; jobs already
                // in the collection keep the value they were built with.
                _isNewScheduler = value;
                OnPropertyChanged(nameof(IsNewScheduler));
            }
        }

        /// <summary>
        ///     Updates the Schedule View.
        /// </summary>
        /// <param name="sampleListDto">The sample list dto.</param>
        internal void UpdateSchedule(System.Collections.Generic.List<SampleDataDto> sampleListDto)
        {
            // A null list is ignored and leaves the chart as it is.
            if (sampleListDto == null)
                return;

            var jobs = new System.Collections.Generic.List<JobViewModel>();
            foreach (var sampleDataDto in sampleListDto)
            {
                // Samples already shown are updated in place instead of being added again. The
                // check looks only at _scheduledJobs and not at jobs built in this call, so an id
                // repeated within one list yields two jobs.
                if (_scheduledJobs.Any(x => x.Id.Equals(sampleDataDto.SampleId))) // bcs async - if already exist update
                {
                    var job = _scheduledJobs.First(x => x.Id.Equals(sampleDataDto.SampleId));
                    UpdateJob(job, sampleDataDto);
                }
                else
                {
                    // Each new job is built in full, including its action blocks, before it joins
                    // the collection.
                    var jobViewModel = new JobViewModel
                    {
                        Id = sampleDataDto.SampleId,
                        State = SampleStateToJobStateConverter.ToJobState(sampleDataDto.State),
                        IsNewScheduler = IsNewScheduler,
                        Mode = sampleDataDto.Mode
                    };

                    var actionBlocks = new System.Collections.Generic.List<ActionBlockViewModel>();
                    foreach (var actionBlockDataDto in sampleDataDto.ActionBlocks)
                    {
                        // AssociatedJob links each block back to its job so UpdateActionBlock can
                        // ask that job to refresh. The name is the block type's text, and no
                        // nominal wait time is set.
                        var actionBlockVm = new ActionBlockViewModel
                        {
                            GuidId = actionBlockDataDto.Id,
                            Id = actionBlockDataDto.ActionBlockNumber,
                            Name = actionBlockDataDto.Type.ToString(),
                            Type = actionBlockDataDto.Type,
                            NominalWaitTime = null,
                            AssociatedJob = jobViewModel,
                            ExecutingHead = actionBlockDataDto.ExecutingHead,
                            StartTime = actionBlockDataDto.StartTime,
                            Duration = actionBlockDataDto.Duration,
                            State = actionBlockDataDto.State
                        };
                        actionBlocks.Add(actionBlockVm);
                    }
                    jobViewModel.ActionBlocks = actionBlocks;
                    jobs.Add(jobViewModel);
                }
            }

            // New jobs are added in one batch after the loop, and the end time is then recomputed
            // over all jobs, old and new.
            _scheduledJobs.AddRange(jobs);
            UpdateExecutionEndTime();
        }

        /// <summary>
        /// Refreshes the job state and the start, duration and state of blocks the job already has,
        /// matched by GuidId. DTO blocks with no match are not added, and job blocks missing from
        /// the DTO keep their values. Mode and IsNewScheduler stay as first set.
        /// </summary>
        private void UpdateJob(JobViewModel job, SampleDataDto sampleDataDto)
        {
            job.State = SampleStateToJobStateConverter.ToJobState(sampleDataDto.State);

            var actionBlocks = sampleDataDto.ActionBlocks;
            foreach (var actionBlock in job.ActionBlocks)
            {
                var actionBlockData = actionBlocks.FirstOrDefault(x => x.Id.Equals(actionBlock.GuidId));
                if (actionBlockData != null)
                {
                    actionBlock.StartTime = actionBlockData.StartTime;
                    actionBlock.Duration = actionBlockData.Duration;
                    actionBlock.State = actionBlockData.State;
                }
            }
        }

        /// <summary>
        ///     Update the ActionBlock 
        /// </summary>
        /// <param name="actionBlock"></param>
        private void UpdateActionBlock(ActionBlockViewModel actionBlock)
        {
            if (actionBlock == null)
                    return;

            // Refreshing is left to the owning job; a block without a job keeps its new values and
            // nothing else happens.
            var job = actionBlock.AssociatedJob;

            job?.UpdateActionBlocks();
        }
               
     
        /// <summary>
        /// Updates the schedule action block for V4.
        /// </summary>
        /// <param name="e">The e.</param>
        internal void UpdateScheduleActionBlockV4(CollectorActionBlockUpdateDto e)
        {
            logger.Debug($@"{DateTime.Now} ScheduleExecutionEvent(Event={e.Event}, ActionBlockId={e.ActionBlock.ActionBlockNumber}, TimeStamp={e.TimeStampUtc.ToLocalTime()})");

            // Only started, finished and failed events change the chart; every other event is just
            // logged.
            switch (e.Event)
            {
                case ScheduleRuntimeEvent.ActionBlockStarted:
                case ScheduleRuntimeEvent.ActionBlockFinished:
                case ScheduleRuntimeEvent.ActionBlockFailed:
                    //invoke ui graph update
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        // Runs on the dispatcher thread after this method has returned, so the
                        // block change and the end time recalculation happen there in the order
                        // they were queued.
                        HandleActionBlockEvent(e);
                        UpdateExecutionEndTime();
                    }));
                    break;
                // ignore others
            }
        }

        private void HandleActionBlockEvent(CollectorActionBlockUpdateDto args)
        {
            if (args == null)
                return;

            logger.Debug($@"HandleActionBlockUpdate(Time={DateTime.Now}, ActionBlockId={args.ActionBlock.ActionBlockNumber}, Duration={args.ActionBlock.Duration}");

            // Searches the action blocks of every job for the event's block id; only the first
            // match is updated.
            var actionBlockVm = _scheduledJobs.SelectMany(x => x.ActionBlocks).FirstOrDefault(y => y.GuidId.Equals(args.ActionBlock.Id));
            if (actionBlockVm != null)
            {
                // update existing actionblock
                actionBlockVm.Duration = args.ActionBlock.Duration;
                actionBlockVm.StartTime = args.ActionBlock.StartTime;
                actionBlockVm.State = args.ActionBlock.State;
                actionBlockVm.Id = args.ActionBlock.ActionBlockNumber;
                // After the fields are copied, the owning job is asked to refresh so it reflects
                // the new timings.
                UpdateActionBlock(actionBlockVm);
            }
            else
            {
                // An event for a block found in no job is only logged as an error; nothing is
                // added.
                logger.Error($@"HandleActionBlockUpdate - NOT FOUND (ActionBlockId={args.ActionBlock.Id}) ");
            }
        }

        internal void FinishedSchedule()
        {
            StopExecution();
            // Stops the timer and resets the elapsed value; the start time, end time and jobs are
            // kept.
            ElapsedTime = 0;
        }

        internal void Clear()
        {
            // Start and end go to DateTime.MinValue, and their setters notify only if the value
            // changed; ScheduleProperty is raised in any case. The timer is left as it is.
            _scheduledJobs.Clear();
            ExecutionStartTime = DateTime.MinValue;
            ExecutionEndTime = DateTime.MinValue;
            OnPropertyChanged(ScheduleProperty);
        }

        public void Dispose()
        {
            if (_timelineTimer != null)
            {
                // Disabling stops further Elapsed calls, and dropping the reference makes a later
                // StartTimeLineTimer create a new timer.
                _timelineTimer.Enabled = false;
                _timelineTimer = null;
            }
        }
    }
}
