using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  /// <summary>
  /// Adds a child module.
  /// </summary>
  internal class AddChildModuleUserAction : AbstractUserAction
  {
    #region Logger
    /// <summary>
    /// The logger.
    /// </summary>
    // ReSharper disable once PossibleNullReferenceException
    private static readonly Logger logger = LogManager.GetLogger(typeof(AddChildModuleUserAction).FullName);
    #endregion

    /// <summary>
    /// The terminal controller.
    /// </summary>
    private readonly TerminalController controller;

    /// <summary>
    /// The module screen.
    /// </summary>
    private readonly ModuleScreenModel moduleScreen;

    /// <summary>
    /// The child machine object description.
    /// </summary>
    private readonly IMachineObjectDescriptionData childMachineObjectDescription;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddChildModuleUserAction"/> class.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="moduleScreen">The module screen.</param>
    /// <param name="childMachineObjectDescription">The child machine object description.</param>
    /// <param name="menuPath">The menu path.</param>
    public AddChildModuleUserAction(TerminalController controller, ModuleScreenModel moduleScreen, IMachineObjectDescriptionData childMachineObjectDescription, IEnumerable<string> menuPath)
        : base(string.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_NewModule, childMachineObjectDescription.GetDisplayName() ?? FormattingHelper.RemoveDescriptionString(childMachineObjectDescription.Name)), menuPath)
    {
      if (controller == null)
      {
        throw new ArgumentNullException("controller");
      }

      if (moduleScreen == null)
      {
        throw new ArgumentNullException("moduleScreen");
      }

      if (childMachineObjectDescription == null)
      {
        throw new ArgumentNullException("childMachineObjectDescription");
      }

      this.controller = controller;
      this.moduleScreen = moduleScreen;
      this.childMachineObjectDescription = childMachineObjectDescription;
    }

    /// <summary>
    /// Gets a value indicating whether this instance is executable.
    /// </summary>
    public override bool IsExecutable
    {
      get
      {
        // Adding is blocked while the machine is neither idle nor waiting, or while the module
        // screen is in edit mode.
        if (!controller.MachineState.IsMachineIdleOrWaiting || this.moduleScreen.IsInEditMode)
        {
          return false;
        }

        return true;
      }
    }


    /// <summary>
    /// Determines whether the specified role has permission.
    /// </summary>
    /// <param name="role">The role.</param>
    /// <returns>
    ///   <c>true</c> if the specified role has permission; otherwise, <c>false</c>.
    /// </returns>
    public override bool HasPermission(AccessLevels role)
    {
      // Any role sharing a flag with Maintenance or Manufacturer is allowed. Combined roles that
      // contain one of them also pass.
      if ((role & (AccessLevels.ServiceTechnician)) > 0)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Determines whether the specified role has permission.
    /// </summary>
    /// <value><c>true</c> if the specified role has permission; otherwise, <c>false</c>.</value>
    public override bool IsAvailable
    {
      get
      {
        // Availability goes through HasPermission. An override of HasPermission therefore changes
        // availability too.
        if (this.HasPermission(this.controller.UserRole))
        {
          return true;
        }
     
        return false;
      }
    }

    /// <summary>
    /// Executes the user action.
    /// </summary>
    public override void Execute()
    {
      try
      {
        
        // Objects that provide their own name skip the name dialog. The description name is used
        // for both parts of the reference, and the child is created at once.
        if (this.childMachineObjectDescription.HasCapability("ISelfNameProvider"))
        {
          string name = childMachineObjectDescription.Name;
          MachineObjectReference reference = MachineObjectReference.FromObject(name, name);
          this.moduleScreen.CreateNewPassiveChildMachineObject(reference);
          return;
        }    
         
        SetModuleNameScreenModel screenModel = new SetModuleNameScreenModel();
        screenModel.OverrideStatusText(TerminalResources.StatusText_EnterName);
        // Pre-fills the field with a name the data service generates for this child type.
        screenModel.Text = controller.MachineServices.DataService.GenerateObjectName(this.childMachineObjectDescription.GetReference());

        // The dialog's default action creates the child from the entered name. It is given an
        // empty menu path.
        CreateNewChildModuleUserAction userAction = new CreateNewChildModuleUserAction(controller, moduleScreen, childMachineObjectDescription, screenModel, new string[0]);
        screenModel.OverrideDefaultAction(userAction);
        screenModel.Prompt = TerminalResources.Prompt_NewModule;
        screenModel.DescriptionText = TerminalResources.DescriptionText_AddModule;
        // Entered names are limited to 15 characters.
        screenModel.TextLength = 15;

        controller.ActivateDialogScreen(new SetModuleNameScreenView(), screenModel);
      }
      catch (PalException exception)
      {
        // A failure anywhere above, including name generation, is logged and reported to the user
        // as an add-child error.
        logger.ErrorException("Operation failed: ", exception);
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_NewSubcomponent, ModelTranslations.FormatMessage(MessagesKeys.MessageAddChildFailed));
      }
    }
  }
}
