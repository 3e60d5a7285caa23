/*
 * Top menu for local scripting. Each entry carries an action that opens the scripts, methods or
 * job-queue screen, and Select runs the action of the selected entry.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Menu of the local scripts: scripts, methods and the job queue.
    /// </summary>
    public class LocalScriptMenuScreenModel : ListScreenModelBase
    {
        public LocalScriptMenuScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, OpenSelectedEntry, () => true, () => SelectedItemObject != null));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_LocalScripts; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // The actions create a new view and model each time they run, so every visit opens a
            // fresh screen.
            return new List<KeyValuePair<string, object>>
            {
                Item(TerminalResources.MenuItem_Scripts, new Action(() => Controller.ActivateNextScreen(new ScriptListScreenView(), new ScriptListScreenModel()))),
                Item(TerminalResources.MenuItem_Methods, new Action(() => Controller.ActivateNextScreen(new MethodListScreenView(), new MethodListScreenModel()))),
                Item(TerminalResources.MenuItem_JobQueue, new Action(() => Controller.ActivateNextScreen(new JobListScreenView(), new JobListScreenModel())))
            };
        }

        private void OpenSelectedEntry()
        {
            // Entries whose object is not an Action are ignored, and so is every selection while
            // there is no controller.
            var open = SelectedItemObject as Action;
            if (Controller != null && open != null)
            {
                open();
            }
        }
    }
}
