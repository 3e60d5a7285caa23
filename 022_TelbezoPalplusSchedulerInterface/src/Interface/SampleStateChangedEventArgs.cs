/*
 * Immutable event data for one sample's move to a new state, keyed by client and sample id. Values
 * are set once in the constructors and only read afterwards.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Event data of <see cref="ISampleExecutionService.SampleStateChanged"/>.
    /// </summary>
    public class SampleStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stamps the change with the local time of construction (DateTime.Now, not UTC) and leaves
        /// InvalidReason null; use the longer overload to pass a reason or an exact time.
        /// </summary>
        public SampleStateChangedEventArgs(string clientId, string sampleId, SampleState newState)
            : this(clientId, sampleId, newState, null, DateTime.Now)
        {
        }

        public SampleStateChangedEventArgs(string clientId, string sampleId, SampleState newState, string invalidReason, DateTime timestamp)
        {
            ClientId = clientId;
            SampleId = sampleId;
            NewState = newState;
            InvalidReason = invalidReason;
            Timestamp = timestamp;
        }

        public string ClientId { get; }

        public string SampleId { get; }

        public SampleState NewState { get; }

        /// <summary>Why the sample was rejected, if it was.</summary>
        public string InvalidReason { get; }

        public DateTime Timestamp { get; }
    }
}
