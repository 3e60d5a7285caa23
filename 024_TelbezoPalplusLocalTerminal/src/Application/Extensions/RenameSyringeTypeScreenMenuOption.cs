using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// Terminal extension of type <see cref="ITerminalOptionsMenuExtension"/> that provides <see cref="IUserAction"/> that enables renaming syringe type definitions.
    /// </summary>
    public class RenameSyringeTypeScreenMenuOption : ITerminalOptionsMenuExtension
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(RenameSyringeTypeScreenMenuOption).FullName);

        /// <summary>
        /// Provides a list of intended target MachineObjectReferences for which the menu option is displayed.
        /// In this case any machine object with the capability IToolWithSmartInterface is a valid target.
        /// </summary>
        public IEnumerable<MachineObjectReference> Targets
        {
            get { yield return MachineObjectReference.FromCapability(typeof(IToolWithSmartInterface).Name); }
        }

        /// <summary>
        /// Method called to create option menu entry. This menu entry is only visible for modules with exchangeable needles that support smart syringes.
        /// </summary>
        /// <param name="machineObjectReference">Parameter specifies MachineObjectReference of the machine object.</param>
        /// <param name="screenModel">Parameter specifies the screen model of the machine object.</param>
        /// <returns>Return valid user action if the module supports it, otherwise NULL.</returns>
        public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
        {
            // Both arguments are checked first, so a null input throws even when the screen would
            // otherwise yield no option.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }
            // Menu options are only offered on module screens; any other screen model quietly
            // yields no entry instead of an error.
            var moduleScreenModel = screenModel as ModuleScreenModel;
            if (moduleScreenModel == null)
            {
                return null;
            }
            // Get tool with smart interface. If not supported, return null.
            var toolWithSmartInterface = moduleScreenModel.MachineObject.ToModelObject<IToolWithSmartInterface>();
            if (toolWithSmartInterface == null)
            {
                // A warning rather than debug, because reaching this point means the target
                // capability matched but the conversion failed.
                Logger.Warn(CultureInfo.InvariantCulture,
                    string.Format("MachineObject is not an {0}. No menu option extension is added.", typeof(IToolWithSmartInterface).Name));
                return null;
            }
            // Get flag if module "IsNeedleExchangeable".
            if (!toolWithSmartInterface.IsNeedleExchangeable.Value)
            {
                Logger.Debug(CultureInfo.InvariantCulture, "Needle not exchangeable. No menu option extension is added.");
                return null;
            }
            string moduleName = moduleScreenModel.MachineObject.Name;
            // A module counts as supporting smart syringes only if some child has the description
            // name exactly "SmartSyringeDescription"; the comparison is ordinal and
            // case-sensitive, and a tool with no children gets no menu item.
            if (toolWithSmartInterface.Children.All(child => !child.DescriptionName.Equals("SmartSyringeDescription")))
            {
                // The module tool doesn't support smart syringes and cannot rename syringe type definition. Thus we don't show a menu item "Rename syringe type definition".
                Logger.Debug(CultureInfo.InvariantCulture, string.Format("{0} doesn't support smart-syringes. No menu option extension is added.", moduleName));
                return null;
            }
            Logger.Debug(CultureInfo.InvariantCulture, string.Format("Adding an extension {0} to module screen for {1}.",
                nameof(RenameSyringeTypeScreenMenuOption), moduleName));
            // An empty array is passed instead of null, so the action always receives a non-null
            // argument list.
            return new RenameSyringeTypeUserAction(moduleScreenModel, (new string[] { })); // We don't need any parameters for action.
        }

    }
}
