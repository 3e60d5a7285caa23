using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Parameter screen of the collision avoidance system module; it behaves like any module screen.
    /// </summary>
    public class CollisionAvoidanceSystemScreenModel : ModuleScreenModel
    {
        public CollisionAvoidanceSystemScreenModel(IMachineObjectData machineObject)
            : base(machineObject)
        {
        }
    }
}
