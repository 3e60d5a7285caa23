/*
 * Edits two parameters of an SPME tool, the fiber alignment for the arm in use and the offset of
 * the standby position. Each value is read lazily from the tool and cached while it is edited.
 * EndEditingPosition with save writes both values into one update object, saves it and reloads the
 * tool. The caches are then cleared in every case, so the values shown afterwards always come from
 * the tool held by the model. Activation enables editing and raises the change events the view
 * listens to.
 */
using System;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Sets the fiber alignment of an SPME tool for the robot arm and the offset of its standby
    /// position; the values are saved on the tool when editing ends.
    /// </summary>
    public class ConfigureSpmeToolScreenModel : ConfigureToolParameterScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ConfigureSpmeToolScreenModel).FullName);

        /// <summary>
        /// Cached values; null means the next read goes to the tool again.
        /// </summary>
        private Quantity? fiberAlignment;
        private Quantity? standbyPositionOffset;

        /// <summary>
        /// The value being edited.
        /// </summary>
        public enum SpmeParameterType
        {
            None,
            FiberAlignment,
            StandbyPositionOffset
        }

        public ConfigureSpmeToolScreenModel(ApplicationWorkflowBase workflowBase, IMachineObjectData tool)
            : base(workflowBase, tool)
        {
            TitleDescription = tool.Name;
            InfoText = TerminalResources.InfoText_CalibrateTools1;
        }

        /// <summary>
        /// Set by the view to mark which of the two values is being edited; nothing in this class
        /// reads it.
        /// </summary>
        public SpmeParameterType CurrentEditedParameter { get; set; }

        public System.Drawing.Image TeachingImage { get; set; }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_CalibrateTools; }
        }

        private string FiberAlignmentParameterName
        {
            // The parameter is kept separately per head: a right arm uses the right-head name,
            // while a left arm or a missing arm model uses the left-head name.
            get { return RobotArmModel != null && RobotArmModel.IsRightArm ? "FiberAlignmentRightHead" : "FiberAlignmentLeftHead"; }
        }

        public Quantity FiberAlignment
        {
            // Loaded once from the tool and then served from the cache until EndEditingPosition
            // clears it.
            get { return (fiberAlignment ?? (fiberAlignment = Tool.GetQuantity(FiberAlignmentParameterName))).Value; }
            set { fiberAlignment = value; OnPropertyChanged("FiberAlignment"); }
        }

        public IParameterDescription<double> FiberAlignmentDescription
        {
            get { return Tool.DescriptionContainer.GetParameterDescription<double>(FiberAlignmentParameterName); }
        }

        public string FiberAlignmentFieldName
        {
            get { return FiberAlignmentDescription.DisplayName; }
        }

        public double FiberAlignmentMinimum
        {
            get { return FiberAlignmentDescription.MinValue; }
        }

        public Unit FiberAlignmentUnit
        {
            get { return FiberAlignmentDescription.Unit; }
        }

        public Quantity StandbyPositionOffset
        {
            get { return (standbyPositionOffset ?? (standbyPositionOffset = Tool.GetQuantity("StandbyPositionOffset"))).Value; }
            // The change event is raised under the name "StandbyPosition", the same name that
            // activation and EndEditingPosition use.
            set { standbyPositionOffset = value; OnPropertyChanged("StandbyPosition"); }
        }

        public IParameterDescription<double> StandbyPositionOffsetDescription
        {
            get { return Tool.DescriptionContainer.GetParameterDescription<double>("StandbyPositionOffset"); }
        }

        public string StandbyPositionOffsetFieldName
        {
            get { return StandbyPositionOffsetDescription.DisplayName; }
        }

        public double StandbyPositionOffsetMaximum
        {
            get { return StandbyPositionOffsetDescription.MaxValue; }
        }

        public Unit StandbyPositionUnit
        {
            get { return StandbyPositionOffsetDescription.Unit; }
        }

        public void StartEditingPosition()
        {
            IsInEditMode = true;
        }

        /// <summary>
        /// Ends editing; the values are stored on the tool when requested, else read again.
        /// </summary>
        public void EndEditingPosition(bool save)
        {
            IsInEditMode = false;
            if (save && Controller != null)
            {
                try
                {
                    // Both values go into one update object, so they are saved together in a
                    // single call.
                    var updated = Tool.CreateUpdateObject();
                    updated.SetQuantity(FiberAlignmentParameterName, FiberAlignment);
                    updated.SetQuantity("StandbyPositionOffset", StandbyPositionOffset);
                    Controller.MachineServices.DataService.SaveMachineObject(updated);
                    // The tool is read back after saving, so later reads and descriptions come
                    // from the stored object. If the save throws, the old tool stays in place.
                    Tool = Controller.MachineServices.DataService.GetMachineObject(Tool.GetReference());
                }
                catch (PalException e)
                {
                    logger.Error(e, "Saving the SPME tool failed.");
                    ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                }
            }

            // Clearing both caches after any outcome drops unsaved edits and makes the next reads
            // come from the current tool.
            fiberAlignment = null;
            standbyPositionOffset = null;
            OnPropertyChanged("FiberAlignment");
            OnPropertyChanged("StandbyPosition");
        }

        /// <summary>
        /// The tool shows its fiber where it is; there is nothing to move.
        /// </summary>
        public void MoveRobotArm()
        {
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the same property names that the setters and EndEditingPosition use, so the view
        /// refreshes all fields on activation.
        /// </summary>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            CanBeEdited = true;
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged("FiberAlignment");
            OnPropertyChanged("StandbyPosition");
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
