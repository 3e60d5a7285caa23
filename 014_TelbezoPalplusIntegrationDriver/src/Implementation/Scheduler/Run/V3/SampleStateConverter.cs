using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

// ReSharper disable once CheckNamespace
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3
{
  // ReSharper disable once UnusedMember.Global
  internal static class SampleStateConverter
  {
    /// <summary>
    /// Error, TerminatedWithError and Terminated all map to Failed, Aborted maps to PausedByError,
    /// and any state not listed maps to None.
    /// The scheduler's SampleState names these states Running (InProcess), Error (TerminatedWithError,
    /// Terminated), Done (Completed) and Queued (Waiting); it has no Paused state.
    /// </summary>
    public static PalPlusSampleState ToJobState(SampleState newState)
    {
      switch (newState)
      {
        case SampleState.Running:
          return PalPlusSampleState.Running;
        case SampleState.Error:
          return PalPlusSampleState.Failed;

        case SampleState.Done:
          return PalPlusSampleState.Completed;

        case SampleState.Aborted:
          return PalPlusSampleState.PausedByError;

        case SampleState.Queued:
          return PalPlusSampleState.Waiting;

        default:
          return PalPlusSampleState.None;
      }
    }
  }
}
