/*
 * Bundles the system data provider and error logger given at construction behind get-only
 * properties, fixed for the object's lifetime; neither argument is checked, so a null is stored as
 * it is.
 */
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.SchedulerInterface.Sample {
    /// <summary>
    /// Defines methods and resources shipping with procedure execution.
    /// </summary>
    public class ProcedureContext : IStaticContext
    {
        public ProcedureContext(IStaticSystemDataProvider systemDataProvider, IErrorLogger errorLogger)
        {
            this.SystemDataProvider = systemDataProvider;
            this.ErrorLogger = errorLogger;
        }

        public IErrorLogger ErrorLogger { get; }

        public IStaticSystemDataProvider SystemDataProvider { get; }
    }
}
