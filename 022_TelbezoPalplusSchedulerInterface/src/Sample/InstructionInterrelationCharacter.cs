/*
 * Classifies an instruction as Aggregatable, SplittingKeyword or Standalone; Aggregatable is zero,
 * so it is the default.
 */
namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Instruction interrelation character
    /// </summary>
    public enum InstructionInterrelationCharacter
    {
        Aggregatable = 0,
        SplittingKeyword = 1,
        Standalone = 2
    }
}
