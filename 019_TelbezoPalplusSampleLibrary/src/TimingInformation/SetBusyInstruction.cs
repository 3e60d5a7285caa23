/*
 * Scheduling instruction named "SetBusy" that holds an injector and a busy duration. The duration
 * is given either as a fixed value or through a sample list parameter name.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal sealed class SetBusyInstruction : SchedulingInstruction
    {
        internal SetBusyInstruction()
            : base("SetBusy")
        { }

        internal bool DurationGivenAsParam
        {
            // Null and empty names both count as absent.
            get { return !string.IsNullOrEmpty(this.SampleListDurationParamName); }
        }

        internal int Duration { get; set; }

        internal IMachineObjectData Injector { get; set; }

        internal string SampleListDurationParamName { get; set; }

        public override ISchedulingInstruction Clone()
        {
            return (SetBusyInstruction)this.MemberwiseClone();
        }
    }
}
