using System;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Event data of <see cref="ISampleExecutionService.InjectedSignalEvent"/>: a sample's
    /// injection signal sent to a chromatograph.
    /// </summary>
    public class InjectedSignalEventArgs : EventArgs
    {
        public InjectedSignalEventArgs(string outputSignalGuid, string sampleId, string chromatographGuid, DateTime timestamp)
        {
            OutputSignalGuid = outputSignalGuid;
            SampleId = sampleId;
            ChromatographGuid = chromatographGuid;
            Timestamp = timestamp;
        }

        public string OutputSignalGuid { get; }

        public string SampleId { get; }

        public string ChromatographGuid { get; }

        public DateTime Timestamp { get; }
    }
}
