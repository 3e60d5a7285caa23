/*
 * Abstract base for tool-teach screen models that stores a tool's compensation vector and
 * reference point id on the machine controller for the head matching the screen's robot arm. The
 * save is timed and logged under the derived screen's type name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public abstract class ToolTeachScreenModelBase : TeachScreenModelBase
	{
        protected const string ToolCompensationLeftHead = "CalibrationLeftHead";
        protected const string ReferencePointIdLeftHead = "ReferencePointIdLeftHead";
        protected const string ToolCompensationRightHead = "CalibrationRightHead";
        protected const string ReferencePointIdRightHead = "ReferencePointIdRightHead";
		
		protected Logger logger;

		protected ToolTeachScreenModelBase(TeachingWorkflowBase workflowBase)
			: base(workflowBase)
		{
			// Named from the runtime type, so each derived screen logs under its own class name.
			logger = LogManager.GetLogger(GetType().FullName);
		}

	    protected void SetToolCompensation(IMachineObjectData tool, Vector compensation, int referencePointId)
        {
            if (tool == null)
            {
                throw new ArgumentNullException("tool");
            }
            // Read once so the null check and the later call use the same controller; with no
            // controller the method returns without logging or saving.
            var controller = Controller;                
            if (controller == null)
            {
                return;
            }
            logger.Info("Start saving compensation for tool {0}", tool.Name);
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            // Left is checked first; if the arm is neither left nor right, nothing is sent, yet
            // the success message is still logged.
            if (RobotArmModel.IsLeftArm)
            {
                controller.MachineServices.DataService.SetToolCalibration(RobotResources.LeftHead, tool.GetReference(), compensation, referencePointId);
            }
            else if (RobotArmModel.IsRightArm)
            {
                controller.MachineServices.DataService.SetToolCalibration(RobotResources.RightHead, tool.GetReference(), compensation, referencePointId);
            }
            stopWatch.Stop();
            logger.Info("Tool compensation successfully stored in {0} ms", stopWatch.ElapsedMilliseconds);
        }
	}
}
