/*
 * Declares the tray contract: a machine object and teach target exposing two boolean parameter
 * accessors, both get-only.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    public interface ITray : IMachineObjectData, ITeachTarget
    {
        ParameterAccessor<bool> IsThreePointTaught { get; }

        ParameterAccessor<bool> HasCover { get; }
    }
}
