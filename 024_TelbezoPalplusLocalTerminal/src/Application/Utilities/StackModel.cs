/*
 * Treats a module screen's machine object as a stack of drawers, taking each child described as a
 * stack drawer that loads and converts to StackDrawer through the controller's data service. The
 * magnet plate location is read from the first drawer and written to every drawer. GetStackDrawers
 * is an iterator, so the stored sequence is lazy, and each use re-runs the lookups against the
 * data service.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;

    public class StackModel
    {
        private readonly IEnumerable<StackDrawer> drawers;
        private readonly ModuleScreenModel screenModel;

        public StackModel(ModuleScreenModel screenModel)
        {
            if (screenModel == null) throw new ArgumentNullException("screenModel");
            if (screenModel.MachineObject == null) throw new ArgumentException("machineObject");

            this.screenModel = screenModel;
            // No data is loaded here: because GetStackDrawers uses yield, the lookups run each
            // time drawers is enumerated, and a null controller gives an empty sequence instead of
            // an exception.
            this.drawers = this.GetStackDrawers();
        }

        public bool HasDrawers()
        {
            // Each call re-runs the query until a first drawer is produced.
            return this.drawers.Any();
        }

        /// <summary>
        /// The first drawer stands for the whole stack; any value other than RightHandSide reads as
        /// LeftHandSide. No drawers reads as RightHandSide.
        /// </summary>
        public StackDrawerMagnetPlateLocation MagnetLocation
        {
            get
            {
                if (!this.drawers.Any())
                {
                    return StackDrawerMagnetPlateLocation.RightHandSide;
                }

                // Example: a stored value equal to RightHandSide gives RightHandSide, and every
                // other integer gives LeftHandSide; later drawers are not consulted.
                return
                    this.drawers.First().MagnetPlateLocation.Value == (int)StackDrawerMagnetPlateLocation.RightHandSide
                        ? StackDrawerMagnetPlateLocation.RightHandSide
                        : StackDrawerMagnetPlateLocation.LeftHandSide;
            }

            set
            {
                this.UpdateMagnetPlateLocation(value);
            }
        }

        private IEnumerable<StackDrawer> GetStackDrawers()
        {
            var controller = this.screenModel.Controller;
            var stackObject = this.screenModel.MachineObject;
            // Checked at enumeration time, not at construction, because the iterator body runs
            // only when drawers is enumerated.
            if (controller == null || stackObject == null)
            {
                yield break;
            }

            // Null references and drawers that do not convert to StackDrawer are dropped.
            var drawers =
                stackObject.Children.Where(item => item != null && item.DescriptionName == "StackDrawerDescription")
                    .Select(drawerReference => controller.MachineServices.DataService.GetMachineObject(drawerReference))
                    .Select(drawerData => drawerData.ToModelObject<StackDrawer>())
                    .Where(drawer => drawer != null);

            foreach (var drawer in drawers)
            {
                yield return drawer;
            }
        }

        private void UpdateMagnetPlateLocation(StackDrawerMagnetPlateLocation location)
        {
            // With no controller, services or data service, the setter does nothing.
            var dataService = this.screenModel.Controller?.MachineServices?.DataService;
            if (dataService == null)
            {
                return;
            }

            // Enumerating drawers re-reads every drawer, then issues one save call per drawer.
            foreach (var drawer in this.drawers)
            {
                dataService.SetStackDrawerMagnetPlateLocation(drawer.GetReference(), location);
            }
        }
    }
}
