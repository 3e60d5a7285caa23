
namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface for an object which can be validated
    /// </summary>
    public partial interface IValidatable
        : IParsable
    {
        /// <summary>
        /// Returns false when invalid; InvalidReason then holds the explanation for callers.
        /// </summary>
        bool Validate(IStaticContext context);
        string InvalidReason { get; set; }
    }
}
