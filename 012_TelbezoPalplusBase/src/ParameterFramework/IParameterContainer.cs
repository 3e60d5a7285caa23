/*
 * Named set of parameters backed by a description container. Values are reached by parameter name
 * through untyped object accessors, through generic accessors whose type must be comparable and
 * equatable, and through Quantity accessors for values that carry units. The Try variants report a
 * missing or unusable parameter through their bool result, with the value passed back as an out
 * argument.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    public interface IParameterContainer
    {
        String Name { get; }
        IParameterDescriptionContainer DescriptionContainer { get; }
        IEnumerable<IParameter> Parameters { get; }
        IParameter GetParameter(String parameterName);
        void SetParameter(IParameter parameter);
        /** Throw an exception if the parameter is not found */
        Parameter<T> GetParameter<T>(String parameterName) where T : IComparable<T>, IEquatable<T>;

        bool TryGetValue<T>(String parameterName, out T value) where T : IComparable<T>, IEquatable<T>;
        T GetValue<T>(String parameterName) where T : IComparable<T>, IEquatable<T>;
        Object GetValue(String parameterName);
        Quantity GetQuantity(String parameterName);
        bool TryGetQuantity(String parameterName, out Quantity quantity);
        void SetValue(String parameterName, Object value);
        void SetQuantity(String parameterName, Quantity value);
        void SetValue<T>(String parameterName, T value) where T : IComparable<T>, IEquatable<T>;
    }
}
