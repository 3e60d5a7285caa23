/*
 * Offers the action that resets the parameter selected on the module screen to its default value.
 * It is available only on editable screens while a parameter is selected.
 */
using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Sets the selected parameter of the module screen back to its default value.
    /// </summary>
    internal class SetParameterDefaultValueUserAction : AbstractUserAction
    {

        public SetParameterDefaultValueUserAction(MachineObjectReference machineObject, ModuleScreenModel screenModel)
            : base(TerminalResources.MenuItem_Edit, Enumerable.Empty<string>())
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.screenModel = screenModel;
        }

        public override string Text
        {
            // The label fills the MenuItem_Edit placeholder with an empty string each time Text is
            // read.
            get { return string.Format(TerminalResources.MenuItem_Edit, string.Empty); }
        }

        public override bool IsAvailable
        {
            // A selected item that is not an IParameter, such as a child module reference, makes
            // the action unavailable.
            get { return screenModel.Controller != null && screenModel.CanBeEdited && screenModel.SelectedItem is IParameter; }
        }

        public override bool IsExecutable
        {
            // Needs an idle or waiting machine and no edit in progress on the screen.
            get { return screenModel.IsMachineIdleOrWaiting() && !screenModel.IsInEditMode; }
        }

        public override void Execute()
        {
            // No parameter is passed in; SetDefaultValue works from the screen model's own state.
            screenModel.SetDefaultValue();
        }
    }
}
