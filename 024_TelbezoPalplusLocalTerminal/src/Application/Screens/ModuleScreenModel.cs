using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Model of type ParameterEditScreen for a PalPlus module.
    /// </summary>
    public class ModuleScreenModel : ParameterEditScreenModelBase, IScreenModelRunningActivity, ITaskObservingScreen, IDataLoggerObservingScreen
    {
        private const int TemperatureSignificantDigits = 1;

        private readonly string _statusText;
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ModuleScreenModel).FullName);
        private ParameterFragment _machineObjectParameterFragment;
        private readonly List<IUserAction> _userActions;
        private bool _alreadyShown;
        private bool _selfNamingChild;

        /// <summary>
        /// Viewmodel constructor for when the status text is not to be taken from the machine object. 
        /// </summary>
        /// <param name="moduleTitle">Contains the name defined in Terminal_{Language}.xml for the module (Hotel/Storage/...)</param>
        /// <param name="machineObjectData">Contains the location of the module (PalPlus Core machineObject)</param>
        public ModuleScreenModel(string moduleTitle, IMachineObjectData machineObjectData) : this(machineObjectData)
        {
            _statusText = moduleTitle;
        }

        /// <summary>
        /// Viewmodel constructor.
        /// </summary>
        public ModuleScreenModel(IMachineObjectData machineObject) : base(machineObject)
        {
            CanBeEdited = true;
            MachineObject = machineObject;
            _userActions = new List<IUserAction>();
        }

        /// <summary>
        /// Creates the resource-manager this screen uses to look up resource definition for machine-module-parameters
        /// </summary>
        protected internal override System.Resources.ResourceManager GetLocalizationResources()
        {
            return CoreMachineObjectResources.ResourceManager;
        }

        /// <summary>
        /// Provides the common "WordOne[WordTwo][_WordThree]" prefix for applicable resources.
        /// The prefix is based on instance-related information (e.g the DescriptionName).
        /// </summary>
        protected internal override string ResourcePrefix
        {
            get { return MachineObject.DescriptionName; }
        }

        /// <summary>
        /// Searches for matching machine objects for a given parameter.
        /// </summary>
        /// <param name="parameter">The parameter for  which to search.</param>
        /// <returns>An IEnumerable&lt;MachineObjectReference&gt; of the found machine objects.</returns>
        public override IEnumerable<MachineObjectReference> GetMatchingMachineObjects(Parameter<MachineObjectReference> parameter)
        {
            IEnumerable<MachineObjectReference> matches = new MachineObjectReference[0];
            if (Controller == null) { return matches; }

            try
            {
                matches = Controller.MachineServices.DataService.GetMatchingObjects(MachineObject.GetReference(),
                    (ParameterDescription<MachineObjectReference>)parameter.Description);
            }
            catch (PalResourceNotAvailableException e)
            {
                Logger.ErrorException("Machine-object not/no longer available!", e);
            }
            catch (PalException e)
            {
                Logger.ErrorException("Unexpected PAL-Exception caught!", e);
            }
            return matches;
        }


        /// <summary>
        /// Provides the pigeon's-banner status text.
        /// </summary>
        public override string StatusText
        {
            get
            {
                if (!string.IsNullOrEmpty(_statusText))
                {
                    return _statusText;
                }

                // Names are shortened with TrimString(20) so that the status banner stays short.
                string machineObjectName = MachineObject != null ? MachineObject.Name.TrimString(20) : string.Empty;

                return string.Format(CultureInfo.InvariantCulture, TerminalResources.StatusText_Module,
                                     machineObjectName);
            }
        }

        /// <summary>
        /// Searches for the MachineObjects parent and returns its name if found.
        /// </summary>
        /// <param name="reference">a reference to the MachineObject which parent is searched</param>
        /// <returns>The String of the MachineObject or an empty string if do not found.</returns>
        protected internal override string TryResolveParentName(MachineObjectReference reference)
        {
            if (Controller != null)
            {
                try
                {
                    var machineObject = Controller.MachineServices.DataService.GetMachineObject(reference);
                    if (machineObject.HasParent)
                    {
                        return machineObject.Parent.ObjectName;
                    }
                }
                catch (PalException e)
                {
                    Logger.ErrorException("Could not resolve parent: ", e);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Supplies all available user actions supported by this screen.
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            get { return _userActions; }
        }

        /// <summary>
        /// Returns all children MachineObjectReferences that this MachineObject has.
        /// </summary>
        public IEnumerable<MachineObjectReference> MachineObjectChildren
        {
            get { return MachineObject.Children; }
        }

        /// <summary>
        /// Gets the associated MachineObjectDescription.
        /// </summary>
        public IMachineObjectDescriptionData MachineObjectDescription
        {
            get
            {
                return MachineObject.MachineObjectDescription;
            }
        }

        /// <summary>
        /// Determines if the current machine object has ITeachTarget Capabilities.
        /// </summary>
        public bool IsTeachable
        {
            get
            {
                // Teaching requires Supporter or Technician rights. IsCheckTeachable, by contrast,
                // has no role check but requires existing teach points.
                return Controller != null && MachineObjectDescription != null
                && (Controller.UserRole & (UserModes.Supporter | UserModes.Technician)) > UserModes.Invalid && MachineObjectDescription.HasCapability("ITeachTarget");
            }
        }

        /// <summary>
        /// Determines if the current machine object is Teachable and has teachpoints.
        /// </summary>
        public bool IsCheckTeachable
        {
            get
            {
                return Controller != null && MachineObjectDescription != null && MachineObjectDescription.HasCapability("ITeachTarget") && IsTaught;
            }
        }

        /// <summary>
        /// Determines if there are any teachpoints at the current machineobject.
        /// </summary>
        public bool IsTaught
        {
            get
            {
                return MachineObject.GetTeachPoints(RobotResources.LeftHead)
                    .Concat(MachineObject.GetTeachPoints(RobotResources.RightHead))
                    .Any(tp => tp != new Vector(Vector.Zero, tp.Unit));
            }
        }
        
        /// <summary>
        /// Returns all visible children of this MachineObjectReference.
        /// </summary>
        public IEnumerable<MachineObjectReference> Children { get { return _visibleChildren.OrderBy(child => child.ObjectName, new MixedComparer()); } }

        private readonly List<MachineObjectReference> _visibleChildren = new List<MachineObjectReference>();

        /// <summary>
        /// Gets the IMachineObjectData.
        /// </summary>
        public IMachineObjectData MachineObject { get; private set; }

        /// <summary>
        /// Handler for back button.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            if (IsUtilityActivityRunning)
            {
                return;
            }
            if (IsInEditMode)
            {
                HandleCancelEditingRequested();
                // Edit mode takes precedence over navigation: the first Back press only cancels
                // editing, and the screen stays open.
                return;
            }
            base.HandleBackButtonPressed();
        }

        /// <summary>
        /// Handler for home button.
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            if (IsUtilityActivityRunning)
            {
                return;
            }
            if (IsInEditMode)
            {
                HandleCancelEditingRequested();
                // As with Back, while editing, Home only cancels the edit and does not leave the
                // screen.
                return;
            }
            base.HandleHomeButtonPressed();
        }
        
        /// <summary>
        /// Handler for cancel editing button.
        /// </summary>
        public override void HandleCancelEditingRequested()
        {
            if (IsInEditMode)
            {
                OnPropertyChanged(ParameterEditCancelled);
            }
        }

        /// <summary>
        /// Handler for when both function buttons are pressed.
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
            if (IsUtilityActivityRunning)
            {
                return;
            }
            if (!IsInEditMode)
            {
                base.HandleBothFunctionButtonsPressed();
            }
        }

        /// <summary>
        /// Request to show a child module.
        /// </summary>
        /// <param name="reference">The child to show.</param>
        public void ShowChild(MachineObjectReference reference)
        {
            if (Controller != null)
            {
                try
                {
                    IMachineObjectData childMachineObjectData = Controller.MachineServices.DataService.GetMachineObject(reference);
                    if (childMachineObjectData != null)
                    {
                        Controller.ExecuteUserAction(
                            new ActivateModuleScreenUserAction(Controller, new string[0], childMachineObjectData));
                    }
                }
                catch (PalException e)
                {
                    Logger.ErrorException("Couldn't show child: ", e);
                }
            }
        }

        /// <summary>
        /// Handles parameters changed event to save the edited parameter.
        /// </summary>
        /// <param name="parameterName">Contains a non empty parameter name.</param>
        /// <param name="value">The value to be persisted.</param>
        public override void SaveChangedParameter(string parameterName, object value)
        {
            SaveParameter(MachineObject, parameterName, value);
            Reload();
            InfoText = CanBeEdited ? TerminalResources.InfoText_Module : TerminalResources.InfoText_ModuleReadonly;
        }

        /// <summary>
        /// Saves the parameter with the value. If the value is same as before the operation will be canceled.
        /// </summary>
        /// <param name="parameterContainer">the IMachineObjectData which contains the parameters</param>
        /// <param name="parameterName">the parameter name which should be replaced</param>
        /// <param name="value">the value of the parameter</param>
        protected void SaveParameter(IMachineObjectData parameterContainer, string parameterName, object value)
        {
            if (Controller != null)
            {
                var parameter = parameterContainer.GetParameter(parameterName);
                if (parameter == null)
                {
                    throw new ArgumentException("The specified parameter name " + parameterName + " is invalid.");
                }

                if (!Equals(value, parameter.Value))
                {
                    // A save is only carried out for the parameter currently selected in the
                    // editor; a call for any other parameter name returns silently, even if the
                    // value differs.
                    if (SelectedParameter == null || SelectedParameter.Name != parameter.Name) { return; }

                    if (LockResourceToAccessMachineObjects())
                    {
                        try
                        {
                            SelectedParameter.Value = value;
                            // Only the selected parameter is sent, together with empty teach-point
                            // arrays, so the save carries a single changed value rather than the
                            // whole object.
                            IMachineObjectData data = new MachineObjectData(
                                parameterContainer.MachineObjectDescription, parameterContainer.ObjectId,
                                parameterContainer.Name,
                                new List<IParameter>(1) {SelectedParameter},
                                parameterContainer.Children,
                                new Vector[0],
                                new Vector[0],
                                parameterContainer.Parent);
                            IMachineDataService dataService = Controller.MachineServices.DataService;
                            dataService.SaveMachineObject(data);
                            // The machine configuration is persisted only for objects that are not
                            // template based; template-based objects rely on SaveMachineObject
                            // alone.
                            if (data.ToModelObject<ITemplateBasedMachineObject>() == null)
                            {
                                dataService.PersistMachineConfiguration();
                            }
                        }
                        catch (PalException e)
                        {
                            Logger.ErrorException("Save changed parameter value(s) failed: ", e);
                            string message = e.IsLocalized() ? ModelTranslations.FormatMessage(e.LocalizationKey, e.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
                            Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_EditParameter, message);
                        }
                        finally
                        {
                            // Maintenance mode is released on every path once the lock was
                            // obtained, whether the save succeeds or throws.
                            StopMaintenance();
                        }
                    }
                    else
                    {
                        Logger.Info(CultureInfo.InvariantCulture, "Could not obtain Maintenance Mode to change parameter value.");
                        Controller.TerminalShell.ShowInfoDialog(TerminalResources.DialogTitle_EditParameter, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    }
                }
            }
        }

        /// <summary>
        /// Unassign child active MachineObject.
        /// </summary>
        /// <param name="child">The active child to unassign.</param>
        public void UnassignActiveChildMachineObject(MachineObjectReference child)
        {
            if (null == child)
            {
                throw new ArgumentNullException("child");
            }
            if (Controller == null)
            {
                return;
            }

            if (LockResourceToAccessMachineObjects())
            {
                try
                {
                    Controller.MachineServices.MaintenanceService.RemoveFromComposite(child);
                    // The lock is released before IsRestartNeeded is set, and it is also released
                    // in the catch block, so the maintenance lock is never left held after an
                    // unassign attempt.
                    StopMaintenance();

                    Controller.IsRestartNeeded = true;
                }
                catch (PalException e)
                {
                    Logger.ErrorException("Could not Unassign" + child.DescriptionName + ": ", e);
                    StopMaintenance();
                    Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_UnassignActiveChild, ModelTranslations.FormatMessage(MessagesKeys.MessageUnassignChildFailed));
                }
            }
            else
            {
                Logger.Info(CultureInfo.InvariantCulture, "Could not unassign machine object {0}", child.ObjectName);
                Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_UnassignActiveChild, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
            }

            // The reload runs after success, failure and a busy robot alike, so the child list
            // always reflects the current state of the service.
            Reload();
        }

        /// <summary>
        /// Deletes a passive child MachineObject. This MachineObject is the Sample_1 position
        /// for the service hotel storage.
        /// </summary>
        public virtual void DeletePassiveChildMachineObject()
        {
            if (Controller == null)
            {
                return;
            }

            MachineObjectReference childMachineObject = null;
            if (SelectedItem != null)
            {
                childMachineObject = SelectedItem as MachineObjectReference;
            }


            if (childMachineObject != null)
            {
                if (LockResourceToAccessMachineObjects())
                {
                    try
                    {
                        Controller.MachineServices.DataService.DeleteMachineObject(childMachineObject);
                        StopMaintenance();
                    }
                    catch (PalException e)
                    {
                        Logger.ErrorException("Could not delete passive child machineObject. ", e);
                        StopMaintenance();
                        Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_DeleteSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageRemoveChildFailed));
                    }
                }
                else
                {
                    Logger.Info(CultureInfo.InvariantCulture, "Could not delete {0}. Maintenance Lock not available.", childMachineObject.ObjectName);
                    Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_DeleteSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                }

                // This assigns the backing field directly, so no change notification is raised
                // here; Reload then sets SelectedItem to null through the property.
                selectedItem = null;
                Reload();
            }
        }

        /// <summary>
        /// Creates a new passive child MachineObject. This MachineObject is the Sample_1 position
        /// for the service hotel storage.
        /// </summary>
        /// <param name="newChild">the description of the MachineObject</param>
        public void CreateNewPassiveChildMachineObject(MachineObjectReference newChild)
        {
            if (Controller == null)
            {
                return;
            }

            if (LockResourceToAccessMachineObjects())
            {
                try
                {
                    // The child is created from the description name and the object name of the
                    // template reference only, under this module's reference as the parent.
                    Controller.MachineServices.DataService.CreateMachineObject
                    (MachineObjectReference.FromObject(newChild.DescriptionName, newChild.ObjectName), MachineObject.GetReference());
                    StopMaintenance();
                }
                catch (PalException e)
                {
                    Logger.ErrorException("Could not create a new passive Machine object. ", e);
                    StopMaintenance();
                    Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_NewSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageAddChildFailed));
                }
            }
            else
            {
                Logger.Info(CultureInfo.InvariantCulture, "Could not create new passive Machine object of type {0}", newChild.ObjectName);
                Controller.TerminalShell.ShowErrorDialog(TerminalResources.DialogTitle_NewSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
            }

            Reload();
        }

        /// <summary>
        /// Calls ReloadMachineObject to reload our local instance of IMachineObjectData. Fires ParametersChanged Event to update gui after reload is done. 
        /// </summary>
        /// <param name="forceReloadFromService">takes machineobjectdata from controller if true, else takes cached version.</param>
        public void Reload(bool forceReloadFromService = true)
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                // The selection is cleared before the data is reloaded, because the previously
                // selected child may no longer exist after an add, delete or unassign.
                SelectedItem = null;
                ReloadMachineObject(ParameterFragment.All, forceReloadFromService);

                LoadParameter();
                LoadChildren();
                OnPropertyChanged(ParametersChanged);
            }
            catch (PalException e)
            {
                Logger.ErrorException("Reload Failed: ", e);
            }
        }

        /// <summary>
        /// Set the error message to the machine object that owns this view.
        /// </summary>
        /// <param name="statusMessage">The error message string.</param>
        public void OnErrorMessageChanged(string statusMessage)
        {
            SetTaskProgressInfo(statusMessage);
        }

        /// <summary>
        /// Set the status message to the machine object that owns this view.
        /// </summary>
        /// <param name="statusMessage">The status message string.</param>
        public void OnStatusMessageChanged(string statusMessage)
        {
            // Status messages are shown only to Supporter and Technician roles, whereas error
            // messages are always shown.
            if (Controller != null && (Controller.UserRole & (UserModes.Supporter | UserModes.Technician)) > UserModes.Invalid)
            {
                SetTaskProgressInfo(statusMessage);
            }
        }

        /// <summary>
        /// Set the stateDescriptor to the machine object that owns this view.
        /// </summary>
        /// <param name="stateDescription">The state the robot changed to.</param>
        public void OnOperationModeChanged(StateDescription stateDescription)
        {
        }



        private void SetTaskProgressInfo(string statusMessage)
        {
            InfoText = statusMessage;
        }

        public bool ExpectsUIThreadSynchronisation
        {
            // The update callback may arrive on a non-UI thread. For that reason UpdateParameter
            // marshals the change notification itself through RunInUIThread.
            get { return false; } //This screen takes the data at ShowScreen and shows this value.
        }

        public virtual void OnDataChanged(Guid objectId, string parameterName, object value,
            SubscriptionTopics subscriptionTopics)
        {
            // Live updates are ignored while the user is editing, so a pushed value cannot
            // overwrite a value that is being entered.
            if (!IsInEditMode)
            {
                switch (subscriptionTopics)
                {
                    case SubscriptionTopics.Temperatures:
                        // Public-parameter updates are rounded to TemperatureSignificantDigits
                        // (1). For example, 37.04 and 37.01 both become 37.0, so no refresh is
                        // triggered.
                        UpdateParameter(objectId, parameterName, value, TemperatureSignificantDigits);
                        break;
                    case SubscriptionTopics.States:
                        UpdateParameter(objectId, parameterName, value, 0);
                        break;
                    default:
                        break;
                }
            }
        }

        private void UpdateParameter(Guid objectId, string parameterName, object value, int significantDigits)
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                // Updates are accepted for this object and for its direct children, but the value
                // is only written when this object itself has the named parameter set.
                if (IsIdMatching(objectId) && MachineObject.IsSet(parameterName))
                {
                    object temperature;
                    try
                    {
                        temperature = ParameterContainer.GetValue(parameterName);
                    }
                    catch (PalResourceNotAvailableException)
                    {
                        // If the current value cannot be read, it counts as null, so the incoming
                        // value is always treated as a change and is applied.
                        temperature = null;
                    }

                    if (significantDigits > 0)
                    {
                        // The cast assumes the value is a boxed double whenever rounding is
                        // requested; any other boxed type would throw InvalidCastException.
                        value = Math.Round((double)value, significantDigits);
                        if (temperature != null)
                        {
                            temperature = Math.Round((double)temperature, significantDigits);
                        }
                    }

                    // Boxed values are compared with Equals, so 37.0 compared with 37.0 is equal
                    // and no redundant refresh is raised.
                    if (!Equals(value, temperature))
                    {
                        ParameterContainer.SetValue(parameterName, value);
                        Controller.TerminalShell.RunInUIThread(() => OnPropertyChanged(ParametersChanged));
                    }
                }
            }
            catch (PalException e)
            {
                Logger.ErrorException("Error while processing temperature update.", e);
            }
        }

        protected bool IsIdMatching(Guid subscriptionObjectId)
        {
            return subscriptionObjectId.Equals(MachineObject.ObjectId)
                   || MachineObjectChildren.Any(child => child.ObjectId.Equals(subscriptionObjectId));
        }

        /// <summary>
        /// Handle the event, in which the screen is deactivated.
        /// This method is called by the UI and should not be called manually,
        /// use DeactivateScreen instead.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">An EventArgs that contains args.</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handle the event, in which the screen model is created.
        /// This method is called by the UI and should not be called manually,
        /// use CreateScreen instead.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">An EventArgs that contains args.</param>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            base.HandleScreenCreated(sender, e);

            if (Controller == null)
            {
                return;
            }

            // On creation the cached object is used (no forced reload), and the user actions are
            // built from it. CreateUserActions may then set _selfNamingChild back to true.
            ReloadMachineObject(ParameterFragment.All, false);
            _selfNamingChild = false;
            CreateUserActions();
        }

        private static bool CanCreate(IMachineObjectDescriptionData childMachineObjectDescription)
        {
            return !childMachineObjectDescription.HasCapability("IPalBusObject") && childMachineObjectDescription.HasCapability("ICreatable");
        }

        private static bool CanCopy(IMachineObjectDescriptionData childMachineObjectDescription)
        {
            return !childMachineObjectDescription.HasCapability("IPalBusObject") && childMachineObjectDescription.HasCapability("ICopyable");
        }

        /// <summary>
        /// Handle the event, in which the screen is activated.
        /// This method is called by the UI and should not be called manually,
        /// use ActivateScreen instead.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">An EventArgs that contains args. This ScreenEventArgs should contain the ISecurityService</param>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            ActivityParameterScreenModel.ActivityParameterScreenResult data = null;
            // Only a result returned from the activity parameter screen starts an activity. A
            // plain activation without such a result does nothing.
            data = (e as ScreenEventArgs)?.Result as ActivityParameterScreenModel.ActivityParameterScreenResult;
            if (data == null)
            {
                return;
            }
            IRobotArmModel robotArmModel;
            // The return value is ignored; if no arm is found, robotArmModel stays null and
            // RobotResource becomes null.
            TryGetRobotArmModel(out robotArmModel);
            controller.ExecuteUserAction(new RunActivityUserAction(data.ActivityData.ActivityName, this, new string[0], data.ActivityData)
            {
                RobotResource = robotArmModel?.GetRobotArm()?.GetReference()
            });
        }



        /// <summary>
        /// Handle the event, in which the screen is shown.
        /// This method is called by the UI and should not be called manually,
        /// use ShowScreen instead.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">An EventArgs that contains args.</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            if (IsUtilityActivityRunning)
            {
                return;
            }
            SelectedItem = null;
            // The first showing reuses the data loaded in HandleScreenCreated. Later showings
            // reload from the service, and so does any showing where a self-naming child type
            // exists, because a child may have been renamed elsewhere.
            var forceReloadFromService = _alreadyShown;
            forceReloadFromService |= _selfNamingChild;

            Reload(forceReloadFromService);
            _alreadyShown = true;
        }

        /// <summary>
        /// Reloads the MachineObject by the parameter fragment and if neccessary reloads it from service. This method was introduced to prevent expensive rescalculations of UserRightsText
        /// every time the view gets activated (triggers reload).
        /// </summary>
        /// <param name="parameterFragment">An enum determining the category of parameters to be reloaded.</param>
        /// <param name="forceReloadFromService">If true, the machine object is always reloaded from the service.</param>
        protected void ReloadMachineObject(ParameterFragment parameterFragment, bool forceReloadFromService)
        {
            // A service call is skipped only when the object is already loaded with the same
            // fragment and no forced reload was requested.
            if (MachineObject == null || _machineObjectParameterFragment != parameterFragment || forceReloadFromService)
            {
                var controller = Controller;
                if (controller == null)
                {
                    return;
                }
                var keepParameterSet = MachineObject != null && MachineObject.MachineObjectDescription.HasCapability("IChangeableParamSet");
                // A null from the service keeps the previous object instead of clearing it.
                MachineObject = controller.MachineServices.DataService.GetMachineObject(MachineObject.GetReference(), parameterFragment, keepParameterSet) ?? MachineObject;
                _machineObjectParameterFragment = parameterFragment;

                var templateBaseMachineObject = MachineObject.ToModelObject<ITemplateBasedMachineObject>();
                if (templateBaseMachineObject != null)
                {
                    // Template-based objects take their editability from IsImmutable, and this
                    // overrides the CanBeEdited = true set in the constructor.
                    IsImmutable = templateBaseMachineObject.IsImmutable.Value;
                    CanBeEdited = !IsImmutable;
                }
            }
        }

        /// <summary>
        /// Reloads the Parameters.
        /// </summary>
        protected override void ReloadParameters()
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                ReloadMachineObject(ParameterFragment.All, true);
                LoadParameter();
                OnPropertyChanged(ParametersChanged);
            }
            catch (PalException e)
            {
                Logger.ErrorException("Reload Parameter Failed: ", e);
            }
        }

        /// <summary>
        /// If the instance has a robot attached, the of the two robot arms are returned here.
        /// </summary>
        protected internal bool TryGetRobotArmModel(out IRobotArmModel robotArmModel)
        {
            robotArmModel = null;
            var controller = Controller;
            if (controller != null)
            {
                // A single-head robot always uses the default arm. A dual-head robot needs the arm
                // that is this object, contains it, or carries it as the mounted tool.
                if (!controller.RobotResources.IsDualHeadRobot)
                {
                    robotArmModel = controller.DefaultRobotArmModel;
                    return true;
                }
                if (MachineObject != null)
                {
                    var machineObjectReference = MachineObject.GetReference();

                    foreach (var robotArm in controller.RobotArmModels)
                    {
                        if (robotArm.GetRobotArm().GetReference().Equals(machineObjectReference) ||
                            robotArm.IsPartOf(machineObjectReference) ||
                            (robotArm.IsToolMounted && robotArm.MountedTool.GetReference().Equals(MachineObject.GetReference())))
                        {
                            robotArmModel = robotArm;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets userActions based on MachineObject.
        /// </summary>
        protected void CreateUserActions()
        {
            // The list is rebuilt from scratch, so calling this again never duplicates actions. If
            // the service throws partway through, the list is left partly filled.
            _userActions.Clear();
            try
            {
                MachineObjectReference machineObject = MachineObject.GetReference();
                var supportedChildren = Controller.MachineServices.DataService.GetSupportedMachineObjectChildren(MachineObject.GetReference())
                    .Where(x => x.Visibility.HasComponent(VisibilityComponents.Terminal)).ToArray();
                // This flag later forces HandleScreenShown to reload from the service.
                _selfNamingChild = supportedChildren.Any(c => c.HasCapability("ISelfNameProvider"));

                _userActions.Add(new SetParameterDefaultValueUserAction(machineObject, this));

                if (Controller.MachineServices.MaintenanceService.CanRename(machineObject) && MachineObject.HasParent)
                {
                    _userActions.Add(new RenameModuleUserAction(MachineObject, Enumerable.Empty<string>(), Controller, true));
                }

                var extensionUserActions = Controller.ExtensionRegistry
                    .GetMachineObjectExtensions<ITerminalOptionsMenuExtension>(machineObject)
                    .Select(extension => extension.GetUserAction(machineObject, this))
                    .Where(extensionUserAction => extensionUserAction != null)
                    .ToList();

                // Extension actions are sorted by name with the current culture's string
                // comparison, so their order does not depend on the registration order.
                extensionUserActions.Sort(delegate(IUserAction a, IUserAction b) { return a.Name.CompareTo(b.Name); });
                _userActions.AddRange(extensionUserActions);

                // Create, copy and delete actions are offered only on editable objects that do not
                // prohibit child editing. Delete is added once, even when no child types are
                // supported.
                if (CanBeEdited && !MachineObjectDescription.HasCapability("IEditChildrenProhibited"))
                {
                    foreach (var child in supportedChildren)
                    {
                        if (CanCreate(child))
                        {
                            var createChildUserAction = new AddChildModuleUserAction(Controller, this, child, Enumerable.Empty<string>()) {Group = 1};
                            _userActions.Add(createChildUserAction);
                        }
                        if (CanCopy(child))
                        {
                            var copyChildUserAction = new CopyChildModuleUserAction(Controller, this, child, Enumerable.Empty<string>()) { Group = 1 };
                            _userActions.Add(copyChildUserAction);
                        }
                    }
                    var deleteChildUserAction = new DeleteChildModuleUserAction(this, Enumerable.Empty<string>()) { Group = 1 };
                    _userActions.Add(deleteChildUserAction);
                    _userActions.Add(new UnassignActiveChildModuleUserAction(this, Enumerable.Empty<string>()) { Group = 1 });
                }

                // Utility activities
                if (MachineObject != null)
                {
                    var utilityActivities =
                        Controller.MachineServices.DataService.GetUtilityActivities(MachineObject.GetReference())
                            .Where(x => x.Visibility.HasComponent(VisibilityComponents.Terminal));
                    foreach (var utilityActivity in utilityActivities)
                    {
                        var userAction = new ExecuteUtilityActivityUserAction(utilityActivity, this, Enumerable.Empty<string>(), UserGroupId.Technician, MachineObject);
                        _userActions.Add(userAction);
                    }
                }

                // Only the first registered menu builder is used; any others are ignored.
                var screenMenuBuilder = Controller.ExtensionRegistry.GetMachineObjectExtensions<ITerminalMachineObjectMenuBuilder>(machineObject).FirstOrDefault();
                if (screenMenuBuilder != null)
                {
                    screenMenuBuilder.ScreenModel = this;
                    ScreenMenuBuilder = screenMenuBuilder;
                }
            }
            catch (PalException e)
            {
                Logger.ErrorException("Could not : ", e);
            }
        }

        /// <summary>
        /// Loads all parameters from the IMachineObjectData.
        /// </summary>
        private void LoadParameter()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            if (MachineObject == null)
            {
                return;
            }

            // Only the parameters that the current user role may see and that are marked for
            // presentation are placed in the displayed container.
            var visibleParameters = MachineObject.Parameters.Where(
                x => (x.ParameterDescription.HasPermission(controller.UserRole) && x.ParameterDescription.Visibility.HasComponent(VisibilityComponents.Terminal)));
            ParameterContainer = new MachineObjectData(MachineObject.MachineObjectDescription, MachineObject.ObjectId,
                                                       MachineObject.Name, visibleParameters,
                                                       MachineObject.Children, MachineObject.Parent);
        }

        /// <summary>
        /// Loads all children from the IMachineObjectData.
        /// </summary>
        private void LoadChildren()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            var supportedChildrenReferences = new List<MachineObjectReference>();
        
            try
            {
                // The list is cleared before the service calls, so a PalException leaves it empty
                // or partly filled rather than stale.
                _visibleChildren.Clear();
                if (MachineObject != null)
                {
                    // We rely on the fact that IVolatileVial capability objects like samples and reagents only appear as hidden children, thus we only collect non hidden MOs here.
                    supportedChildrenReferences.AddRange(
                        MachineObject.Children.Where(
                            child =>
                            !controller.MachineServices.DataService.GetMachineObjectDescription(child.DescriptionName).HasCapability("IVolatileVial")));
                }

                // filter for visibility and access level
                foreach (var supportedChildReference in supportedChildrenReferences)
                {
                    IMachineObjectDescriptionData childMODescription =
                        controller.MachineServices.DataService.GetMachineObjectDescription(
                            supportedChildReference.DescriptionName);
                    // A child is shown only if its description exists, it is marked for
                    // presentation, and its access level shares at least one bit with the user
                    // role.
                    if (childMODescription != null &&
                        childMODescription.Visibility.HasComponent(VisibilityComponents.Terminal) &&
                        (childMODescription.AccessLevel & controller.UserRole) > 0)
                    {
                        _visibleChildren.Add(supportedChildReference);
                    }
                }
            }
            catch (PalException e)
            {
                Logger.ErrorException("Could not LoadChildren: ", e);
            }
        }
    }
}
