/*
 * Named parameter with its description, valued as an object or, when IsQuantity holds, as a
 * Quantity.
 */
using System;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    
    public interface IParameter
    {
        String Name { get; }
        IParameterDescription ParameterDescription { get; }
        Object Value { get; set; }
        bool IsQuantity { get; }
        Quantity QuantityValue { get; set; }
    }
}
