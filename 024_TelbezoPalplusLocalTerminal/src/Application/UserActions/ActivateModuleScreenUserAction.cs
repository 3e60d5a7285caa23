using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  /// <summary>
  /// Activates a subcomponent view
  /// </summary>
  internal class ActivateModuleScreenUserAction : AbstractUserAction
  {
    #region Logger
    /// <summary>
    /// The logger.
    /// </summary>
    // ReSharper disable once PossibleNullReferenceException
    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateModuleScreenUserAction).FullName);
    #endregion

    /// <summary>
    /// The terminal controller
    /// </summary>
    private readonly TerminalController controller;

    /// <summary>
    /// The module title
    /// </summary>
    private readonly string moduleTitle;

    /// <summary>
    /// The modules data
    /// </summary>
    private readonly IMachineObjectData moduleData;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivateModuleScreenUserAction" /> class.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="menuPath">The menu path.</param>
    /// <param name="moduleTitle">The subcomponent title.</param>
    /// <param name="moduleData">The module data.</param>
    public ActivateModuleScreenUserAction(TerminalController controller, IEnumerable<string> menuPath, string moduleTitle, IMachineObjectData moduleData)
        : base(TerminalResources.MenuItem_Select, menuPath)
    {
      if (controller == null)
      {
        throw new ArgumentNullException("controller");
      }

      if (moduleData == null)
      {
        throw new ArgumentNullException("moduleData");
      }

      this.controller = controller;
      // Only controller and moduleData are checked here; moduleTitle may be null.
      this.moduleTitle = moduleTitle;
      this.moduleData = moduleData;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivateModuleScreenUserAction" /> class.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="menuPath">The menu path.</param>
    /// <param name="moduleData">The module data.</param>
    public ActivateModuleScreenUserAction(TerminalController controller, IEnumerable<string> menuPath, IMachineObjectData moduleData)
        : base(TerminalResources.MenuItem_Select, menuPath)
    {
      if (controller == null)
      {
        throw new ArgumentNullException("controller");
      }

      if (moduleData == null)
      {
        throw new ArgumentNullException("moduleData");
      }

      this.controller = controller;
      this.moduleData = moduleData;
      // Without an explicit title, the module's own name is used as the title.
      this.moduleTitle = moduleData.Name;
    }

    /// <summary>
    /// Executes the user action.
    /// </summary>
    public override void Execute()
    {
      MachineObjectReference machineObjectReference = moduleData.GetReference();
      // Only the first custom screen extension registered for this object is used.
      ITerminalCustomMachineObjectScreen customMachineObjectScreenExtension = controller.ExtensionRegistry.GetMachineObjectExtensions<ITerminalCustomMachineObjectScreen>(machineObjectReference).FirstOrDefault();

      if (customMachineObjectScreenExtension != null)
      {
        logger.Debug("Using custom module detail screen {0} extension for MachineObject {1}.", customMachineObjectScreenExtension, machineObjectReference);

        AbstractScreenView customScreenView;
        AbstractScreenModel customScreenModel;
        // The extension returns both view and model through out parameters.
        customMachineObjectScreenExtension.CreateScreen(moduleData, out customScreenView, out customScreenModel);

        // A custom screen is opened only when the extension produced both a view and a model.
        if (customScreenView != null && customScreenModel != null)
        {
          controller.ActivateNextScreen(customScreenView, customScreenModel);
          return;
        }
      }
      else
      {
        // Default module screen, used when no custom extension is registered for the object.
        controller.ActivateNextScreen(new ModuleScreenView(), new ModuleScreenModel(moduleTitle, moduleData));
      }
    }
  }
}
