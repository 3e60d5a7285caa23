using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    ///    Small helper class used in the fsm.
    /// </summary>
    public class DescriptionWithPayload
    {
        /// <summary>
        /// Creates isntance of class <see cref="DescriptionWithPayload"/>
        /// </summary>
        /// <param name="description"></param>
        /// <param name="hasPayload"></param>
        public DescriptionWithPayload(ISampleDescription description, bool hasPayload)
        {
            // No null check is done, so Description may be null.
            this.Description = description;
            // Both values are fixed at construction; the properties are get-only and cannot be
            // changed afterwards.
            this.HasPayload = hasPayload;
        }
        /// <summary>
        /// Gets the description of the sample
        /// </summary>
        public ISampleDescription Description { get; }

        /// <summary>
        /// Gets a value indicating whether the sample has payload
        /// </summary>
        public bool HasPayload { get; }
    }
}
