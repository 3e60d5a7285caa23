/*
 * Two-page workflow for a module's temperature control. The first page runs one activity task that
 * sets the calibration temperature at calibration point 1 and then validates the control; the
 * second page reports that calibration is finished. A null module is refused at construction, and
 * the module's name titles the first page.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Calibrates the temperature control of a module: its calibration temperature is set, then
    /// the control is validated.
    /// </summary>
    public class CalibrateTemperatureControlWorkflow : RobotArmWorkflowBase
    {
        private readonly IMachineObjectData module;

        public CalibrateTemperatureControlWorkflow(TerminalController controller, IMachineObjectData module)
            : base(controller)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            this.module = module;
        }

        public override string Name
        {
            get { return "Calibrate Temperature Control Workflow"; }
        }

        protected override void UpdatePages()
        {
            // The factory is created when the pages are built. The activities are only created
            // when the step calls the lambda, and each call makes new ones.
            var factory = new ActivityFactory(Controller.MachineServices.DataService);
            AddPage(new InstructionScreenViewBase(), new ActivityStepScreenModel(this, module.Name, TerminalResources.MenuItem_Calibrate, TerminalResources.MenuItem_StartCalibrating, () =>
            {
                var setTemperature = factory.Create<SetCalibrationTemperature>();
                setTemperature.Target.Value = module.GetReference();
                setTemperature.CalibrationPoint.Value = 1;
                var validate = factory.Create<ValidateTemperatureControl>();
                validate.Target.Value = module.GetReference();
                // Both activities target the same module and go into one task in array order, so
                // the temperature is set before validation runs.
                return ActivityTaskScheduler.CreateActivityTask(new IActivityData[] { setTemperature, validate });
            })
            {
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 2)
            });
            AddPage(new InstructionScreenViewBase(), new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CalibrationFinished, TerminalResources.MenuItem_Calibrate)
            {
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 2, 2)
            });
        }
    }
}
