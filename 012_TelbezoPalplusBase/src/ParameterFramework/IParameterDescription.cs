using System;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Metadata for one parameter: type, limits, default, unit, access and attribute flags. Limits
    /// and default are object-typed here; the generic interface exposes them as T.
    /// </summary>
    public interface IParameterDescription
    {
        Type ValueType { get; }
        Object MinValue { get; }
        AccessLevels AccessLevel { get; }
        VisibilityLevels Visibility { get; set; }
        Object MaxValue { get; }
        Object DefaultValue { get; }
        bool HasDefault { get; set; }
        bool HasPermission(AccessLevels userRole);
        Object IncrementValue { get; }
        bool HasBounds { get; }
        String Name { get; }
        String DisplayName { get; }
        String Contract { get; }
        IEnumeration EnumValues { get; }
        /// <summary>
        /// Flag set; ObsoleteWithError (40960) includes the Obsolete bit (8192), so a test for
        /// Obsolete matches both.
        /// </summary>
        ParameterAttributes Attributes { get; set; }
        bool IsMandatory { get; }
        bool IsReadOnly { get; }
        bool IsPersistent { get; }
        bool IsSelfInitialized { get; }
        bool IsHardwareBased { get; }
        bool AllowChangesOnlyIfRobotIsIdle { get;  }
        bool IsDocumented { get; }
        bool IsRelativePrecision { get; }
        bool IsDataLoggable { get; }
        bool IsVersionable { get; }
        bool IsObsolete { get; }
        bool IsObsoleteWithError { get; }
        bool IsEnumeration { get; }
        /// <summary>
        /// the Unit associated the the Quantity
        /// used for Unit conversion
        /// </summary>
        Unit Unit { get; }
        bool HasUnit { get; }
        /// <summary>
        /// Returns the name of a parameter from the ParameterDescriptionContainer that depends on the given value. If returns null, the value doesn't depend on another parameter value.
        /// </summary>
        /// <param name="parameterProperty">Property whose depedencies are requested.</param>
        String GetPropertyDependency(ParameterProperty parameterProperty);
        /// <summary>
        /// Pair with GetPropertyDependency, which returns null when the property depends on no
        /// other parameter.
        /// </summary>
        bool HasPropertyDependency(ParameterProperty parameterProperty);
        ParameterDirection Direction { get; }
        IParameter CreateParameterFromObject(Object value);
        /** Throw an exception if the parameter object is of type that is not expected */
        void CheckValueObject(Object value);
        int Sort { get; set; }
        Object InternalData { get; }
    }
}
