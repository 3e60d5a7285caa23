/*
 * Backs the screen for editing the parameters of one stored method. The method list screen builds
 * it with the method description and the parameters the job executor adjusted. The description
 * serves as the parameter container: each saved value is written into it and marks the model
 * dirty. SaveChangedMethod writes the description to script storage only while it is dirty and
 * clears the flag on success. On the first activation the names of the adjusted parameters are
 * shown once in an info dialog. Back asks whether to save pending changes and Home saves without
 * asking, but both only cancel an open edit instead of leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution;
using System.Text;
using System.Globalization;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.SchedulerInterface;
using System.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    internal class MethodParameterScreenModel : ParameterEditScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(MethodParameterScreenModel).FullName);

        private readonly IMethodDescription methodDescription;
        /// <summary>
        /// Not readonly because it is set to null after the adjusted-parameter dialog, which makes
        /// the dialog appear only on the first activation.
        /// </summary>
        private List<IParameterDescription> adjustedParameters;

        private readonly IUserAction saveMethodUserAction;

        /// <summary>
        /// Indicates whether the method has changed or not.
        /// If true the handle EditingFinished parameter event will request to save the method
        /// </summary>
        private bool isDirty;

        public MethodParameterScreenModel(IMethodDescription methodDescription, IEnumerable<IParameterDescription> adjustedParameters)
            : base(methodDescription)
        {
            this.methodDescription = methodDescription;
            this.adjustedParameters = adjustedParameters.ToList();

            // This single save action serves as both the only user action and the default action.
            saveMethodUserAction = new SaveMethodUserAction(this, new string[0]);
        }

        /// <summary>
        /// Gets or sets the robot resource which is used to access the machine movement services of the correct robot.
        /// </summary>
        public MachineObjectReference RobotResource { get; set; }

        protected internal override ResourceManager GetLocalizationResources()
        {
            return TerminalResources.ResourceManager;
        }

        protected internal override string ResourcePrefix
        {
            get
            {
                // Localization keys are prefixed with the name of the method's script description,
                // not with the method's own name.
                return methodDescription.ScriptDescription.Name;
            }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                // A new list is built on every read, holding only the save action.
                return new List<IUserAction> { saveMethodUserAction };
            }
        }

        public override IUserAction DefaultUserAction
        {
            get
            {
                return saveMethodUserAction;
            }
        }

        public IEnumerable<Telbezo.Palplus.SchedulerInterface.Interface.MethodParameterCategoryGroup> MethodParameterCategoryGroups
        {
            get
            {
                return methodDescription.MethodCategoryGroups;
            }
        }

        #region implementation ParameterScreenModelBase

        public override  IEnumerable<MachineObjectReference> GetMatchingMachineObjects(Parameter<MachineObjectReference> parameter)
        {
            // Keyed by object name, so a reference returned by several queries appears only once,
            // and the first one found is kept.
            var result = new Dictionary<string, MachineObjectReference>();

            var machineServices = MachineServices;
            if (machineServices == null)
            {
                // Without machine services the result is an empty sequence.
                return result.Values;
            }

            try
            {
                // Each enum value of the parameter is treated as a machine query, and null entries
                // are skipped.
                foreach (var machineQuery in parameter.Description.EnumValues.EnumValues)
                {
                    if (machineQuery != null)
                    {
                        var objectReferences = machineServices.DataService.GetMachineObjectsReferences(machineQuery);

                        foreach (var objectReference in objectReferences)
                        {
                            if (!result.ContainsKey(objectReference.ObjectName))
                            {
                                result.Add(objectReference.ObjectName, objectReference);
                            }
                        }
                    }
                }
            }
            catch (PalOperationFailedException ex)
            {
                // A failed query is logged and stops any further queries; references collected
                // before the failure are still returned.
                logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + ex.Message);
            }
            catch (PalResourceNotAvailableException ex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Can not access machine resoures: " + ex.Message);
            }


            return result.Values;
        }

        public override string StatusText
        {
            get
            {
                return string.Format(TerminalResources.StatusText_EditMethod, methodDescription.Name);
            }
        }


        public override void SaveChangedParameter(string parameterName, object value)
        {
            // The value goes straight into the method description; nothing reaches storage until
            // SaveChangedMethod runs.
            methodDescription.SetValue(parameterName, value);
            isDirty = true;
            OnPropertyChanged(ParametersChanged);
        }


        #endregion

        #region implementation ApplicationScreenModelBase

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            // The method description becomes the parameter container when the screen is shown, and
            // ParametersChanged then announces it.
            ParameterContainer = methodDescription;
            OnPropertyChanged(ParametersChanged);
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Runs only while adjusted parameters remain; for parameters A and B the dialog text
            // receives "A, B".
            if (adjustedParameters != null && adjustedParameters.Count > 0)
            {
                StringBuilder changedParameters = new StringBuilder();
                int i = 0;
                for (i = 0; i < adjustedParameters.Count; i++)
                {
                    // Display names come directly from the descriptions; the override ignores the
                    // null resource manager.
                    changedParameters.Append(GetParameterDisplayName(null, adjustedParameters.ElementAt(i)));
                    if (i < adjustedParameters.Count - 1)
                    {
                        changedParameters.Append(", ");
                    }
                }

                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                                            string.Format(TerminalResources.DialogText_InvalidParameters, changedParameters.ToString()));
                // Cleared so that later activations skip the dialog.
                adjustedParameters = null;
            }
            // The help text is replaced on each activation with the script version on a new line.
            HelpText = "\n" + string.Format(TerminalResources.InfoText_ScriptVersion, methodDescription.ScriptDescription.ScriptVersion);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            base.HandleScreenCreated(sender, e);
            OnPropertyChanged(ParametersChanged);
        }

        public override void HandleBackButtonPressed()
        {
            var controller = Controller;
            if (Controller == null)
            {
                return;
            }

            // During an open edit, Back only cancels the edit and the screen stays.
            if (IsInEditMode)
            {
                HandleCancelEditingRequested();
            }
            else
            {
                // With unsaved changes the user is asked whether to save. Any answer other than
                // Yes skips storage but leaves the values in the description, and the screen is
                // left in both cases.
                if (isDirty)
                {
                    var result = ScreenHelper.ShowConfirmationDialog(controller.TerminalShell,
                                                                     controller.DefaultDialogTitle,
                                                                     TerminalResources.DialogText_SaveChanges,
                                                                     false);
                    if (result.Action == MessageAction.Yes.Action)
                    {
                        SaveChangedMethod();
                    }
                }
                base.HandleBackButtonPressed();
            }
        }

        public override void HandleHomeButtonPressed()
        {
            if (IsInEditMode)
            {
                HandleCancelEditingRequested();
            }
            else
            {
                // Home saves pending changes without a confirmation; SaveChangedMethod does
                // nothing when there are no changes.
                SaveChangedMethod();
                base.HandleHomeButtonPressed();
            }
        }

        public override void HandleBothFunctionButtonsPressed()
        {
            // Ignored while an edit is open.
            if (!IsInEditMode)
            {
                base.HandleBothFunctionButtonsPressed();
            }
        }
        public override void HandleCancelEditingRequested()
        {
            if (IsInEditMode)
            {
                // Signals cancellation through ParameterEditCancelled, and only during an edit;
                // otherwise it has no effect.
                OnPropertyChanged(ParameterEditCancelled);
            }
        }

        /// <summary>
        /// Help text while editing: the category group line (empty if the parameter is in no
        /// group), the value range when the parameter has bounds, two line breaks, then the script
        /// version instruction.
        /// </summary>
        protected override string paramEditHelpText(IParameter parameter)
        {
            StringBuilder stringBuilder = new StringBuilder();

            var methodGroup = GetMethodCategoryGroup(parameter.ParameterDescription.Name);
            stringBuilder.AppendLine(methodGroup);

            if (parameter.ParameterDescription.HasBounds)
            {
                stringBuilder.Append(TerminalResources.HelpText_ValueRange);
                string rangeText = ParameterRangeFormatter.CreateRangeText(parameter);
                stringBuilder.Append(rangeText);
            }
            stringBuilder = stringBuilder.AppendLine();
            stringBuilder = stringBuilder.AppendLine();
            stringBuilder = stringBuilder.AppendLine(string.Format(TerminalResources.InstructionText_ScriptVersion, methodDescription.ScriptDescription.ScriptVersion));

            return stringBuilder.ToString();
        }


        protected override string GetParameterDisplayName(ResourceManager resourceManager, IParameterDescription parameterDescription)
        {
            return parameterDescription.DisplayName;
        }
        #endregion

        internal void SaveChangedMethod()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // Storage is written only when changes are pending. isDirty is cleared only after a
            // successful save, so after a failure the changes stay pending for the next attempt.
            if (isDirty)
            {
                try
                {
                    controller.MachineServices.ScriptStorageService.SaveMethod(methodDescription);
                    isDirty = false;
                }
                catch (PalException ex)
                {
                    // A storage failure is logged at debug level and reported in an error dialog
                    // instead of propagating to the caller.
                    logger.Debug("SaveMethod(..) caused an error. \nMessage: {0} \n{1}", ex.Message, ex.StackTrace);
                    ScreenHelper.ShowErrorDialog(Controller.TerminalShell, TerminalResources.DialogTitle_Error, ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed));
                }
            }
        }

        /// <summary>
        /// Help text outside editing: the category group line, two empty lines, then the script
        /// version instruction; no value range is included.
        /// </summary>
        protected override string GetParameterHelpText(ResourceManager resourceManager, IParameterDescription parameterDescription)
        {
            StringBuilder stringBuilder = new StringBuilder();

            var methodGroup = GetMethodCategoryGroup(parameterDescription.Name);
            stringBuilder.AppendLine(methodGroup);
            stringBuilder.AppendLine();

            stringBuilder.AppendLine();
            stringBuilder.AppendLine(string.Format(TerminalResources.InstructionText_ScriptVersion, methodDescription.ScriptDescription.ScriptVersion));

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the formatted name of the first group that contains an item whose PropertyName
        /// exactly equals the parameter name, or an empty string if no group does.
        /// </summary>
        private string GetMethodCategoryGroup(string parameterName)
        {
            foreach (var methodCategoryGroup in MethodParameterCategoryGroups)
            {
                if (methodCategoryGroup.GroupItems.FirstOrDefault(p => p.PropertyName.Equals(parameterName)) != null)
                {
                    return string.Format(TerminalResources.HelpText_MethodGroup, methodCategoryGroup.GroupName);
                }
            }

            return string.Empty;
        }
    }
}
