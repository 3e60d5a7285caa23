namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;

  using Base;
  using LocalTerminal.UIFramework;
  using LocalTerminal.UIFramework.ExtensionFramework;
  using PalPlusApi;
  using PalPlusObjects;
  using PalPlusObjects.MachineObjects;
  using Screens;
  using UserActions;

  using NLog;
  
  /// <summary>
  /// Terminal extension for adding the maintain smart syringe menu option on module screens.
  /// </summary>
  public class ChangeNeedleAndPlungerScreenMenuOption : ITerminalOptionsMenuExtension
  {
    /// <summary>
    /// The logger of this class.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(ChangeNeedleAndPlungerScreenMenuOption).FullName);

    /// <summary>
    /// Gets the target of this extension.
    /// </summary>
    public IEnumerable<MachineObjectReference> Targets
    {
      get
      {
        // Matches every module with this capability. The smart-syringe child check below narrows
        // it further.
        yield return MachineObjectReference.FromCapability("IToolWithSmartInterface");
      }
    }

    /// <summary>
    /// Gets an instance of the maintain smart syringe user action.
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

      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");      
      }

      var moduleScreenModel = screenModel as ModuleScreenModel;

      if (moduleScreenModel != null)
      {
        // This is null when the machine object does not provide the capability, and the outer else
        // handles that case.
        var toolWithSmartInterface = moduleScreenModel.MachineObject.ToModelObject<IToolWithSmartInterface>();
        if (toolWithSmartInterface != null)
        {
          // Exact, case-sensitive match on each child's description name. A tool with no such
          // child gets no option.
          if (toolWithSmartInterface.Children.Any(child => child.DescriptionName.Equals("SmartSyringeDescription")))
          {
            logger.Debug(
              CultureInfo.InvariantCulture,
              "Adding an extension  ChangeNeedleAndPlungerScreenMenuOption to module screen for {0}.",
              moduleScreenModel.MachineObject.Name);
            return new ChangeNeedleAndPlungerUserAction(moduleScreenModel);
          }
          else
          {
            // Logged as Info rather than Warn, because a smart-interface tool without a smart
            // syringe is an expected setup.
            logger.Info(
              CultureInfo.InvariantCulture,
              "{0} doesn't support smart-syringes. No menu option extension is added.",
              moduleScreenModel.MachineObject.Name);
            return null;
          }
        }
        else
        {
          // Logged as Warn because the target matched on this capability, yet the model object
          // does not provide it.
          logger.Warn(CultureInfo.InvariantCulture, "MachineObject is not an 'IToolWithSmartInterface'. No menu option extension is added.");
          return null;
        }
      }

      return null;
    }
  }
}
