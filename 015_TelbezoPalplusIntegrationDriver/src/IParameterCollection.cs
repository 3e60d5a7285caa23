using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// The indexer throws ArgumentException for an unknown name. Use HasParameter or TryGetValue
    /// where absence is expected.
    /// </summary>
    public interface IParameterCollection
    {
        /// <summary>
        /// Gets or sets the value of a parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter</param>
        /// <returns>The parameter value, i.e. <typeparamref name="int"/>, <typeparamref name="double"/>, <typeparamref name="bool"/>, <typeparamref name="string"/> or a <see cref="Telbezo.Palplus.Integration.Driver.Entities.Quantity"/> if the parameter has a unit.</returns>
        /// <exception cref="System.ArgumentException">Is thrown if the Parameter does not exist!</exception>
        object this[string parameterName]
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the parameter names of all parameters in this collection
        /// </summary>
        IEnumerable<string> ParameterNames
        {
            get;
        }

        int Count { get;}

        void Clear();

        /// <summary>
        /// The object overload is chosen only when no typed overload matches the argument's
        /// compile-time type.
        /// </summary>
        void SetValue(string parameterName, object value);
        void SetValue(string parameterName, double value);
        void SetValue(string parameterName, IModuleReference value);
        void SetValue(string parameterName, Uri value);
        void SetValue(string parameterName, float value);
        void SetValue(string parameterName, int value);
        void SetValue(string parameterName, bool value);
        void SetValue(string parameterName, string value);
        /// <summary>
        /// Value and unit symbol passed separately, as an alternative to a Quantity.
        /// </summary>
        void SetValue(string parameterName, double value, string unit);
        void SetValue(string parameterName, Quantity quantity);
        void SetValue(string parameterName, EuclideanVector vector);
        void SetValue(string parameterName, EuclideanCuboid cuboid);
        /// <summary>
        /// Gets the value of a parameter
        /// </summary>
        /// <typeparam name="T">Type of value</typeparam>
        /// <param name="parameterName">Name of the parameter</param>
        /// <returns>The value</returns>
        object GetObject(string parameterName);
        T GetValue<T>(string parameterName);
        /// <summary>
        /// Non-throwing lookup. resultValue is meaningful only when the call returns true.
        /// </summary>
        bool TryGetValue<T>(string parameterName, out T resultValue);
        bool HasParameter(string name);

        /// <summary>
        /// Removes the parameter from the collection
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <returns>True if the parameter was found and removed, otherwise false</returns>
        bool RemoveParameter(string parameterName);

        /// <summary>
        /// True when the value carries a unit, in which case the indexer returns a Quantity.
        /// </summary>
        bool IsQuantity(string parameterName);
    }
}
