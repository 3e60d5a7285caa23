namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Used to declare an instruction as dispensable
    /// </summary>
    public interface IConditionalInstruction
    {
        /// <summary>
        /// Indicates if a conditional instruction may be ignored when scheduling
        /// </summary>
        bool IsDispensable { get; set; }
    }
}
