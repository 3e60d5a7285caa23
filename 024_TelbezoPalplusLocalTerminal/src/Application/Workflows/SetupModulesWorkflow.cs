/*
 * Builds a paged workflow that homes each given module in turn, with one activity-step page per
 * module followed by a closing page. Each module page holds a delegate. The delegate creates a
 * HomeModule activity aimed at that module and hands it to the activity task scheduler. Nothing is
 * created until the page asks for its task. The module list is copied at construction, so later
 * changes to the caller's sequence do not alter the pages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Sets up modules one after the other: each module is initialized (homed) when the user goes
    /// on from its page.
    /// </summary>
    public class SetupModulesWorkflow : RobotArmWorkflowBase
    {
        private readonly List<IMachineObjectData> modules;

        public SetupModulesWorkflow(TerminalController controller, IEnumerable<IMachineObjectData> modules)
            : base(controller)
        {
            if (modules == null)
            {
                throw new ArgumentNullException("modules");
            }

            // Copied once. A null sequence throws above, and an empty one yields only the closing
            // page.
            this.modules = modules.ToList();
        }

        public override string Name
        {
            get { return "Setup Modules Workflow"; }
        }

        protected override void UpdatePages()
        {
            var controller = Controller;
            // The total is the module count plus the closing page. For example, 3 modules give
            // titles 1 of 4 through 3 of 4, then 4 of 4 on the closing page.
            int pageCount = modules.Count + 1;
            foreach (var module in modules)
            {
                // The local copy keeps each page's delegate bound to its own module.
                var target = module;
                AddPage(new InstructionScreenViewBase(), new ActivityStepScreenModel(this, target.Name, TerminalResources.Task_SetupModules, TerminalResources.Task_SetupModules,
                    () => ActivityTaskScheduler.CreateActivityTask(CreateHomeModule(controller, target)))
                {
                    // PageCount + 1 numbers this page, counted against the local total pageCount.
                    Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, PageCount + 1, pageCount)
                });
            }

            AddPage(new InstructionScreenViewBase(), new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CalibrationFinished, TerminalResources.Task_SetupModules)
            {
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, pageCount, pageCount)
            });
        }

        /// <summary>
        /// Creates a HomeModule activity through a factory over the data service. It sets Target to
        /// the module's reference only when the activity's description declares that parameter.
        /// Otherwise the activity is returned without a target.
        /// </summary>
        private static IActivityData CreateHomeModule(TerminalController controller, IMachineObjectData module)
        {
            var activity = new ActivityFactory(controller.MachineServices.DataService).Create<HomeModule>();
            if (activity.DescriptionContainer.HasParameter("Target"))
            {
                activity.SetValue("Target", module.GetReference());
            }

            return activity;
        }
    }
}
