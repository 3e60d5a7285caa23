/*
 * Offers a change-needle entry on module screens of tools with the IToolWithSmartInterface
 * capability. The entry appears only when the tool reports an exchangeable needle and has at least
 * one child described as SmartSyringeDescription. GetUserAction runs its checks in a fixed order:
 * screen model type, tool interface, needle exchangeability, then smart syringe child. The first
 * failing check logs its reason, except the screen model check, and returns null. Only a tool that
 * passes every check yields a ChangeNeedleUserAction.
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

	/// <summary>
	/// Menu option for the tool screen that sweeps to the change needle screen.
	/// </summary>
	public class ChangeNeedleScreenMenuOption : ITerminalOptionsMenuExtension
	{
		/// <summary> Logger instance </summary>
		static readonly Logger logger = LogManager.GetLogger(typeof(ChangeNeedleScreenMenuOption).FullName);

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

			// Check for a valid ModuleScreenModel.
			ModuleScreenModel typedScreenModel = screenModel as ModuleScreenModel;
			if (typedScreenModel == null)
			{
				return null;
			}

			//Check whether the module is an IToolWithSmartInterface
			IToolWithSmartInterface toolWithSmartInterface = typedScreenModel.MachineObject.ToModelObject<IToolWithSmartInterface>();
			if (toolWithSmartInterface == null)
			{
				logger.Warn(
					CultureInfo.InvariantCulture,
					string.Format(CultureInfo.InvariantCulture, "MachineObject is not an {0}. No menu option extension is added.", typeof(IToolWithSmartInterface).Name));
				return null;
			}

			// Check for the needle exchangeable
			if (!toolWithSmartInterface.IsNeedleExchangeable.Value)
			{
				logger.Info(CultureInfo.InvariantCulture, "Needle not exchangeable. No menu option extension is added.");
				return null;
			}

			string moduleName = typedScreenModel.MachineObject.Name;
			// Check for attached smart syringes
			if (!toolWithSmartInterface.Children.Any(child => child.DescriptionName.Equals("SmartSyringeDescription")))
			{
				logger.Info(CultureInfo.InvariantCulture, string.Format(CultureInfo.InvariantCulture, "{0} doesn't support smart-syringes. No menu option extension is added.", moduleName));
				return null;
			}

			logger.Debug(CultureInfo.InvariantCulture, string.Format(CultureInfo.InvariantCulture, "Adding an extension {0} to module screen for {1}.", nameof(ChangeNeedleScreenMenuOption), moduleName));
			// Enumerable.Empty supplies the empty argument list here, where the other options in
			// this folder pass a zero-length array.
			return new ChangeNeedleUserAction(typedScreenModel, Enumerable.Empty<string>());
		}
	}
}
