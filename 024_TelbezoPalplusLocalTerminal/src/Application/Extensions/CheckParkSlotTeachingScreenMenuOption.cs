namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  using Base;
  using LocalTerminal.UIFramework;
  using LocalTerminal.UIFramework.ExtensionFramework;
  using Screens;
  using UserActions;

  using NLog;

  /// <summary>
  /// Extension to allow selection of the check park slot teaching process from the module screen.
  /// </summary>
  public class CheckParkSlotTeachingScreenMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(CheckParkSlotTeachingScreenMenuOption).FullName);

    /// <summary>
    /// Gets the target of this extension.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Offered on every module with the park-station capability. No further check is made on
        // the model object.
        yield return MachineObjectReference.FromCapability("IParkStation");
      }
    }

    /// <summary>
    /// Gets an instance of the park slot teaching user action.
    /// </summary>
    /// <param name="machineObjectReference">Reference to the module.</param>
    /// <param name="screenModel">The screen model that hosts this extension.</param>
    /// <returns>An instance of the required user action if successful. Otherwise 'null'.</returns>
    public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
    {
      // Argument checks come first, so null input throws even on screens that would otherwise get
      // no option.
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }

      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      var moduleScreenModel = screenModel as ModuleScreenModel;

      // Screens other than module screens get null, which means no menu option.
      if (moduleScreenModel == null)
      {
        return null;
      }

      logger.Debug(
        CultureInfo.InvariantCulture,
        "Adding an extension CheckParkSlotTeachingScreenMenuOption to module screen for {0}.",
        moduleScreenModel.MachineObject.Name);
      // Each call creates a new user action bound to this module screen.
      return new CheckParkSlotTeachingUserAction(moduleScreenModel);
    }
  }
}
