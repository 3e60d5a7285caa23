/*
 * Runs a one-page maintenance workflow for the syringe of a given dilutor. Starting enters the
 * controller's maintenance mode and then opens an executor session under the workflow name.
 * Closing ends that session and then leaves maintenance mode, the reverse of the start order. The
 * single page is built only when a controller is present, and its model receives both this
 * workflow and the dilutor.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    public class ChangeDilutorSyringeWorkflow : ApplicationWorkflowBase
    {
        private readonly IDilutor dilutor;

        public ChangeDilutorSyringeWorkflow(TerminalController controller, IDilutor dilutor)
            : base(controller)
        {
            // The dilutor is required because UpdatePages hands it to the page model, and
            // rejecting null here keeps the field non-null for the workflow's whole life.
            if (dilutor==null) {
                throw new  ArgumentNullException("dilutor");
            }
            this.dilutor=dilutor;
        }

        protected override void UpdatePages()
        {
            if (base.Controller!=null) {
                ChangeDilutorSyringeScreenView view=new ChangeDilutorSyringeScreenView();
                ChangeDilutorSyringeScreenModel model=new ChangeDilutorSyringeScreenModel(this, dilutor);
                // The title is formatted as page 1 of 1 because this workflow builds exactly one
                // page.
                model.Title=string.Format(CultureInfo.InvariantCulture, TerminalResources.Title_WorkflowPage, 1, 1);
                AddPage(view, model);
            }
        }

        public override string Name
        {
            get
            {
                return "Change Dilutor Syringe Workflow";
            }
        }

        protected override bool StartWorkflowInternal()
        {
            TerminalController controller=Controller;
            if (controller!=null) {
                // If maintenance mode cannot be entered, the robot-busy dialog is shown and false
                // is returned, so no executor session is opened.
                if (!controller.StartMaintenanceMode()) {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }
                // The executor is looked up with a null arm, whereas the arm-based workflows pass
                // their robot arm model.
                controller.GetAppropriateExecutor(null).StartSession(Name);
                return true;
            }
            return false;
        }

        protected override void CloseWorkflowInternal()
        {
            TerminalController controller=Controller;
            if (controller!=null) {
                // The session ends before maintenance mode is left, which reverses the order used
                // at start.
                controller.GetAppropriateExecutor(null).EndSession();
                controller.EndMaintenanceMode();
            }
        }
    }
}
