using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines an interface for a SchedulerDirective
    /// </summary>
    public interface ISchedulerDirective
    {
        /// <summary>
        /// The key of a directive.
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// The default value in case, there is none.
        /// </summary>
        object DefaultValue { get; }

        /// <summary>
        /// The required type of the value.
        /// </summary>
        Type ValueType { get; }
    }
}
