/*
 * Abstract base for scheduling instructions. It fixes the name once at construction and exposes
 * settable timing, dispensability, executing robot head and interrelation data. Subclasses supply
 * Clone.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal abstract class SchedulingInstruction : ISchedulingInstruction, IConditionalInstruction
    {
        public abstract ISchedulingInstruction Clone();

        protected SchedulingInstruction(string instruction)
        {
            this.Name = instruction;
        }

        public string Name { get; private set; }
        public TimingInfo TimingInfo { get; set; }
        public bool IsDispensable { get; set; }
        public RobotHead ExecutingHead { get; set; }
        public InstructionInterrelationCharacter InterrelationCharacter { get; set; }
    }
}
