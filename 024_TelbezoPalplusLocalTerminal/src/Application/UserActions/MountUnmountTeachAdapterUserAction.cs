/*
 * Starts the workflow that mounts or unmounts the teach adapter for the tool shown on a module
 * screen. IsAvailable requires that the object converts to a tool-teaching strategy with the
 * teaching adapter enabled, and that some robot arm currently has that tool mounted. IsExecutable
 * adds an idle machine, a left robot arm, no running utility activity and no edit mode. Execute
 * picks the arm carrying the tool and hands the workflow to the controller.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using NLog;
    using Base;
    using Base.Exceptions;
    using LocalTerminal.Application.Screens;
    using LocalTerminal.Application.Utilities;
    using LocalTerminal.Application.Workflows;
    using LocalTerminal.UIFramework;
    using PalPlusObjects;
    using PalPlusObjects.MachineObjects;
    using Resources;

    internal class MountUnmountTeachAdapterUserAction : AbstractUserAction
    {
        public MountUnmountTeachAdapterUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
            : base(TerminalResources.MenuItem_MountUnmountTeachAdapter, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // A machine object is required at construction, so the members below dereference
            // MachineObject without their own null check.
            if (screenModel.MachineObject == null)
            {
                throw new ArgumentException(TARGET);
            }

            this.screenModel = screenModel;
        }

        public override bool IsAvailable
        {
            get
            {
                var controller = screenModel.Controller;
                if (controller != null)
                {
                    var toolTeachingStrategy = screenModel.MachineObject.ToModelObject<IToolTeachingStrategy>();
                    // Tools are matched by comparing machine object references, not object
                    // instances. With no matching arm, or with the adapter disabled, the entry
                    // stays hidden.
                    if (toolTeachingStrategy != null && toolTeachingStrategy.UseTeachingAdapter.Value && controller.RobotArmModels.Any(robotArm => robotArm.IsToolMounted && robotArm.MountedTool.GetReference().Equals(toolTeachingStrategy.GetReference())))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public override bool IsExecutable
        {
            get
            {
                var controller = screenModel.Controller;

                // A missing controller short-circuits before any screen state is read. A left
                // robot arm must also be present.
                return controller != null && (screenModel.IsMachineIdle() && controller.RobotResources.HasLeftRobotArm && !screenModel.IsUtilityActivityRunning && !screenModel.IsInEditMode);
            }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            if (controller != null)
            {
                try
                {
                    // FirstOrDefault leaves RobotArmModel null when no arm has this object mounted
                    // at the moment Execute runs.
                    var workflow = new MountUnmountTeachAdapterWorkflow(controller)
                    {
                        RobotArmModel = controller.RobotArmModels
                                    .FirstOrDefault(
                                        robotArm => robotArm.IsToolMounted &&
                                            robotArm.MountedTool.GetReference().Equals(screenModel.MachineObject.GetReference()))
                    };

                    controller.StartWorkflow(workflow);
                }
                catch (PalException exception)
                {
                    // A failure is only logged with the exception message; no dialog is shown.
                    logger.Error(CultureInfo.InvariantCulture, "internal error: {0}", exception.Message);
                }
            }
        }

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(MountUnmountTeachAdapterUserAction).FullName);

        #endregion
    }
}
