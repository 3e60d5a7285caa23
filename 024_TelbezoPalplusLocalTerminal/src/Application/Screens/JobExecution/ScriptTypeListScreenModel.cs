/*
 * Offers the stored scripts as the basis for a new method. Select is enabled while a script is
 * selected and the machine is idle or waiting. It creates a method of that script under a name
 * made unique against the existing method names, then returns to the previous screen. Failures are
 * logged and shown in an error dialog, and this list stays open.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Dialog listing the stored scripts; Select creates a new method of the selected script and
    /// returns to the method list.
    /// </summary>
    public class ScriptTypeListScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ScriptTypeListScreenModel).FullName);

        public ScriptTypeListScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, CreateMethod,
                () => true, () => SelectedScript != null && IsMachineIdleOrWaiting()));
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_SelectMethod; }
        }

        /// <summary>
        /// Gets the selected script (null when none is selected).
        /// </summary>
        public string SelectedScript
        {
            get { return SelectedItemObject as string; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // Builds the same listing as the script list screen: sorted names, each used as both
            // text and value.
            return Controller.MachineServices.ScriptStorageService.GetAllStoredScriptNames()
                .OrderBy(name => name)
                .Select(name => Item(name, name))
                .ToList();
        }

        private void CreateMethod()
        {
            var controller = Controller;
            string script = SelectedScript;
            if (controller == null || script == null)
            {
                return;
            }

            try
            {
                var storage = controller.MachineServices.ScriptStorageService;
                // Only the part after the last dot is compared, so a stored name "S.M2" counts as
                // "M2". A name without a dot is kept whole.
                var userNames = storage.GetAllStoredMethodNames().Select(name => name.Split('.').Last());
                // StoredNames.MakeUnique receives the script name and those short names, and
                // yields the new method's name.
                storage.CreateMethod(script, StoredNames.MakeUnique(script, userNames));
                // Reached only when CreateMethod did not throw, so a failure keeps this dialog
                // open for another choice.
                controller.ActivatePreviousScreen();
            }
            catch (PalException e)
            {
                logger.Error(e, "Creating a method of script {0} failed.", script);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }
        }
    }
}
