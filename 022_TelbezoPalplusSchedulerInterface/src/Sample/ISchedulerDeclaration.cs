using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines a SchedulerDeclaration that is part of a sample script's scheduler block.
    /// </summary>
    public interface ISchedulerDeclaration
    {
        /// <summary>
        /// The name or key of the declaration.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The actual declaration value.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// The standard type of the declaration value to be checked against.
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Optional Name of a parameter to retrieve the value from.
        /// </summary>
        string ParameterName { get; set; }
    }
}
