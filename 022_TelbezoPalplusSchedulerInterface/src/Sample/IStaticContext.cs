using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines 'all' static stuff that can be available to a visitor.
    /// </summary>
    public interface IStaticContext
    {
        /// <summary>
        /// Logger to use for static sample script validation nd validation and exexution.
        /// </summary>
        IErrorLogger ErrorLogger { get; }

        /// <summary>
        /// The system data provider containing the mapping.
        /// </summary>
        IStaticSystemDataProvider SystemDataProvider { get; }
    }
}
