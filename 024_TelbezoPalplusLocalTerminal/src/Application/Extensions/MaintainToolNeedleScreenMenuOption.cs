namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;

  using Base;
  using LocalTerminal.UIFramework;
  using LocalTerminal.UIFramework.ExtensionFramework;
  using PalPlusObjects;
  using PalPlusObjects.MachineObjects;
  using Screens;
  using UserActions;

  using NLog;

  /// <summary>
  /// Extension to allow selection of the maintain tool needle user action from the module screen.
  /// </summary>
  public class MaintainToolNeedleScreenMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(MaintainToolNeedleScreenMenuOption).FullName);

    /// <summary>
    /// Gets the target of this extension.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Matches modules by capability. The model object is checked again below before the action
        // is built.
        yield return MachineObjectReference.FromCapability("IToolNeedle");
      }
    }

    /// <summary>
    /// Gets an instance of the user action.
    /// </summary>
    /// <param name="machineObjectReference">Reference to the module.</param>
    /// <param name="screenModel">The screen model that hosts this extension.</param>
    /// <returns>An instance of the required user action if successful. Otherwise 'null'.</returns>
    public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
    {
      // Argument checks run before the screen type test, so null input always throws rather than
      // returning null.
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }

      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      var moduleScreenModel = screenModel as ModuleScreenModel;

      // Screens other than module screens get null without a log entry.
      if (moduleScreenModel == null)
      {
        return null;
      }

      // Confirms on the model object the capability targeted above. A null result ends with no
      // option and a warning.
      var needleSupportingToolDevice = moduleScreenModel.MachineObject.ToModelObject<IToolNeedle>();
      if (needleSupportingToolDevice == null)
      {
        logger.Warn(
          CultureInfo.InvariantCulture,
          string.Format("MachineObject is not an {0}. No menu option extension is added.", "IToolNeedle"));
        return null;
      }

      var moduleName = moduleScreenModel.MachineObject.Name;
      logger.Debug(
        CultureInfo.InvariantCulture,
        string.Format(
          "Adding an extension {0} to module screen for {1}.", "MaintainToolNeedleScreenMenuOption",
          moduleName));
      // An empty sequence, not null, is passed as the second argument.
      return new MaintainToolNeedleUserAction(moduleScreenModel, Enumerable.Empty<string>());
    }
  }
}
