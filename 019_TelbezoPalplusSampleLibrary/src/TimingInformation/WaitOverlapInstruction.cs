/*
 * Scheduling instruction named "WaitOverlap" that holds a duration and a maximum duration. Each is
 * either fixed or given through a sample list parameter name, and each flag is true when its
 * matching name is non-empty.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal sealed class WaitOverlapInstruction : SchedulingInstruction
    {
        internal WaitOverlapInstruction()
            : base("WaitOverlap")
        { }

        internal bool DurationGivenAsParam
        {
            get { return !string.IsNullOrEmpty(this.SampleListDurationParamName); }
        }

        internal bool MaxDurationGivenAsParam
        {
            get { return !string.IsNullOrEmpty(this.SampleListMaxDurationParamName); }
        }

        internal int Duration { get; set; }

        internal int MaxDuration { get; set; }

        internal string SampleListDurationParamName { get; set; }

        internal string SampleListMaxDurationParamName { get; set; }

        public override ISchedulingInstruction Clone()
        {
            // Every field is a value or a string, so the shallow copy changes independently.
            return (WaitOverlapInstruction)this.MemberwiseClone();
        }
    }
}
