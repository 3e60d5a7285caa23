using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Valve with two positions; its switch time feeds the timing of aspirations and deliveries.
    /// </summary>
    public interface ITwoPositionNPortValve : IMachineObjectData, IParameterContainer
    {
        /// <summary>
        /// Indicates which switch time shall be used in the calculation of the aspirations/deliveries.
        /// </summary>
        ParameterAccessor<double> SwitchTime { get; }
    }
}
