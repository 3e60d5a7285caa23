/*
 * Offers a change-plunger entry on module screens of tools with the IToolWithSmartInterface
 * capability, as long as the tool has at least one child described as SmartSyringeDescription.
 * Unlike the change-needle option, it does not look at needle exchangeability. The checks are
 * nested. A non-module screen returns null silently, a module that can't be turned into the tool
 * interface logs a warning, and a tool without a smart syringe child logs at Info level, each
 * returning null.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	using Base;
	using LocalTerminal.UIFramework;
	using LocalTerminal.UIFramework.ExtensionFramework;
	using LocalTerminal.Application.Screens;
	using LocalTerminal.Application.UserActions;
	using NLog;
	using PalPlusApi;
	using PalPlusObjects;
	using PalPlusObjects.MachineObjects;

	/// <summary> Menu option for the tool screen that sweeps to the change plunger screen. </summary>
	public class ChangePlungerScreenMenuOption : ITerminalOptionsMenuExtension
	{
		/// <summary> Logger instance </summary>
		static readonly Logger logger = LogManager.GetLogger(typeof(ChangePlungerScreenMenuOption).FullName);

		/// <inheritdoc />
		public IEnumerable<MachineObjectReference> Targets
		{
			get
			{
				yield return MachineObjectReference.FromCapability("IToolWithSmartInterface");
			}
		}

		/// <inheritdoc />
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

			ModuleScreenModel typedScreenModel = screenModel as ModuleScreenModel;
			if (typedScreenModel != null)
			{
				// Null here means the module's object can't be viewed as IToolWithSmartInterface;
				// that case is handled after this block.
				IToolWithSmartInterface toolWithSmartInterface = typedScreenModel.MachineObject.ToModelObject<IToolWithSmartInterface>();
				if (toolWithSmartInterface != null)
				{
					// Check whether the tool has a attached smart syringes or not.
					if (toolWithSmartInterface.Children.Any(child => child.DescriptionName.Equals("SmartSyringeDescription")))
					{
						logger.Debug(CultureInfo.InvariantCulture, "Adding an extension {0} to module screen for {1}.", nameof(ChangePlungerScreenMenuOption), typedScreenModel.MachineObject.Name);
						return new ChangePlungerUserAction(typedScreenModel, new string[0]);
					}

					logger.Info(CultureInfo.InvariantCulture, "{0} doesn't support smart-syringes. No menu option extension is added.", typedScreenModel.MachineObject.Name);
					return null;
				}

				logger.Warn(CultureInfo.InvariantCulture, string.Format(CultureInfo.InvariantCulture, "MachineObject is not an '{0}'. No menu option extension is added.", typeof(IToolWithSmartInterface).Name));
				return null;
			}

			// Reached only for screen models that aren't ModuleScreenModel, and nothing is logged
			// for them.
			return null;
		}
	}
}
