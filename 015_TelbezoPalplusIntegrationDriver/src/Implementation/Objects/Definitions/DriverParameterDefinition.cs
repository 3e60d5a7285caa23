/*
 * Presents one PalPlus parameter description to driver clients. Most members pass straight through
 * to the wrapped description. The bound and default values go through
 * ParameterCollection.ToDriverValue, and the unit members fall back to empty strings. GetValue
 * converts a raw bound or default into a requested unit. The stored visibility is the one the
 * definition manager passed in, not read from the description again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// Driver view of a PalPlus parameter description.
    /// </summary>
    internal class DriverParameterDefinition : IParameterDefinition
    {
        private readonly IParameterDescription description;

        internal DriverParameterDefinition(IParameterDescription description, VisibilityLevels visability)
        {
            // Because a null description is rejected here, every member can read it without
            // checking.
            if (description == null) throw new ArgumentNullException("description");
            this.description = description;
            Visability = visability;
        }

        internal VisibilityLevels Visability { get; private set; }

        public string Name
        {
            get { return description.Name; }
        }

        public string DisplayName
        {
            get { return description.DisplayName; }
        }

        public string Description
        {
            get { return description.Contract; }
        }

        public string HelpText
        {
            // Falls back to the display name when the contract is null or empty.
            get { return string.IsNullOrEmpty(description.Contract) ? description.DisplayName : description.Contract; }
        }

        public string UnitSymbol
        {
            // Empty, never null, when there is no unit or the unit object is missing; UnitFamily
            // follows the same rule with the SI symbol.
            get { return description.HasUnit && description.Unit != null ? description.Unit.UnitSymbol : string.Empty; }
        }

        public string TypeName
        {
            // The short type name, "Double" for a System.Double value.
            get { return ValueType.Name; }
        }

        public string UnitFamily
        {
            get { return description.HasUnit && description.Unit != null ? description.Unit.SIUnitSymbol : string.Empty; }
        }

        public bool HasUnit
        {
            get { return description.HasUnit; }
        }

        public Type ValueType
        {
            get { return description.ValueType; }
        }

        public bool HasBounds
        {
            get { return description.HasBounds; }
        }

        public object MinValue
        {
            get { return ParameterCollection.ToDriverValue(description.MinValue); }
        }

        public object MaxValue
        {
            get { return ParameterCollection.ToDriverValue(description.MaxValue); }
        }

        public object DefaultValue
        {
            get { return ParameterCollection.ToDriverValue(description.DefaultValue); }
        }

        public bool IsMandatory
        {
            get { return description.IsMandatory; }
        }

        public bool HasDefault
        {
            get { return description.HasDefault; }
        }

        public bool IsOptionsEnumeration
        {
            get { return description.IsEnumeration; }
        }

        public IEnumerable<IParameterOption> ParameterOptions
        {
            get
            {
                // The body runs lazily on each enumeration, and a description without enumeration
                // values yields an empty sequence, not null.
                var enumeration = description.EnumValues;
                if (enumeration == null)
                {
                    yield break;
                }
                for (int index = 0; index < enumeration.Count; index++)
                {
                    // Names and values are paired by index, so option i takes the i-th name and
                    // the i-th value.
                    yield return new ParameterOption(enumeration.GetEnumOptionName(index), enumeration.GetEnumValue(index));
                }
            }
        }

        public double GetValue(ParameterAttribute property, string unit)
        {
            object value;
            switch (property)
            {
                case ParameterAttribute.Min:
                    value = description.MinValue;
                    break;
                case ParameterAttribute.Max:
                    value = description.MaxValue;
                    break;
                // Any attribute other than Min and Max reads the default value.
                default:
                    value = description.DefaultValue;
                    break;
            }
            // The raw description value is converted, not the driver value that MinValue or
            // MaxValue return.
            return UnitConverter.ConvertTo(value, unit);
        }

        public override string ToString()
        {
            // The unit part appears only when the parameter has a unit, giving
            // "[ParameterDefinition: Speed (Double, mm/s)]" versus "[ParameterDefinition: Name
            // (String)]".
            return string.Format("[ParameterDefinition: {0} ({1}{2})]", Name, TypeName, HasUnit ? ", " + UnitSymbol : string.Empty);
        }
    }
}
