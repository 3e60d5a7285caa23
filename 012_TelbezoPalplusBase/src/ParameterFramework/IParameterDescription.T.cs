using System;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// The new members hide the object-typed ones, so callers holding the base interface get boxed
    /// values. The constraint allows ordering and equality checks on T.
    /// </summary>
    public interface IParameterDescription<T>: IParameterDescription where T : System.IComparable<T>, System.IEquatable<T> 
    {
        new T MinValue {  get; }
        new T MaxValue {  get; }
        new T DefaultValue { get;  }
        new T IncrementValue { get;  }
        new Enumeration<T> EnumValues { get;  }
        Parameter<T> CreateParameter(T value);
        Parameter<double> CreateParameterFromQuantity(Quantity value);

        /*** Check the value given against the minimum and maximum value (if needed), throw an exception if the value is out of the range */
        void CheckValue(T value);
    }
}
