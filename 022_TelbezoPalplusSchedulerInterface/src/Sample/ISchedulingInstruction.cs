using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to describe instructions in sample lists.
    /// </summary>
    public interface ISchedulingInstruction
    {
        /// <summary>
        /// The instruction name as it appears in a sample list or an activity name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The head this instruction uses. Used to decide if two instructions are mutually exclusive. It matters for the terminal stop.
        /// </summary>
        RobotHead ExecutingHead { get; }

        /// <summary>
        /// Tells if the instruction is to be interpreted as a sequence or a mutual exclusion
        /// </summary>
        InstructionInterrelationCharacter InterrelationCharacter { get; }

        /// <summary>
        /// Creates a shallow copy of self. Copies are identical to their original, except for all wrapping collections being distinct.
        /// </summary>
        ISchedulingInstruction Clone();
    }
}
