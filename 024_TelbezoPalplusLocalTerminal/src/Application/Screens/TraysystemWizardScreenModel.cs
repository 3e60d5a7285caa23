/*
 * Lists every machine object whose description category is exactly "Stacks", each shown by name
 * with the object itself attached. A Select action opens the module screen for the chosen entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the tray system modules (stacks) of the machine; Select opens the module's screen.
    /// </summary>
    public class TraysystemWizardScreenModel : ListScreenModelBase
    {
        public TraysystemWizardScreenModel()
        {
            // Select is offered only while an item is selected.
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, OpenSelectedModule, () => true, () => SelectedItemObject != null));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_SetupTraysystem; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            return Controller.MachineServices.DataService.GetMachineObjects()
                .Where(module => module.MachineObjectDescription != null && module.MachineObjectDescription.Category == "Stacks")
                .Select(module => Item(module.Name, module))
                .ToList();
        }

        private void OpenSelectedModule()
        {
            // A selection that is not machine object data, or a missing controller, does nothing.
            var module = SelectedItemObject as IMachineObjectData;
            if (Controller != null && module != null)
            {
                // The module screen is pushed as the next screen, built from the selected object.
                Controller.ActivateNextScreen(new ModuleScreenView(), new ModuleScreenModel(module));
            }
        }
    }
}
