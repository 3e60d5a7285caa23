/*
 * Scheduling instruction named "Release" that holds a machine resource and an integer position.
 * Clone makes a shallow copy that shares the resource reference with the original.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal sealed class ReleaseInstruction : SchedulingInstruction
    {
        internal ReleaseInstruction()
            : base("Release")
        {
        }

        public override ISchedulingInstruction Clone()
        {
            return (ReleaseInstruction)this.MemberwiseClone();
        }
        internal IMachineObjectData Resource { get; set; }
        internal int Position { get; set; }
    }
}
