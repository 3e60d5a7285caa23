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
  /// Terminal extension for adding the ability to release a tool manually to menu options.
  /// </summary>
  public class ReleaseToolManuallyScreenMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(ReleaseToolManuallyScreenMenuOption).FullName);

    /// <summary>
    /// Gets the target of this extension.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Two descriptions are yielded, so both arm kinds get the same option. Supporting another
        // arm type means adding another yield here.
        yield return MachineObjectReference.FromDescription("RobotArmDescription");
        yield return MachineObjectReference.FromDescription("RobotArmGantryDescription");
      }
    }

    /// <summary>
    /// Gets an instance of the release tool manual user action.
    /// </summary>
    /// <param name="machineObjectReference">Reference to the module.</param>
    /// <param name="screenModel">The screen model that hosts this extension.</param>
    /// <returns>An instance of the required user action.</returns>
    public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
    {
      // Null arguments throw before the screen type is tested.
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }

      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");      
      }

      var moduleScreenModel = screenModel as ModuleScreenModel;

      // Only module screens get the action. Any other screen model type returns null, so no option
      // is added.
      if (moduleScreenModel != null)
      {
        logger.Debug(
          CultureInfo.InvariantCulture,
          "Adding an extension ReleaseToolManuallyScreenMenuOption to module screen for {0}.",
          moduleScreenModel.MachineObject.Name);
        // Each call creates a new user action for this module screen.
        return new ReleaseToolManuallyUserAction(moduleScreenModel);
      }

      return null;
    }
  }
}
