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
  /// Terminal extension for adding the calibrate DeCapper menu option on module screens.
  /// </summary>
  public class CalibrateDeCapperMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(CalibrateDeCapperMenuOption).FullName);

    /// <summary>
    /// Gets object configurations that identifies on which modules the extension is available.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Matched by description name, so only modules built from this description get the option.
        // The iterator runs again each time Targets is enumerated.
        yield return MachineObjectReference.FromDescription("DeCapperDescription");
      }
    }

    /// <summary>
    /// Creates an instance of the user action that implements the extension.
    /// </summary>
    /// <param name="machineObjectReference">Reference to the module.</param>
    /// <param name="screenModel">The screen model that hosts this extension.</param>
    /// <returns>An instance of the required user action if successful. Otherwise 'null'.</returns>
    public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
    {
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }

      // Both null checks run before the type test, so a null screen model throws instead of
      // returning null.
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");      
      }

      // Any other screen model type ends in null, which means no menu option is added.
      var moduleScreenModel = screenModel as ModuleScreenModel;

      if (moduleScreenModel != null)
      {
        logger.Debug(
          CultureInfo.InvariantCulture,
          "Adding an extension CalibrateDeCapperMenuOption to module screen for {0}.",
          moduleScreenModel.MachineObject.Name);
        // Each call creates a new user action bound to this module screen.
        return new CalibrateDeCapperUserAction(moduleScreenModel);
      }

      return null;
    }
  }
}
