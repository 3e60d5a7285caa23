/*
 * Lists the stored script names, sorted by name, and offers two menu actions: opening the import
 * screen and deleting the selected script. Both actions are enabled only while the machine is idle
 * or waiting, and delete also needs a selection. Deleting asks for confirmation, calls the script
 * storage service, and then reloads the list.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Lists the stored scripts; the menu imports a script file or deletes the selected script.
    /// </summary>
    public class ScriptListScreenModel : ListScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ScriptListScreenModel).FullName);

        public ScriptListScreenModel()
        {
            AddUserAction(new GenericUserAction("ImportScript", TerminalResources.MenuItem_ImportScriptFile,
                () => Controller.ActivateNextScreen(new ImportScriptScreenView(), new ImportScriptScreenModel()),
                () => true, IsMachineIdleOrWaiting));
            AddUserAction(new GenericUserAction("DeleteScript", TerminalResources.MenuItem_DeleteModule, DeleteSelectedScript,
                () => true, () => SelectedScript != null && IsMachineIdleOrWaiting()));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_Scripts; }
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
            // Each name serves both as the row text and as the value that SelectedScript reads
            // back.
            return Controller.MachineServices.ScriptStorageService.GetAllStoredScriptNames()
                .OrderBy(name => name)
                .Select(name => Item(name, name))
                .ToList();
        }

        private void DeleteSelectedScript()
        {
            var controller = Controller;
            string script = SelectedScript;
            // A screen not yet bound to a controller, or one with no selection, makes the action
            // do nothing.
            if (controller == null || script == null)
            {
                return;
            }

            // Any answer other than Yes leaves the script untouched.
            if (ScreenHelper.ShowConfirmationDialog(controller.TerminalShell, controller.DefaultDialogTitle, script, false) != MessageAction.Yes)
            {
                return;
            }

            try
            {
                controller.MachineServices.ScriptStorageService.DeleteScript(script);
            }
            catch (PalException e)
            {
                logger.Error(e, "Deleting script {0} failed.", script);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }

            // Runs after a success and after a reported failure alike, so the list shows whatever
            // storage now holds. Exceptions other than PalException propagate before reaching this
            // line.
            ReloadItems();
        }
    }
}
