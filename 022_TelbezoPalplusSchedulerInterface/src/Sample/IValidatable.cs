namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface of a Validatable Script.
    /// </summary>
    public partial interface IValidatable
    {
        /// <summary>
        /// Validates the script against the actual context.
        /// </summary>
        IStaticContext Context { get; set; }
    }
}
