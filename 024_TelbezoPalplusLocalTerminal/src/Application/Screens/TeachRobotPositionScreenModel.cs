/*
 * Specialises the robot-arm teaching screen for one of two stored positions, eject or shutdown,
 * fixed at construction. On creation it builds the TeachModuleAssistant and loads the stored
 * position into both the live and the restore point. From then on every save or clear goes through
 * the private Save, which picks the assistant call by that position. Saving first checks all three
 * axes against the arm's limits.
 */
using System;
using System.Globalization;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Teaches the eject or the shutdown position of the robot arm.
    /// </summary>
    public class TeachRobotPositionScreenModel : TeachRobotPositionScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachRobotPositionScreenModel).FullName);

        private readonly TeachPositions position;
        /// <summary>
        /// Created in HandleScreenCreated; Save and ClearPosition depend on that having run with a
        /// controller present.
        /// </summary>
        private TeachModuleAssistant workflowAssistant;

        public enum TeachPositions
        {
            EjectPosition,
            ShutdownPosition
        }

        public TeachRobotPositionScreenModel(TeachingWorkflowBase workflowBase, IRobotArmModel robotArmModel, TeachPositions position)
            : base(workflowBase, robotArmModel)
        {
            this.position = position;
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Built before the base handler runs and before the position is read, from the arm
            // model passed to the constructor.
            workflowAssistant = new TeachModuleAssistant(controller.MachineServices.DataService, RobotArmModel);
            base.HandleScreenCreated(sender, e);
            InfoText = TerminalResources.InfoText_TeachModule;
            // Fallback of zero in metres, kept when the stored position cannot be read; a
            // PalException there is only logged at info level.
            var current = new Vector(0, 0, 0, "m");
            try
            {
                current = position == TeachPositions.EjectPosition
                    ? TeachModule.EjectPosition.Value
                    : TeachModule.GetParameter<Vector>("ShutdownPosition").Value;
            }
            catch (PalException ex)
            {
                logger.Info("Cannot retrieve {0}. Reason: {1}", position, ex.Message);
            }

            TeachPoint = current;
            // Both are set to the same value so that a later failed or cancelled save rolls back
            // to what was loaded.
            RestoreTeachPoint = current;
        }

        public override bool SaveChangedTeachPoint()
        {
            var controller = Controller;
            if (controller == null)
            {
                return false;
            }

            try
            {
                // The first axis found outside its limits stops the check, shows the save-failed
                // message and returns false. The base then restores the previous point and starts
                // teaching again.
                if (!CheckAxisLimit(TeachPoint.QuantityX, RobotAxis.X) || !CheckAxisLimit(TeachPoint.QuantityY, RobotAxis.Y) || !CheckAxisLimit(TeachPoint.QuantityZ, RobotAxis.Z))
                {
                    ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                    return false;
                }

                Save(TeachPoint);
                return true;
            }
            catch (PalException ex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching point(s): " + ex.Message);
                ShowErrorMessage(MessagesKeys.MessageSaveFailed);
            }

            return false;
        }

        protected override void ClearPosition()
        {
            try
            {
                // The zero vector is saved before TeachPoint changes, so a failing save leaves the
                // shown point as it was.
                var vector = new Vector(0, 0, 0, "m");
                Save(vector);
                TeachPoint = vector;
            }
            catch (PalException ex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching point(s): " + ex.Message);
                ShowErrorMessage(MessagesKeys.MessageSaveFailed);
            }
        }

        private void Save(Vector vector)
        {
            if (position == TeachPositions.EjectPosition)
            {
                workflowAssistant.SaveEjectPosition(TeachModule, vector);
            }
            else
            {
                workflowAssistant.SaveShutdownPosition(TeachModule, vector);
            }
        }
    }
}
