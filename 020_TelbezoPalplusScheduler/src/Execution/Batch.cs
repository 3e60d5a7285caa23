using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SampleLibrary;
using Telbezo.Palplus.SampleLibrary.Implementation;
using Telbezo.Palplus.SampleLibrary.TimingInformation;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.Execution
{
  public class BatchEventArgs : EventArgs
  {
    public BatchEventArgs(Batch batch)
    {
      this.Batch = batch;
    }

    public Batch Batch { get; private set; }
  }

  /// <summary>
  /// Collection of samples that are processed in one execution run
  /// </summary>
  public sealed class Batch : ISampleBatch, IDisposable, IOptimizationTargets
  {
    #region Fields

    private readonly SafeList<ISample> samples;

    /// <summary>
    /// Starts at int.MaxValue, so after the modulo the first id handed out is 1.
    /// </summary>
    private static volatile uint id = int.MaxValue;

    private volatile bool cleanupAfterBatchDone = false;

    private bool disposed;

    #endregion Fields

    #region PrivateCtor

    /// <summary>
    /// Used only for TerminateBatch; its mode is Scheduled, which keeps it from matching
    /// IsEmptyBatch.
    /// </summary>
    private Batch()
      : this(String.Empty, new ISample[0], ExecutionMode.Scheduled)
    {
    }

    public Batch(string clientId, IEnumerable<ISample> samples, ExecutionMode executionMode)
    {
      this.BatchId = NextId;
      this.ClientId = clientId;
      this.ExecutionMode = executionMode;

      // A batch takes its creation time from its first sample; with no samples it uses the current
      // time.
      this.Created = samples.Any() ? samples.First().Created : DateTime.Now;
      this.samples = new SafeList<ISample>();
      this.samples.AddRange(samples);

      this.ScriptCache = new ScriptCache();
      this.Jobs = new JobList();

      // Each sample should be aware of its owner batch
      foreach (var aSample in this.samples)
      {
        // Every sample holds a back reference to this batch, so the batch owns and later disposes
        // them.
        aSample.Batch = this;
      }
    }

    #endregion PrivateCtor

    #region Properties

    public static Batch EmptyBatch = new Batch(String.Empty, new Sample[0], ExecutionMode.NonScheduled);

    public static Batch TerminateBatch = new Batch();

    #region ISampleBatch

    public string ClientId { get; private set; }

    public ExecutionMode ExecutionMode { get; set; }

    public IList<ISample> Samples
    {
      get { return samples; }
    }

    public JobList Jobs { get; private set; }

    public IScriptCache ScriptCache
    {
      get;
      private set;
    }

    public DateTime StartTime { get; set; }

    public bool TimingRun { get; set; }

    public bool TimingRunFinished { get; set; }

    public TimeSpan TimingRunTime { get; set; }

    internal TimeSpan TimingRunJobTime { get; set; }

    public IActivityScheduler ActivityScheduler { get; set; }

    #region API v2

    public bool CleaningUp { get; set; }

    #endregion API v2
    #endregion ISampleBatch

    #region IOptimizationTargets

    public bool HasOptimizationTargets
    {
      get
      {
        return OptimizationTargets != null && OptimizationTargets.Any();
      }
    }

    public IEnumerable<Tuple<string, IEnumerable<WaitOverlapActionBlock>>> OptimizationTargets { get; internal set; }

    #endregion IOptimizationTargets

    public int BatchId
    {
      get;
      private set;
    }

    public bool IsDone
    {
      get;
      set;
    }

    public bool IsTerminateRequest
    {
      get
      {
        // Identity comparison: only the single TerminateBatch instance counts as a terminate
        // request.
        return this == Batch.TerminateBatch;
      }
    }

    public bool TimingRunFailed
    {
      // A timing run that recorded a zero run time is treated as failed.
      get { return TimingRun && TimingRunTime == TimeSpan.Zero; }
    }

    public bool TimingRunSucceeded
    {
      get { return TimingRunFinished && TimingRunTime > TimeSpan.Zero; }
    }

    internal BatchExecutor Executor { get; set; }

    public bool IsFinished
    {
      get
      {
        // Final states alone are not enough; samples that are done must also be terminated. An
        // empty batch counts as finished.
        return samples.All(sample => sample.State.IsFinal()) &&
          samples.Where(sample => sample.State == SampleState.Done).All(sample => sample.IsTerminated);
      }
    }

    #region API v2

    private static int NextId
    {
      get
      {
        // Not atomic despite volatile, so concurrent batch creation can hand out duplicate ids.
        id++;

        // ++ uint.MaxValue will lead to uint.MinValue following
        // the c# language spec, hence to negative signal id's
        // as soon as we report it as signal handle.
        //
        // therefore avoid a value in-between int.MaxValue and uint.MaxValue
        id %= int.MaxValue;

        return (int)id;
      }
    }

    /// <summary>
    /// this property is set to support execution of Cleanup Signal Mappings after Batch has been processed
    /// </summary>
    public bool CleanupAfterBatchDone
    {
      get
      {
        return this.cleanupAfterBatchDone;
      }
      set
      {
        this.cleanupAfterBatchDone = value;
      }
    }

    public DateTime Created
    {
      get;
      private set;
    }

    /// <summary>
    /// flag to indicate a complex toole change batch
    /// </summary>
    public bool ComplexToolChangeScenario
    {
      get;
      set;
    }

    public bool IsEmptyBatch
    {
      get
      {
        // Matches EmptyBatch by content, so any batch with no client, no samples and NonScheduled
        // mode counts as empty.
        return this.ClientId.Equals(String.Empty) && Samples.Count == 0 && ExecutionMode == ExecutionMode.NonScheduled;
      }
    }

    /// <summary>
    /// Executes the dispose
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
    }

    /// <summary>
    /// Executes the dispose
    /// </summary>
    /// <param name="disposing">if set to <c>true</c> [disposing]</param>
    private void Dispose(bool disposing)
    {
      // Repeated Dispose calls do nothing after the first.
      if (!this.disposed)
      {
        if (disposing)
        {
          if (this.samples != null)
          {
            // Samples are disposed before the list that holds them.
            foreach (ISample sample in this.samples)
            {
              sample.Dispose();
            }

            this.samples.Clear();
          }

          if (Jobs != null)
          {
            this.Jobs.Dispose();
          }

          if (ScriptCache != null)
          {
            ((IDisposable)ScriptCache).Dispose();
          }

          this.Executor = null;
        }

        disposed = true;
      }
    }

    #endregion API v2
    #endregion Properties
  }
}
