/*
 * Scheduling instruction named "Allocate" that holds a machine resource and an integer return
 * value. Clone is shallow, so a copy refers to the same resource object.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal sealed class AllocateInstruction : SchedulingInstruction
    {
        internal AllocateInstruction()
            : base("Allocate")
        {
        }

        public override ISchedulingInstruction Clone()
        {
            return (AllocateInstruction)this.MemberwiseClone();
        }
        internal IMachineObjectData Resource { get; set; }
        internal int ReturnValue { get; set; }
    }
}
