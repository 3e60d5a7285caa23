using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
    public class RobotResourcesSelectorViewModel : ApplicationScreenModelBase {
        #region private members

        /// <summary>
        /// Constant holding the name of our PropertyChanged-event-eligible DefaultSelectionChanged property.
        /// </summary>
        internal const string DefaultSelectionChanged = "DefaultSelectionChanged";

        /// <summary>
        /// Constant holding the name of our PropertyChanged-event-eligible SelectablesChanged property.
        /// </summary>
        internal const string SelectablesChanged = "SelectablesChanged";

        /// <summary>
        /// Constant holding the name of our PropertyChanged-event-eligible TitleChanged property.
        /// </summary>
        internal const string TitleChanged = "TitleChanged";

        /// <summary>
        /// Constant holding the name of our PropertyChanged-event-eligible InfoTextChanged property.
        /// </summary>
        internal const string InfoTextChanged = "InfoTextChanged";

        /// <summary>
        /// Holding the screen's workflow.
        /// </summary>
        private readonly ApplicationWorkflowBase workflow;

        /// <summary>
        /// Holding the robot arm device selectable objects list.
        /// </summary>
        private IList<MachineObjectReference> selectorItems;

        /// <summary>
        /// Holding the reference to the object currently selected by the user.
        /// </summary>
        private MachineObjectReference selectedItem;

        /// <summary>
        /// Holding the defaultSelection that should be selected on this screen, initially set to -1 to not set any default selection.
        /// </summary>
        private int defaultSelection = -1;

        #endregion

        #region ctor

        /// <summary>
        /// ctor.
        /// </summary> 
        /// <param name="workflow">The app's main workflow.</param>
        public RobotResourcesSelectorViewModel(ApplicationWorkflowBase workflow) {
            // The workflow must also implement IAssignRobotResource, because ScreenResult casts it
            // to that type to hand back the chosen arm; checking here makes a wrong type fail at
            // construction instead of on close.
            if (workflow == null) {
                throw new ArgumentNullException("workflow");
            } else if (!(workflow is IAssignRobotResource)) {
                throw new ArgumentException("Param. 'workflow' wrong type!");
            }

            this.workflow = workflow;
        }

        #endregion

        #region inherited public overrides

        /// <summary>
        /// Reading this property has a side effect: it writes the arm model matching the current
        /// selection back to the workflow before returning the result. When the controller is null,
        /// nothing is assigned and null is returned.
        /// </summary>
        public override IScreenResult ScreenResult {
            get {
                var controller = this.workflow.Controller;
                if (controller != null) {
                    (this.workflow as IAssignRobotResource).RobotArmModel = (from item in controller.RobotArmModels where item.GetRobotArm().GetReference().Equals(this.selectedItem) select item).First();

                    return new RobotResourcesSelectorResult(this.workflow);
                }

                return null;
            }
        }

        /// <summary>
        /// Get the screen's status description, has to be implemented by subclasses.
        /// </summary>
        public override string StatusText {
            get { return TerminalResources.StatusText_RobotResourceSelection; }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets the screen's info text, eg. "Select a robot arm device."
        /// </summary>
        internal string InfoText {
            get {
                return TerminalResources.InfoText_RobotResourceSelection;
            }
        }

        /// <summary>
        /// Gets the screen's general headline.
        /// </summary>
        internal string Title {
            get {
                return TerminalResources.Title_RobotResourceSelection;
            }
        }

        /// <summary>
        /// Gets the screen's information description text.
        /// </summary>
        internal string TitleDescription {
            get {
                return TerminalResources.TitleDescription_RobotResourceSelection;
            }
        }

        /// <summary>
        /// Gets/sets the item that is displayed as selected position, initially set to -1 to mark nothing selected.
        /// </summary>
        internal int DefaultSelection {
            get { return this.defaultSelection; }
            set {
                // Raises the change notification even when the value is unchanged, so assigning
                // the same index still refreshes the view.
                this.defaultSelection = value;

                OnPropertyChanged(RobotResourcesSelectorViewModel.DefaultSelectionChanged);
            }
        }

        /// <summary>
        /// The list of items available for selection.
        /// </summary>
        internal IEnumerable<MachineObjectReference> SelectorItems {
            // Null until a list has been assigned.
            get { return this.selectorItems; }
            set {
                // Copies the sequence so later changes to the caller's collection don't alter the
                // list. A null value makes the List constructor throw ArgumentNullException.
                this.selectorItems = new List<MachineObjectReference>(value);

                OnPropertyChanged(RobotResourcesSelectorViewModel.SelectablesChanged);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Call back for selected item.
        /// </summary>
        /// <param name="sender">View whose item was selected (this may be null).</param>
        /// <param name="selectedItem">The selected item's reference.</param>
        internal void Select(object sender, MachineObjectReference selectedItem) {
            // Only stores the reference; it isn't checked against SelectorItems here, and a
            // reference with no matching arm makes ScreenResult throw.
            this.selectedItem = selectedItem;
        }
        
        internal string GetRobotArmDisplayName(MachineObjectReference reference) {
            var controller = this.workflow.Controller;
            // First() throws rather than returning null when no model matches, so the null check
            // below only covers a null controller.
            var model = controller == null ? null : (from item in controller.RobotArmModels where item.GetRobotArm().GetReference().Equals(reference) select item).First();
            if (model != null) {
                if (model.IsLeftArm) {
                    return Telbezo.Palplus.Resources.CoreMachineObjectResources.RobotArmLeft_DisplayName;
                } else if (model.IsRightArm) {
                    return Telbezo.Palplus.Resources.CoreMachineObjectResources.RobotArmRight_DisplayName;
                }
            }

            // Also returned for a model that is neither left nor right, so the list can show an
            // empty entry.
            return string.Empty;
        }
        #endregion

        #region PLCF / VM callbacks

        protected override void HandleScreenCreated(object sender, EventArgs args) {
            // The default action is set before the notifications below, so it is already in place
            // when the view reacts to them.
            DefaultUserAction = new DeactivateRobotResourcesSelectorScreenUserAction(this);

            // Raises every bound property once after creation so the view picks up values that
            // were set before it was attached, such as SelectorItems and DefaultSelection.
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(SelectablesChanged);
            OnPropertyChanged(DefaultSelectionChanged);
        }

        /// <summary>
        /// Nothing needs to happen when the screen is shown, activated or deactivated, but the base
        /// class requires these overrides.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e) {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e) {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e) {
        }
        #endregion

        #region RobotResourcesSelectorResult

        /// <summary>
        /// Implements the IScreenResult interface. An instance of this class is returned upon closing the information
        /// screen. That way, the screen can return values to the workflow instance that called its activation.
        /// </summary>
        public class RobotResourcesSelectorResult : IScreenResult {
            /// <summary>
            /// Holds the workflow whose arm model ScreenResult has just assigned, so the caller can
            /// read the choice through ScreenWorkflow.
            /// </summary>
            private readonly IScreenWorkflow workflow;
            internal RobotResourcesSelectorResult(IScreenWorkflow workflow) {
                this.workflow = workflow;
            }

            internal IScreenWorkflow ScreenWorkflow {
                get { return this.workflow; }
            }
        }
        #endregion
    }
}
