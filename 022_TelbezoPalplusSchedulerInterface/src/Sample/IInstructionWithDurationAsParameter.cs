namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to decide if a conditional instruction gets its timing information by a sample solution parameter
    /// </summary>
    public interface IInstructionWithDurationAsParameter
    {
        /// <summary>
        /// Used to check if the duration was given as a parameter
        /// </summary>
        bool DurationGivenAsParam { get; }
    }
}
