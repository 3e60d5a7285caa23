using System;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    public interface IParameterFactory
    {
        /// <summary>
        /// Set the configurable properties first; each call returns an IParameterDescription.
        /// </summary>
        IParameterDescription Create();

        String Name { get; set; }
        String Contract { get; set; }
        /// <summary>
        /// the Unit associated the the Quantity
        /// used for Unit conversion
        /// </summary>
        Unit Unit { get; set; }
        String DisplayName { get; set; }
        ParameterAttributes Attributes { get; set; }
        bool HasBounds { get; set; }
        bool HasDefault { get; set; }
    }
}
