namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to describe Instructions that can be executed like Wait and Run
    /// </summary>
    public interface IExecutableInstruction : ISchedulingInstruction
    {
        /// <summary>
        /// The current timing information of the instruction
        /// </summary>
        TimingInfo TimingInfo { get; }

        /// <summary>
        /// Updates the timing info of the instruction depending on the lastInstruction
        /// </summary>
        /// <param name="currentTime">The currentTime in milliseconds.</param>
        void UpdateTimingInfo(ref int currentTime);
    }
}
