using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Observes a machine object
    /// </summary>
    public interface IMachineObjectObserver
    {
        /// <summary>
        /// Gets called when the machine object that is observed is changed
        /// </summary>
        /// <param name="machineObject">The changed machine object</param>
        /// <param name="changedType">The type of change which happened</param>
        void Update(IMachineObjectData machineObject, MachineObjectChangedType changedType);
    }
}
