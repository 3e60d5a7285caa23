/*
 * Saves positions taught on the robot arm for the side that RobotArmModel currently represents.
 * Teach points for a module go through the data service's Teach call. The standby, eject and
 * shutdown positions are written onto an update object of the arm, which is then saved.
 * SaveTeachPoints reads the module's old teach points for the other arm before it overwrites them.
 * That lets it tell the operator when the service returns only zero points for that arm where real
 * ones were stored. Each public method first throws ArgumentNullException for a null required
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public class TeachModuleAssistant : WorkflowAssistant
    {
        #region Constructor

        public TeachModuleAssistant(IMachineDataService dataService, IRobotArmModel robotArmModel) : base(dataService, robotArmModel)
        {

        }

        #endregion

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachModuleAssistant).FullName);

        #endregion

        #region Controller methods

        /// <summary>
        /// Sends the points to the data service under the head of the selected arm. It then copies
        /// the returned points for both heads onto the module, so the module's points for the other
        /// head also follow what the service returned. The elapsed time is only logged.
        /// </summary>
        public void SaveTeachPoints(IMachineObjectData module, IEnumerable<Vector> teachPoints, TerminalController controller)
        {
            if (module == null) throw new ArgumentNullException("module");
            if (teachPoints == null) throw new ArgumentNullException("teachPoints");
            if (controller == null) throw new ArgumentNullException("controller");

            logger.Info("Start saving teach point for module {0}", module.Name);

            var teachStopwatch = new Stopwatch();
            teachStopwatch.Start();
            var robotResource = RobotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead;

            var teachedPositions = DataService.Teach(robotResource, module.GetReference(), teachPoints);
            // This must run before the SetTeachPoints calls below, because it compares the
            // module's still unchanged points for the other arm with the returned ones.
            ShowInfoDialogIfObsoleteTeachPointsDeleted(controller, teachedPositions, module);

            module.SetTeachPoints(RobotResources.LeftHead, teachedPositions.TeachPointsLeftHead);
            module.SetTeachPoints(RobotResources.RightHead, teachedPositions.TeachPointsRightHead);

            teachStopwatch.Stop();
            logger.Info("Teachpoint successfully stored in {0} ms", teachStopwatch.ElapsedMilliseconds);
        }

        private void ShowInfoDialogIfObsoleteTeachPointsDeleted(TerminalController controller, TeachPositionsData teachPositions, IMachineObjectData module)
        {
            // Only the arm not being taught is checked, since its points are the ones that can be
            // cleared as a side effect of teaching this arm.
            var otherArm = RobotArmModel.IsLeftArm ? RobotResources.RightHead : RobotResources.LeftHead;
            var previousTeachPoints = module.GetTeachPoints(otherArm);
            var current = teachPositions[otherArm].ToList();

            // An all-zero list counts as no teach points, so the operator is told only when the
            // other arm had real points stored and the new ones are all zero.
            if (previousTeachPoints.Any(vector => !vector.IsZero) && current.All(vector => vector.IsZero))
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.ObsoleteTeachPointsForOtherArmDeleted));
        }

        public void SaveStandbyPosition(IRobotArm robotArm, Vector standbyPosition)
        {
            if (robotArm == null) throw new ArgumentNullException("robotArm");

            // The new value is set on the update object from CreateUpdateObject, converted to the
            // arm model, and that object is what gets saved.
            var updatedArm = robotArm.CreateUpdateObject().ToModelObject<IRobotArm>();
            updatedArm.HomePosition.Value = standbyPosition;
            // This marks the home position as set on purpose; the eject and shutdown savers set no
            // such flag.
            updatedArm.HomePositionExplicitlySet.Value = true;
            DataService.SaveMachineObject(updatedArm);
        }

        public void SaveEjectPosition(IRobotArm robotArm, Vector ejectPosition)
        {
            if (robotArm == null) throw new ArgumentNullException("robotArm");

            var updatedArm = robotArm.CreateUpdateObject().ToModelObject<IRobotArm>();
            updatedArm.EjectPosition.Value = ejectPosition;
            DataService.SaveMachineObject(updatedArm);
        }

        public void SaveShutdownPosition(IRobotArm robotArm, Vector shutdownPosition)
        {
            if (robotArm == null) throw new ArgumentNullException("robotArm");

            IMachineObjectData updatedArm = robotArm.CreateUpdateObject();
            // The value is set by its parameter name on the untyped update object, with no
            // conversion to IRobotArm.
            updatedArm.SetValue("ShutdownPosition", shutdownPosition);
            DataService.SaveMachineObject(updatedArm);
        }

        #endregion
    }
}
