/*
 * Describes one supported scheduler directive by its identifier, default value and value type.
 * SchedulerDeclarations.Create reads ValueType to decide how to build a declaration for the
 * directive.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting
{
    /// <summary>
    /// Provides information about a supported scheduler directive.
    /// </summary>
    public class SchedulerDirective<T> : ISchedulerDirective
    {
        /// <summary>
        /// Both values are fixed at construction, since neither property has a setter.
        /// </summary>
        public SchedulerDirective(string identifier, T defaultValue)
        {
            Identifier   = identifier;
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// The name of the declaration.
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// The default value of the declaration.
        /// </summary>
        public T DefaultValue { get; }

        /// <summary>
        /// The value type of the declaration.
        /// </summary>
        public Type ValueType { get { return typeof(T); } }

        /// <summary>
        /// The default value of the declaration.
        /// </summary>
        object ISchedulerDirective.DefaultValue { get { return DefaultValue; } }
    }
}
