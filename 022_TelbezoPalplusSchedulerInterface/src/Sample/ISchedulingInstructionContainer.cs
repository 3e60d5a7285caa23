using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to combine instructions with a naming
    /// </summary>
    public interface ISchedulingInstructionContainer
    {
        /// <summary>
        /// Value containing the actual instructions
        /// </summary>
        IEnumerable<ISchedulingInstruction> Instructions { get; }

        /// <summary>
        /// Supports writing all instructions.
        /// </summary>
        /// <param name="key">The unique key to identify the instructions.</param>
        /// <param name="instructions">The instructions to be cached.</param>
        void AddOrUpdate(int key, IEnumerable<ISchedulingInstruction> instructions);
    }
}
