/*
 * Converts SampleState to JobState by a plain numeric cast, so members map by value, not name.
 */
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart.ViewModel
{
    public static class ModelExtensionMethods
    {
        public static JobState ToJobState(this SampleState sampleState)
        {
            return (JobState)sampleState;
        }
    }
}
