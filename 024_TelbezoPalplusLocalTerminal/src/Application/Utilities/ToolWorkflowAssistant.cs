/*
 * Builds a robot action and saves tool settings for the arm that RobotArmModel currently
 * represents. CreateHomePlungerAxisTask wraps a homing activity for that arm's W axis in a task
 * from the activity task scheduler. SaveChangedStanbyPositionOffset writes alignment and offset
 * values onto an update object of the tool and saves it through the data service.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public class ToolWorkflowAssistant : WorkflowAssistant
    {
        #region Constructor

        public ToolWorkflowAssistant(IMachineDataService machineDataService, IRobotArmModel robotArmModel) : base(machineDataService, robotArmModel)
        {
        }

        #endregion

        #region Controller methods

        /// <summary>
        /// The task is created with CancellationToken.None and the LongRunning option, so no token
        /// can cancel it; this method only creates it through the scheduler.
        /// </summary>
        public Telbezo.Palplus.PalPlusApi.Task.Task<IActivityResultData> CreateHomePlungerAxisTask()
        {
            HomeAxisUtility homeActivity = ActivityFactory.Create<HomeAxisUtility>();
            homeActivity.MachineObject.Value = RobotArmModel.GetAxis(Telbezo.Palplus.Base.RobotAxis.W).GetReference();

            return Main.ActivityTaskScheduler.CreateActivityTask(homeActivity, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        public void SaveChangedStanbyPositionOffset(IMachineObjectData spmeTool, Quantity fiberAlignment, Quantity standbyPosition)
        {
            if (spmeTool == null) throw new ArgumentNullException("spmeTool");

            var toolFiber = spmeTool.CreateUpdateObject().ToModelObject<IToolFiber>();
            // Only the current arm's head gets the new alignment, and the other head's value stays
            // as it was. If the model reports neither side, no alignment is written, but the
            // offset below still is.
            if (RobotArmModel.IsLeftArm)
            {
                toolFiber.FiberAlignmentLeftHead.QuantityValue = fiberAlignment;
            }
            else if (RobotArmModel.IsRightArm)
            {
                toolFiber.FiberAlignmentRightHead.QuantityValue = fiberAlignment;
            }
            // The standby offset is one field shared by both heads, so it is set whatever arm is
            // selected.
            toolFiber.StandbyPositionOffset.QuantityValue = standbyPosition;

            DataService.SaveMachineObject(toolFiber);
        }

        #endregion
    }
}
