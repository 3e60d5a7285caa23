/*
 * Scheduling instruction named "Parsing" that records a script size next to the timing data it
 * inherits. Clone returns a shallow copy.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal sealed class ParsingTimeInfo : SchedulingInstruction
    {
        internal ParsingTimeInfo()
            : base("Parsing")
        {
        }

        internal int ScriptSize { get; set; }

        public override ISchedulingInstruction Clone()
        {
            return (ParsingTimeInfo)this.MemberwiseClone();
        }
    }
}
