namespace Telbezo.Palplus.SampleLibrary.Implementation
{
    using System;

    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// A sample of a batch with its processing state.
    /// </summary>
    public class Sample : ISample
    {
        public Sample(string displayName)
        {
            this.DisplayName = displayName;
            this.Created = DateTime.Now;
            this.State = SampleState.Created;
        }

        public string DisplayName { get; private set; }

        public DateTime Created { get; private set; }

        public ISampleBatch Batch { get; set; }

        public SampleState State { get; set; }

        public bool IsTerminated { get; set; }

        /// <summary>
        /// Drops the back reference to the owning batch.
        /// </summary>
        public void Dispose()
        {
            this.Batch = null;
        }
    }
}
