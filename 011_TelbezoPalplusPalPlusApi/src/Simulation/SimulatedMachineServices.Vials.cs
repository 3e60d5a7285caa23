using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// The session vials of the simulated machine, which the driver's AllocateVial asks its
    /// activity session for. The offline data service has none.
    /// </summary>
    partial class SimulatedMachineServices : IMachineDataService
    {
        /// <summary>
        /// The volatile vial at a position of a tray that makes volatile objects: one vial object
        /// per tray, index and sample scope, created on the first request.
        /// </summary>
        public new MachineObjectReference CreateVial(MachineObjectReference target, int index, uint sampleScopeId)
        {
            IMachineObjectData tray = GetMachineObject(target);
            if (tray == null || !tray.MachineObjectDescription.HasCapability("IVolatileObjectFactory"))
            {
                throw new PalResourceNotAvailableException("No vials are made at " + target);
            }
            string name = string.Format("{0}_{1}_{2}", tray.Name, index, sampleScopeId);
            IMachineObjectData vial = GetMachineObjectByName(name).FirstOrDefault()
                ?? CreateMachineObject(MachineObjectReference.FromObject("VialDescription", name));
            return vial.GetReference();
        }
    }
}
