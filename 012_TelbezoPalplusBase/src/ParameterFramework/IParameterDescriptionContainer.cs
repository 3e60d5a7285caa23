using System.Collections.Generic;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Named set of parameter descriptions, looked up by parameter name.
    /// </summary>
    public interface IParameterDescriptionContainer
    {
        string DescriptionName { get; }

        /// <summary>
        /// Check here first to avoid the ParameterDescriptionNotFoundException thrown by
        /// GetParameterDescription for an unknown name.
        /// </summary>
        bool HasParameter(string parameterName);

        int ParameterCount { get; }

        /// <summary>
        /// Returns all parameters belonging to the parameter container. Warning: The number of parameters of a ParameterDescriptionContainer in the PalPlus.Base is limited by a max value (MaxNumberOfParams in
        /// MotionBootPackageX).
        /// </summary>
        IEnumerable<IParameterDescription> ParameterDescriptions { get; }

        /// <summary>
        /// Throws ParameterDescriptionNotFoundException if not found
        /// </summary>
        IParameterDescription GetParameterDescription(string parameterName);

        /// <summary>
        /// Throws ParameterDescriptionNotFoundException if not found
        /// Throws ParameterTypeMismatchException if parameter type does not match
        /// </summary>
        IParameterDescription<T> GetParameterDescription<T>(string parameterName) where T : System.IComparable<T>, System.IEquatable<T>;
    }
}
