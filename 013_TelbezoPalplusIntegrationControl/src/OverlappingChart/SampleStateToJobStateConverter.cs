/*
 * Translates each driver sample state into the job state of the same name. Any value not listed,
 * such as an undefined number cast to the enum, becomes JobState.NotAssigned.
 */
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// Maps the driver's sample state onto the state shown for a job.
    /// </summary>
    internal static class SampleStateToJobStateConverter
    {
        internal static JobState ToJobState(PalPlusSampleState state)
        {
            switch (state)
            {
                case PalPlusSampleState.Created:
                    return JobState.Created;
                case PalPlusSampleState.Queued:
                    return JobState.Queued;
                case PalPlusSampleState.Running:
                    return JobState.Running;
                case PalPlusSampleState.Done:
                    return JobState.Done;
                case PalPlusSampleState.Refused:
                    return JobState.Refused;
                case PalPlusSampleState.Aborted:
                    return JobState.Aborted;
                default:
                    // Every sample state not named above ends here, so the chart always gets a
                    // defined job state.
                    return JobState.NotAssigned;
            }
        }
    }
}
