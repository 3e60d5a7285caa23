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
    /// </summary>
    public static PalPlusSampleState ToJobState(SampleState newState)
    {
      switch (newState)
      {
        case SampleState.InProcess:
          return PalPlusSampleState.Running;
        case SampleState.Error:
          return PalPlusSampleState.Failed;
        case SampleState.TerminatedWithError:
          return PalPlusSampleState.Failed;

        case SampleState.Completed:
          return PalPlusSampleState.Completed;
        case SampleState.Paused:
          return PalPlusSampleState.Paused;

        case SampleState.Aborted:
          return PalPlusSampleState.PausedByError;

        case SampleState.Waiting:
          return PalPlusSampleState.Waiting;

        case SampleState.Terminated:
          return PalPlusSampleState.Failed;

        default:
          return PalPlusSampleState.None;
      }
    }
  }
}
