/*
 * Switches the location signal of a machine object on or off through the machine data service.
 * Initialize must run first to take the data service from the controller; until then, or when the
 * controller has none, show and hide do nothing. Both public calls share one path that writes the
 * flag on an update object and saves it.
 */
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Lights the location signal of machine objects that have one, so the user finds the module on
    /// the machine.
    /// </summary>
    public class IdentifiableObjectHelper
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(IdentifiableObjectHelper).FullName);

        private IMachineDataService dataService;

        public void Initialize(TerminalController controller)
        {
            // Leaves dataService null when the controller or its machine services are missing, so
            // every later show or hide call returns at once.
            dataService = controller != null && controller.MachineServices != null ? controller.MachineServices.DataService : null;
        }

        public void ShowLocation(IMachineObjectData machineObject)
        {
            SetShowLocation(machineObject, true);
        }

        public void HideLocation(IMachineObjectData machineObject)
        {
            SetShowLocation(machineObject, false);
        }

        private void SetShowLocation(IMachineObjectData machineObject, bool show)
        {
            // Objects that can't be seen as IIdentifiableObject have no location signal, so they
            // are skipped without any error.
            if (dataService == null || machineObject == null || machineObject.ToModelObject<IIdentifiableObject>() == null)
            {
                return;
            }

            try
            {
                // The flag is set on an update object made from the machine object, not on the
                // object itself, and that update is what gets saved.
                var updated = machineObject.CreateUpdateObject().ToModelObject<IIdentifiableObject>();
                updated.ShowLocation.Value = show;
                dataService.SaveMachineObject(updated);
            }
            catch (PalException e)
            {
                // A PalException from the save is logged with the object's name and swallowed, so
                // show and hide don't raise it.
                logger.Error(e, "Couldn't change the location signal of {0}.", machineObject.Name);
            }
        }
    }
}
