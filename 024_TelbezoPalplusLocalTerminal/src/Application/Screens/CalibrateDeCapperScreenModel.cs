/*
 * A step page for one de-capper, titled with its name. It passes no task function, so the base
 * calls this class's CreateTask. That override builds a CalibrateDeCapper activity aimed at this
 * de-capper and wraps it in an activity task.
 */
using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A page of the de-capper calibration: the de-capper is calibrated when the user goes on.
    /// </summary>
    public class CalibrateDeCapperScreenModel : ActivityStepScreenModel
    {
        private readonly IMachineObjectData deCapper;

        /// <summary>
        /// deCapper is dereferenced for the title in the base call, so a null de-capper throws
        /// before the field is set.
        /// </summary>
        public CalibrateDeCapperScreenModel(ApplicationWorkflowBase workflow, IMachineObjectData deCapper)
            : base(workflow, deCapper.Name, TerminalResources.StatusText_CalibrateDeCapper, TerminalResources.Task_CalibrateDeCappers, null)
        {
            this.deCapper = deCapper;
        }

        protected override Telbezo.Palplus.PalPlusApi.Task.Task CreateTask()
        {
            // A new activity is built on every run, so each press of Next calibrates with fresh
            // activity state.
            var activity = new ActivityFactory(MachineServices.DataService).Create<CalibrateDeCapper>();
            activity.Target.Value = deCapper.GetReference();
            return ActivityTaskScheduler.CreateActivityTask(activity);
        }
    }
}
