using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to describe instructions that contain activities e.g. Run, Execute, Invoke
    /// </summary>
    public interface IActivityInstruction : ISchedulingInstruction
    {
        /// <summary>
        /// Value received from Capability via PalPlusApi
        /// </summary>
        IActivityData ActivityData { get; }
    }
}
