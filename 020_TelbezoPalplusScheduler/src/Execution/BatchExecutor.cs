/*
 * Abstract base for batch executors. Subclasses implement Run and the abort, stop and status
 * members, set IsRunning, and call NotifyBatchFinished to raise BatchFinished with the finished
 * batch.
 */
using System;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.Scheduler.Implementation;

namespace Telbezo.Palplus.Scheduler.Execution
{
  /// <summary>
  /// Base class for all batch executors
  /// </summary>
  internal abstract class BatchExecutor : IBatchExecutor
  {
    #region Properties

    /// <summary>
    /// Only subclasses can change this value.
    /// </summary>
    public bool IsRunning { get; protected set; }

    #endregion Properties

    public event EventHandler<BatchEventArgs> BatchFinished;

    /// <summary>
    /// Raises BatchFinished with this executor as the sender; with no subscribers, nothing happens.
    /// </summary>
    protected void NotifyBatchFinished(Batch batch)
    {
      if (BatchFinished != null)
      {
        BatchFinished(this, new BatchEventArgs(batch));
      }
    }

    #region IBatchExecutor

    public abstract void Run(Batch batch);

    #region API 4

    public abstract void AbortAll();

    public abstract void AbortAll(AbortOrigin origin);

    public abstract void AbortByClientId(string clientId);

    public abstract void AbortByRolename(string roleName);

    public abstract void StopByClientId(string clientId);

    public abstract SampleExecutionStatus GetExecutionStatus(string clientId);

    public abstract SequenceStatus GetSequenceStatus(string clientId);

    #endregion API 4
    #endregion IBatchExecutor
  }
}
