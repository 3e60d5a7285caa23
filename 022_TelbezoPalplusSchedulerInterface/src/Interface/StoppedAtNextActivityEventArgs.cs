using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Event data of <see cref="ISampleExecutionService.StoppedAtNextActivity"/>: the activity a
    /// sample stopped before and where it stands in the script.
    /// </summary>
    public class StoppedAtNextActivityEventArgs : EventArgs
    {
        public StoppedAtNextActivityEventArgs(string clientId, string sampleId, IActivityData activity, ISourceBounds activityBounds)
        {
            ClientId = clientId;
            SampleId = sampleId;
            Activity = activity;
            ActivityBounds = activityBounds;
        }

        public string ClientId { get; }

        public string SampleId { get; }

        public IActivityData Activity { get; }

        public ISourceBounds ActivityBounds { get; }
    }
}
