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
  /// Terminal extension for adding the calibrate temperature control menu option on device screens.
  /// </summary>
  public class CalibrateTemperatureControlScreenMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger =
      LogManager.GetLogger(typeof(CalibrateTemperatureControlScreenMenuOption).FullName);

    /// <summary>
    /// Gets object configurations that identifies on which devices the extension is available.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Matches by capability, so any device exposing it gets the option regardless of its
        // description.
        yield return MachineObjectReference.FromCapability("ICalibratableTemperatureControl");
      }
    }

    /// <summary>
    /// Creates an instance of the user action that implements the extension.
    /// </summary>
    /// <param name="machineObjectReference">Reference to the module.</param>
    /// <param name="screenModel">The screen model that hosts this extension.</param>
    /// <returns>An instance of the required user action.</returns>
    public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
    {
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }

      // Both checks throw before the type test, so null input never yields a silent null result.
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");      
      }

      var moduleScreenModel = screenModel as ModuleScreenModel;

      // Only module screen models get the action. Other screen types return null, meaning no
      // option is added.
      if (moduleScreenModel != null)
      {
        logger.Debug(
          CultureInfo.InvariantCulture,
          "Adding an extension CalibrateTemperatureControlScreenMenuOption to module screen for {0}.",
          moduleScreenModel.MachineObject.Name);
        // Each call creates a new user action bound to this module screen.
        return new CalibrateTemperatureControlUserAction(moduleScreenModel);
      }

      return null;
    }
  }
}
