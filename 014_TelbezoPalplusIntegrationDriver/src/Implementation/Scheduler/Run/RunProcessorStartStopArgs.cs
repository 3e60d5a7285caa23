using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
  /// <summary>Win process start or stop event args.</summary>
  public class RunProcessorStartStopArgs : EventArgs
  {
    #region CTOR

    /// <summary>Forbidden</summary>
    private RunProcessorStartStopArgs() { }

    /// <summary>InternalUse</summary>
    /// <param name="started">Process has started or not</param>
    internal RunProcessorStartStopArgs(bool started)
    {
      // The state is fixed here and never changes; Stopped is always its inverse, so no third
      // state exists. Error is set separately after construction, and HasError stays false while
      // Error is null or empty, so an empty message reports no error.
      this.Started = started;
    }

    #endregion

    #region PUBLIC

    /// <summary>Process has started (not stopped)</summary>
    /// <value>True if the process is started, or its inverse</value>
    public bool Started { get; }

    /// <summary>Process has stopped or not</summary>
    /// <value>True if the process is stopped, or it is started</value>
    public bool Stopped => !Started;

    /// <summary>Error while processing</summary>
    /// <value>True if one error has thrown when processing</value>
    public bool HasError => !System.String.IsNullOrEmpty(Error);

    /// <summary>Error message if any</summary>
    /// <value>Null if the process has been successful, no errors</value>
    public string Error { get; set; }

    /// <summary>Object text description</summary>
    /// <returns>Object string</returns>
    public override string ToString()
      => string.Format("<{0} State:{1}  Error:{2}  >", nameof(RunProcessorStartStopArgs), Started ? "Started" : "Stopped", Error);

    #endregion
  }
}
