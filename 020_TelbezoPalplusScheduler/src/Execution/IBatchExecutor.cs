/*
 * Declares how batches of samples are run, with their end reported through the BatchFinished
 * event, how they are aborted or stopped by client id or role name, and how execution and sequence
 * status is queried per client.
 */
using System;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.Scheduler.Implementation;

namespace Telbezo.Palplus.Scheduler.Execution
{
  /// <summary>
  /// Runs batches of samples and aborts or stops them on request.
  /// </summary>
  public interface IBatchExecutor
  {
    bool IsRunning { get; }

    event EventHandler<BatchEventArgs> BatchFinished;

    void Run(Batch batch);

    void AbortAll();

    /// <summary>
    /// The origin records whether a client or the terminal asked to abort all samples.
    /// </summary>
    void AbortAll(AbortOrigin origin);

    void AbortByClientId(string clientId);

    void AbortByRolename(string roleName);

    void StopByClientId(string clientId);

    SampleExecutionStatus GetExecutionStatus(string clientId);

    SequenceStatus GetSequenceStatus(string clientId);
  }
}
