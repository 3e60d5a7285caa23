/*
 * Keeps a sample batch model in step with scheduler execution events and job processor updates,
 * and uses it to maintain sample states, action-block progress and the batch timing status.
 * Scheduler events go down one of two paths: normal batch runs, handled on a background task, or
 * calculation-only runs. In a calculation-only run, ForecastUpdated events are counted off against
 * a set of action block ids until all have arrived, and then the run is stopped. Forecast
 * bookkeeping is guarded by _schedulerForecastSync, while sample timing and
 * ActiveSequenceTimingJobStates are guarded by the base class's SyncSequenceTimingObject. A timer
 * created when a run starts looks for stalled timing or a stalled calculation, and either
 * re-requests a forecast or force-stops the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.SchedulerInterface.Enums;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
  internal class RunProcessorV4 : RunProcessor, IRunProcessorV4Internal
  {
    // ReSharper disable once RedundantDefaultFieldInitializer
    public event EventHandler<RunProcessorSampleStateUpdatedArgs> OnSampleStateUpdated = null;
    /// <summary>
    /// Raised from ProcessSchedulerEvent for a processed action block event, except when that event
    /// forced an immutable-data reload that already fired a sample update.
    /// </summary>
    public event EventHandler<RunProcessorActionBlockUpdateArgs> OnSampleActionBlockUpdate;


    /// <summary>
    /// Sent to the scheduler as ticks together with each forecast calculation request.
    /// </summary>
    private static readonly TimeSpan ForecastCalculationFittingResolution = TimeSpan.FromSeconds(15); // 15.0f

    // jitter unit is seconds
    private const int JitterGapsOverallTimeSecondsPerSample = 50;
    /// <summary>
    /// Per-sample jitter limits: a forecast is requested when a sample's overall jitter gap exceeds
    /// 50 s, or else when it exceeds 5 percent.
    /// </summary>
    private const int JitterGapsOverallTimePercentagePerSample = 5;
   
    /// <summary>
    /// How long a forecast may run before it counts as stalled in batch runs; in calculation-only
    /// runs, how long it may go without any update.
    /// </summary>
    private const double MinimumScheduleForecastTimeInSeconds = 120f;

    /// <summary>
    /// Scales the batch-run stall limit with batch size: with 40 samples a running forecast is only
    /// replaced after the larger of 120 s and 40 * 5 = 200 s.
    /// </summary>
    private const int MinimumScheduleForecastTimePerSampleInSeconds = 5; // 5s per sample
    private const int CheckForStallingIntervalInSeconds = 60; // 1min
    private const int CheckForStallingInitialWaitInSeconds = 180; // 3min
    private const int CheckForCalculationStallingIntervalInSeconds = 120; // 2min

    private const SchedulerForecastType SchedulerForecastType = SchedulerForecastType.All; // JitterCorrectedRealtimeCalculation: full (realtime) calculation incl. client tasks; the remote scheduler maps every non-OnlyForecast type to All

    private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Per-sample model built from the scheduler's immutable batch data; it is updated by job
    /// states and scheduler events.
    /// </summary>
    private readonly RpSampleBatch _batchProcessor = new RpSampleBatch();

    /// <summary>
    /// Created in OnStarting only when null and disposed in OnStopped, so every new run gets a
    /// fresh timer.
    /// </summary>
    private System.Threading.Timer _stallCheckerTimer;

    private readonly object _schedulerForecastSync = new object();
    private bool _forecastRunning;
    /// <summary>
    /// Action block ids still waiting for a ForecastUpdated event; the forecast counts as finished
    /// once this set is empty.
    /// </summary>
    private readonly HashSet<Guid> _forecastItems = new HashSet<Guid>();
    /// <summary>
    /// Set when a forecast starts and, in calculation-only runs, on every update; stall checks
    /// measure elapsed time from it.
    /// </summary>
    private DateTime _forecastStartOrUpdateTime;

    internal RunProcessorV4(IJobProcessorInternal processor) : base(processor)
    {
      // When ExecutionService is null no scheduler events arrive, so only job processor updates
      // drive the model.
      if (ExecutionService != null)
      {
        ExecutionService.ScheduleExecutionEvent += _executionService_ScheduleExecutionEvent;
      }

      Processor.JobBatchCompleted += ProcessorOnJobBatchCompleted;
      Processor.JobUpdated += BatchProcessorOnJobUpdated;
      _batchProcessor.JobTimingUpdated += HandleJobTimingUpdated;
    }

    public override void Dispose()
    {
      // The run is stopped first, while the handlers are still attached.
      Stop();

      if (ExecutionService != null)
      {
        ExecutionService.ScheduleExecutionEvent -= _executionService_ScheduleExecutionEvent;
      }

      Processor.JobBatchCompleted -= ProcessorOnJobBatchCompleted;
      Processor.JobUpdated -= BatchProcessorOnJobUpdated;
      _batchProcessor.JobTimingUpdated -= HandleJobTimingUpdated;

      base.Dispose();
    }

    public override void Clear()
    {
      base.Clear();

      _batchProcessor.Clear();
      // Clearing the forecast state too means a later run does not wait on action block ids left
      // over from this one.
      _forecastItems.Clear();
      _forecastRunning = false;
      logger.Trace("Cleared");
    }

    private void ProcessorOnJobBatchCompleted(object sender, JobBatchEventArgs e)
    {
      Stop();
    }

    private void BatchProcessorOnJobUpdated(object sender, JobEventArgs e)
    {
      var jobInfo = e.JobInfo;
      RpSample sample;
      // Listeners are notified only when the batch model reports a change for this job.
      if (_batchProcessor.UpdateSampleState(jobInfo.JobId, jobInfo.JobState, out sample))
      {
        OnSampleStateUpdated?.Invoke(this, new RunProcessorSampleStateUpdatedArgs(e.JobInfo, sample));
      }

      // Removing a completed job from the active timing set lets the next job by JobId become
      // current in UpdateCurrentSampleTiming.
      if (e.JobInfo.HasCompleted)
      {
        logger.Trace("ProcessorOnJobUpdated Completed:" + e.JobInfo);
        var jobId = e.JobInfo.JobId;
        lock (SyncSequenceTimingObject)
        {
          ActiveSequenceTimingJobStates.Remove(jobId);
        }
        UpdateCurrentSampleTiming();
      }
    }

    /// <summary>
    /// Copies every current job state into the batch model without raising OnSampleStateUpdated.
    /// </summary>
    private void UpdateSampleStates()
    {
      var batch = Processor.CurrentBatch;
      if (batch == null)
      {
        return;
      }

      foreach (var job in batch)
      {
        RpSample sample;
        _batchProcessor.UpdateSampleState(job.JobId, job.JobState, out sample);
      }
    }


    public override void EmitSequenceTimingUpdate()
    {
      Processor.FireBatchJobTimingUpdateEvent();
    }

    protected override object OnStarting()
    {
      // Immutable data is loaded before states so that job states can be matched to samples; the
      // returned ids reach OnStarted, which fires the sample update.
      var updatedSampleIds = UpdateImmutableData();

      UpdateSampleStates();

      // setup of the timers
      if (_stallCheckerTimer == null)
      {
        // Timer periods are in milliseconds: the first check comes after 180000 ms, then one every
        // 60000 ms, on a thread-pool thread.
        _stallCheckerTimer = new System.Threading.Timer((a) => CheckForStalledSampleTimingUpdate(), null, CheckForStallingInitialWaitInSeconds * 1000, CheckForStallingIntervalInSeconds * 1000);
      }

      return updatedSampleIds;
    }

    protected override void OnStarted(object onStartedInfo)
    {
      if (onStartedInfo is IEnumerable<string> updatedSampleIds)
        FireUpdateSampleEvent(updatedSampleIds);
    }

    protected override void OnStopped()
    {
      UpdateSampleStates();

      _stallCheckerTimer?.Dispose();
      _stallCheckerTimer = null;
    }

    private void CheckForStalledSampleTimingUpdate()
    {
      if (Driver.ConnectionState != PalPlusApi.Remote.ConnectionState.Connected)
        return;

      if (IsIdle)
        return;

      if (IsCalculationOnlyRun)
      {
        CheckForecastCalculationForStalling();
      }
      else
      {
        JobTimingStatus jobTimingStatus;
        lock (SyncSequenceTimingObject)
        {
          // The lowest JobId is taken as the current job. A zero remaining time for a job that has
          // not yet been removed as completed suggests stale timing, so a new forecast is
          // requested.
          jobTimingStatus = ActiveSequenceTimingJobStates.Values.OrderBy(j => j.JobId).FirstOrDefault();
        }
        if (jobTimingStatus != null)
        {
          // The trigger returns false when a forecast is already running within its limits, so the
          // warning is logged only when a request is actually sent.
          if (jobTimingStatus.RemainingTime.TotalSeconds == 0D && TriggerScheduleForecastCalculation())
          {
            logger.Warn("Trigger forecast update due to not completed sample with a zero remaining time");
          }
        }
      }
    }

    private IEnumerable<string> UpdateImmutableData()
    {
      lock (SyncSequenceTimingObject)
      {
        if (IsIdle)
        {
          return Enumerable.Empty<string>();
        }
        // Runs under the timing lock so that timing handlers never read the batch model while it
        // is being replaced.
        return _batchProcessor.UpdateImmutableSampleData(ExecutionService.GetCurrentBatchImmutableData());
      }
    }

    private void _executionService_ScheduleExecutionEvent(object sender, ScheduleEventArgs e)
    {
      if (!IsCalculationOnlyRun)
      {
        HandleSchedulerExecutionEventForBatch(e);
      }
      else
      {
        // calculationOnly
        if (IsCalculationOnlyRun)
        {
          HandleSchedulerExecutionEventForCalculationOnly(e);
        }
      }
    }

    private void HandleSchedulerExecutionEventForBatch(ScheduleEventArgs e)
    {
      // Runs on a separate task so that the scheduler's event thread does not wait for locks or
      // processing.
      System.Threading.Tasks.Task.Factory.StartNew(() =>
      {
        var runtimeEvent = e.Event;

        switch (runtimeEvent)
        {
          case ScheduleRuntimeEvent.ExecutionPaused:
            Processor.OnJobBatchIsPaused();
            break;

          case ScheduleRuntimeEvent.ExecutionStarted:
            {
              // The scheduler timestamp is passed through ToCorrectedTime before it becomes the
              // batch start.
              var correctedTime = ToCorrectedTime(e.TimeStamp);
              StartBatch(correctedTime);
            }
            break;

          case ScheduleRuntimeEvent.ExecutionStopped:
            Stop();
            break;

          // first process 
          case ScheduleRuntimeEvent.ActionBlockStarted:
          case ScheduleRuntimeEvent.ActionBlockFinished:
            lock (SyncSequenceTimingObject)
            {
              if (IsIdle)
              {
                break;
              }
              var updated = ProcessSchedulerEvent(e);
              if (updated != null)
              {
                RpSample sample = updated.Sample;
                // Checks time first, then percentage: 60 s of jitter exceeds 50 s and triggers; 30
                // s at 8 percent falls through to the percentage check and triggers there.
                if (sample.JitterGapsOverallTime > JitterGapsOverallTimeSecondsPerSample)
                {
                  // jitter time limit exceed
                  if (TriggerScheduleForecastCalculation())
                  {
                    logger.Warn($"Jitter overall exceeds Time : {sample.JitterGapsOverallTime}s  limit:{JitterGapsOverallTimeSecondsPerSample}s ");
                  }
                }
                else if (sample.JitterGapsOverallPercent > JitterGapsOverallTimePercentagePerSample)
                {
                  if (TriggerScheduleForecastCalculation())
                  {
                    logger.Warn($"Jitter overall exceeds Percentage : {sample.JitterGapsOverallPercent}%  limit:{JitterGapsOverallTimePercentagePerSample}% ");
                  }
                }
              }
            }

            break;

          case ScheduleRuntimeEvent.ForecastUpdated:
            // special SchedulerEventProcessing
            if (!IsIdle)
            {
              var syncObject = _schedulerForecastSync;
              lock (syncObject)
              {
                if (_forecastRunning)
                {
                  // Counts down the batch forecast; once the last id is removed, a new forecast
                  // may be requested immediately rather than after the timeout.
                  _forecastItems.Remove(e.Guid);

                  if (_forecastItems.Count == 0)
                  {
                    _forecastRunning = false;
                    logger.Debug("All Forecast updates received");
                  }
                }
              }

              // Processed outside the forecast lock; ProcessSchedulerEvent takes the timing lock
              // itself.
              ProcessSchedulerEvent(e);
            }

            break;
        }
      });
    }

    private void CheckForecastCalculationForStalling()
    {
      if (!IsCalculationOnlyRun)
      {
        return;
      }

      if (!IsForecastRunning)
      {
        return;
      }
      var syncObject = _schedulerForecastSync;
      lock (syncObject)
      {
        if (_forecastItems.Count > 0)
        {
          // For example, if the last update came 130 s ago and ids are still outstanding, the run
          // is force-stopped with true.
          var elapsed = DateTime.Now - _forecastStartOrUpdateTime;
          if (elapsed.TotalSeconds > MinimumScheduleForecastTimeInSeconds)
          {
            _forecastRunning = false;
            logger.Warn($"Forced stopped of Calculation run after {elapsed.TotalSeconds} seconds without response!");
            StopCalculationOnlyRun(true);
          }
        }
      }
    }

    private void HandleSchedulerExecutionEventForCalculationOnly(ScheduleEventArgs e)
    {
      var runtimeEvent = e.Event;
      if (runtimeEvent == ScheduleRuntimeEvent.ForecastUpdated)
      {
        // The first ForecastUpdated of a calculation-only run sets up tracking. It loads immutable
        // data, registers every action block id (batch triggers register only blocks with a
        // positive duration), fires the sample update and then waits 2 s.
        if (!IsForecastRunning)
        {
          var syncObject = _schedulerForecastSync;
          lock (syncObject)
          {
            _forecastRunning = true;
            _forecastStartOrUpdateTime = DateTime.Now;
            _forecastItems.Clear();
          }

          var updatedSampleIds = UpdateImmutableData();
          if (!updatedSampleIds.Any())
          {
            logger.Warn("No samples from immutable data found.");
            StopCalculationOnlyRun(true);
            return;
          }

          UpdateSampleStates();

          foreach (var sample in _batchProcessor.Samples)
          {
            foreach (var sampleActionBlock in sample.ActionBlocks)
            {
              _forecastItems.Add(sampleActionBlock.Id);
            }
          }
          FireUpdateSampleEvent(updatedSampleIds);
          System.Threading.Thread.Sleep(2000); // startup wait for updates
        }

        ProcessSchedulerEvent(e);

        // Refreshed on each update, so the stall check measures silence since the last update
        // rather than total run time.
        _forecastStartOrUpdateTime = DateTime.Now;

        lock (_schedulerForecastSync)
        {
          _forecastItems.Remove(e.Guid);

          if (_forecastItems.Count == 0)
          {
            _forecastRunning = false;
            EmitMessage("Calculation finalizing ...");
            // The final stop runs on its own task after 3 s, so the forecast lock is not held
            // during the wait.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
              logger.Debug("All CalculationOnly Forecast updates received.");

              System.Threading.Thread.Sleep(3000); // final wait for JobUpdates from Simulation
              StopCalculationOnlyRun(false);
            });
          }
        }
      }
      else
      {
        logger.Warn("Ignoring IsCalculationOnlyRun " + e.Event);
      }
    }

    private RpSampleActionBlock ProcessSchedulerEvent(ScheduleEventArgs e)
    {
      lock (SyncSequenceTimingObject)
      {
        if (IsIdle)
        {
          return null;
        }

        var forceOneTimeEmit = false;
        RpSampleActionBlock updated;
        // For an unknown action block, batch runs reload immutable data once and retry the event;
        // calculation-only runs drop it.
        if (!_batchProcessor.ProcessSchedulerEvent(e, out updated))
        {
          if (IsIdle)
          {
            return null;
          }

          if (IsCalculationOnlyRun)
          {
            return null;
          }

          // try forced update of immutable data
          logger.Warn($"The ActionBlock Id:{e.ActionBlockId} Guid:{e.Guid} was not found for processing. Updating ImmutableData ...");
          var forcedUpdate = UpdateImmutableData();
          UpdateSampleStates();
          if (!_batchProcessor.ProcessSchedulerEvent(e, out updated))
          {
            logger.Error($"The ActionBlock Id:{e.ActionBlockId} Guid:{e.Guid} was not found for processing!");
            return null;
          }

          if (forcedUpdate != null)
          {
            var enumerable = forcedUpdate as string[] ?? forcedUpdate.ToArray();
            if (enumerable.Any())
            {
              forceOneTimeEmit = true;
              FireUpdateSampleEvent(enumerable);
            }
          }
        }

        // When the reload emitted a sample update, the per-action-block event is not raised for
        // this event.
        if (!forceOneTimeEmit && OnSampleActionBlockUpdate != null)
        {
          var time = ToCorrectedTime(e.TimeStamp).ToUniversalTime();
          OnSampleActionBlockUpdate(this, new RunProcessorActionBlockUpdateArgs(time, e, updated));
        }

        return updated;
      }
    }

    private void HandleJobTimingUpdated(object sender, RpSampleTimingUpdateArgs e)
    {
      if (Processor?.CurrentBatch == null)
      {
        return;
      }

      lock (SyncSequenceTimingObject)
      {
        if (IsIdle)
        {
          return;
        }

        var sample = e.Sample;
        var sampleId = sample.SampleId;
        logger.Debug($"JobTimingUpdated: {sample} {e}");

        JobTimingStatus jobTimingStatus = null;
        // The first timing update for a sample creates a status with zero remaining time and
        // offsets in seconds from ExecutionStartTime. For example, a start of 10:00:00 with
        // StartTime 30 and EndTime 90 gives 10:00:30 to 10:01:30. Later updates move only the end
        // time.
        if (!ActiveSequenceTimingJobStates.TryGetValue(sampleId, out jobTimingStatus))
        {
          jobTimingStatus = new JobTimingStatus(TimeSpan.Zero, sampleId, ExecutionStartTime.AddSeconds(sample.StartTime), ExecutionStartTime.AddSeconds(sample.EndTime));
          ActiveSequenceTimingJobStates[sampleId] = jobTimingStatus;
        }
        else
        {
          jobTimingStatus.UpdateTime(ExecutionStartTime.AddSeconds(sample.EndTime));
        }

        UpdateCurrentSampleTiming();
      }
    }

    private void UpdateCurrentSampleTiming()
    {
      lock (SyncSequenceTimingObject)
      {
        if (IsIdle)
        {
          return;
        }

        // The two lowest JobIds become the current and next job, and missing ones are replaced by
        // the empty status's job timing. The batch end is the model's EndTime offset from
        // ExecutionStartTime.
        var jobs = ActiveSequenceTimingJobStates.Values.OrderBy(j => j.JobId).Take(2).ToArray();
        var currentJob = jobs.Length > 0 ? jobs[0] : null;
        var nextJob = jobs.Length > 1 ? jobs[1] : null;
        var expectedEndTime = ExecutionStartTime.AddSeconds(_batchProcessor.EndTime);
        CurrentSequenceTimingStatus = new BatchTimingStatus(
          TimeSpan.Zero, ExecutionStartTime, expectedEndTime, currentJob ?? BatchTimingStatus.Empty.CurrentJobTiming, nextJob ?? BatchTimingStatus.Empty.CurrentJobTiming);
      }
    }

    private bool IsForecastRunning
    {
      get
      {
        var syncObject = _schedulerForecastSync;
        lock (syncObject)
        {
          return _forecastRunning;
        }
      }
    }

    /// <summary>
    /// Returns true only when a request was sent. Nothing is sent when the processor is idle, in a
    /// calculation-only run, or while a forecast younger than the larger of 120 s and 5 s per
    /// sample is running; an older running forecast is treated as stalled and restarted.
    /// </summary>
    private bool TriggerScheduleForecastCalculation()
    {
      if (IsIdle)
      {
        return false;
      }

      if (IsCalculationOnlyRun)
      {
        return false;
      }

      var syncObject = _schedulerForecastSync;
      lock (syncObject)
      {
        if (_forecastRunning)
        {
          var elapsed = DateTime.Now - _forecastStartOrUpdateTime;
          if (elapsed.TotalSeconds < MinimumScheduleForecastTimeInSeconds || elapsed.TotalSeconds < _batchProcessor.Count * MinimumScheduleForecastTimePerSampleInSeconds)
          {
            return false;
          }

          // running for more than 120 seconds.. seems to stall! 
          logger.Warn("Forced Reset of forecast Samples calculation due to Timeout " + elapsed);
          _forecastItems.Clear();
        }

        _forecastRunning = true;
        _forecastStartOrUpdateTime = DateTime.Now;
        _forecastItems.Clear();
        foreach (var sample in _batchProcessor.Samples)
        {
          foreach (var sampleActionBlock in sample.ActionBlocks)
          {
            // Only blocks with a positive duration are awaited, because these are the ones counted
            // off by ForecastUpdated events in batch runs.
            if (sampleActionBlock.Duration > 0)
            {
              _forecastItems.Add(sampleActionBlock.Id);
            }
          }
        }

        logger.Debug($"Trigger ScheduleForecastCalculation for {_forecastItems.Count} ActionBlocks of {_batchProcessor.Count} Samples.");
        ExecutionService.TriggerScheduleForecastCalculation(SchedulerForecastType, ForecastCalculationFittingResolution.Ticks);
        return true;
      }
    }

    #region Implementation of IRunProcessorV4Internal

    /// <summary>
    /// Builds the DTOs from the current batch model.
    /// </summary>
    public override SampleDataDto[] GetSampleBatchDataDto()
    {
      return SampleDataDtoFactory.ToSampleDataBatchDto(_batchProcessor);
    }

    #endregion
  }
}
