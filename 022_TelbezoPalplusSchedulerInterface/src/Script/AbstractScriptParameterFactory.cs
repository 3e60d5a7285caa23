/*
 * Extends the generic parameter factory so every description it makes also carries a base type, a
 * qualified name and a unit family. Both Create overloads end in one call to the abstract
 * CreateDescription, which passes along every inherited setting. Subclasses decide what concrete
 * description that call returns. Missing contract and display names are filled from the parameter
 * name before the call.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.SchedulerInterface.Script
{
    /// <summary>
    /// Base of the factories of script parameter descriptions: the parameter factory's settings
    /// plus base type, qualified name and unit family, handed to <see cref="CreateDescription"/>.
    /// </summary>
    public abstract class AbstractScriptParameterFactory<T> : AbstractParameterFactory<T>, IScriptParameterFactory
        where T : IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// This value and the two strings below are read at Create time. Changing them afterwards
        /// affects only descriptions made later.
        /// </summary>
        public string BaseType { get; set; }

        public string QualifiedName { get; set; }

        public string UnitFamily { get; set; }

        public override IParameterDescription<T> Create()
        {
            // Uses the Name property, so the parameterless Create throws when Name is unset.
            return Create(Name);
        }

        /// <summary>
        /// Creates the description under the given name; contract and display name fall back to it.
        /// </summary>
        public IScriptParameterDescription<T> Create(string name)
        {
            // A null or empty name throws. The message mentions the Name property even when the
            // name was passed in explicitly.
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException("Name property not specified");
            }
            // Example: with name "Volume", Contract empty and DisplayName "Fill volume", the call
            // gets contract "Volume" and display name "Fill volume". All other settings pass
            // through unchanged, and QualifiedName, BaseType and UnitFamily may still be null.
            return CreateDescription(name,
                                     !string.IsNullOrEmpty(Contract) ? Contract : name,
                                     QualifiedName,
                                     BaseType,
                                     !string.IsNullOrEmpty(DisplayName) ? DisplayName : name,
                                     AccessLevel,
                                     Visibility,
                                     MinValue,
                                     MaxValue,
                                     DefaultValue,
                                     IncrementValue,
                                     Attributes,
                                     Unit,
                                     UnitFamily,
                                     Enumeration,
                                     HasBounds,
                                     HasDefault,
                                     Sort,
                                     InternalData);
        }

        /// <summary>
        /// Overrides get the settings positionally, in the order of the call in Create.
        /// </summary>
        protected abstract IScriptParameterDescription<T> CreateDescription(
            string name,
            string contract,
            string qualifiedName,
            string baseType,
            string displayName,
            AccessLevels accessLevel,
            VisibilityLevels visibility,
            T minValue,
            T maxValue,
            T defaultValue,
            T incrementValue,
            ParameterAttributes attributes,
            Unit unit,
            string unitFamily,
            Enumeration<T> enumeration,
            bool hasBounds,
            bool hasDefault,
            int sort,
            object internalData);
    }
}
