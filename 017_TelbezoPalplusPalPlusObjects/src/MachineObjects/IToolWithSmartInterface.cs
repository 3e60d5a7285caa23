using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents a pipetting robot.
    /// </summary>
    /// <seealso cref="IMachineObjectData"/>
    /// <seealso cref="IParameterContainer"/>
    public interface IToolWithSmartInterface : IMachineObjectData, IParameterContainer, ITool
    {
        /// <summary>
        /// Indicates if the needle pickup is enabled for this tool.
        /// </summary>
        ParameterAccessor<bool> IsNeedleExchangeable { get; }
    }
}
