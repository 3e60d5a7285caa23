/*
 * Edits the needle penetration depth stored on a rack. The depth is read lazily from the rack
 * parameter, changed through the property, and written back in one update object when editing ends
 * with save; ending without save drops the edit. CheckNeedlePenetration starts a robot-arm task
 * that drives the needle to the penetration position of the rack, and refreshes the screen actions
 * when that task terminates. Activation enables editing and raises change events for the title,
 * the info text and the depth so the view loads them.
 */
using System;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Sets how deep the needle goes into the vials of a rack: the needle is moved to the depth
    /// entered to check it, and the depth is saved on the rack when editing ends.
    /// </summary>
    public class CheckNeedlePenetrationScreenModel : WorkflowScreenModelBase
    {
        /// <summary>
        /// Name of the rack parameter, used for reading, describing and saving the depth.
        /// </summary>
        private const string PenetrationDepthParameter = "DefNdlPenetrDepth";

        private static readonly Logger logger = LogManager.GetLogger(typeof(CheckNeedlePenetrationScreenModel).FullName);

        private readonly Rack rack;
        /// <summary>
        /// Cached depth; null means the next read of PenetrationDepth loads it from the rack again.
        /// </summary>
        private Quantity? penetrationDepth;

        public CheckNeedlePenetrationScreenModel(ApplicationWorkflowBase workflowBase, Rack rack)
            : base(workflowBase)
        {
            if (rack == null)
            {
                throw new ArgumentNullException("rack");
            }

            this.rack = rack;
            TitleDescription = rack.Name;
            InfoText = TerminalResources.MenuItem_CheckNeedlePenetration;
        }

        public System.Drawing.Image TeachingImage { get; set; }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_CheckNeedlePenetration; }
        }

        public Quantity PenetrationDepth
        {
            // The rack is queried only while the cache is empty, so an edited value survives
            // repeated reads until EndEditingPosition clears it.
            get { return (penetrationDepth ?? (penetrationDepth = rack.GetQuantity(PenetrationDepthParameter))).Value; }
            set { penetrationDepth = value; }
        }

        public IParameterDescription<double> PenetrationDepthDescription
        {
            get { return rack.DescriptionContainer.GetParameterDescription<double>(PenetrationDepthParameter); }
        }

        public void StartEditingPosition()
        {
            IsInEditMode = true;
        }

        /// <summary>
        /// Ends editing; the depth is saved when requested, else read again from the rack.
        /// </summary>
        public void EndEditingPosition(bool save)
        {
            // Edit mode ends before saving, so the mode is left even when the save fails.
            IsInEditMode = false;
            var controller = Controller;
            if (save && controller != null)
            {
                try
                {
                    var updated = rack.CreateUpdateObject();
                    // The current, possibly edited, depth is written into an update object of the
                    // rack rather than into the rack itself, and the data service persists it.
                    // After a successful or failed save the cache keeps the edited value.
                    updated.SetQuantity(PenetrationDepthParameter, PenetrationDepth);
                    controller.MachineServices.DataService.SaveMachineObject(updated);
                }
                catch (PalException e)
                {
                    logger.Error(e, "Saving the penetration depth failed.");
                    ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                }
            }
            else
            {
                // Discarding the cache makes the next read return the value stored on the rack,
                // undoing the edit.
                penetrationDepth = null;
            }

            // Raised on every path, so the view shows the saved, restored or kept value.
            OnPropertyChanged("PenetrationDepth");
        }

        /// <summary>
        /// Moves the needle to the depth of the first vial position of the rack.
        /// </summary>
        public void CheckNeedlePenetration()
        {
            var controller = Controller;
            if (controller == null || RobotArmModel == null)
            {
                return;
            }

            try
            {
                // The task targets the rack by reference; the workflow assistant works out the
                // position to move to.
                var task = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel).CreateCheckPenetrationPositionTask(rack.GetReference());
                // The continuation runs on the current synchronization context, so the
                // actions-changed event is raised on the UI thread once the task terminates.
                task.ContinueWith(new Continuation { OnTerminate = t => OnActionsChanged(ScreenEventArgs.Empty) }, TaskScheduler.FromCurrentSynchronizationContext());
                // Only PalException is caught here; a failure to create or start the task is
                // logged and the screen state stays unchanged.
                task.Start(GetAppropriateExecutor(RobotArmModel));
            }
            catch (PalException e)
            {
                logger.Error(e, "Checking the penetration failed.");
            }
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Editing is allowed only after activation; the three change events make the view load
            // its title, info text and depth.
            CanBeEdited = true;
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged("PenetrationDepth");
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
