/*
 * Offers a change-syringe entry for three robot arm descriptions and for tools with the IToolGas,
 * IToolFluid or IToolFiber capability. Once the screen model is a ModuleScreenModel, GetUserAction
 * always returns a ChangeSyringeUserAction. It makes no further checks on the machine object,
 * unlike the needle and plunger options.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using System;
	using System.Collections.Generic;

	using Base;
	using LocalTerminal.UIFramework;
	using LocalTerminal.UIFramework.ExtensionFramework;
	using LocalTerminal.Application.Screens;
	using LocalTerminal.Application.UserActions;
	using NLog;
	using PalPlusObjects;

	/// <summary>
	/// Menu option for the robot arm screen that sweeps to the change tool screen.
	/// </summary>
	public class ChangeSyringeScreenMenuOption : ITerminalOptionsMenuExtension
	{
		/// <summary> Logger instance </summary>
		static readonly Logger logger = LogManager.GetLogger(typeof(ChangeSyringeScreenMenuOption).FullName);

		/// <inheritdoc />
		public IEnumerable<MachineObjectReference> Targets
		{
			// Targets mixes two kinds of reference: the first three match by description name and
			// the last three by capability, giving six references on each enumeration.
			get
			{
				yield return MachineObjectReference.FromDescription("RobotArmLsiDescription");
				yield return MachineObjectReference.FromDescription("RobotArmRsiDescription");
				yield return MachineObjectReference.FromDescription("RobotArmDsiGantryDescription");
				yield return MachineObjectReference.FromCapability("IToolGas");
				yield return MachineObjectReference.FromCapability("IToolFluid");
				yield return MachineObjectReference.FromCapability("IToolFiber");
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
			// Any other screen model type falls through to null without a log entry.
			if (typedScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension {0} to module screen for {1}.", nameof(ChangeSyringeScreenMenuOption), typedScreenModel.MachineObject.Name);
				// The action is created with an empty argument array, whichever of the six targets
				// the screen belongs to.
				return new ChangeSyringeUserAction(typedScreenModel, new string[0]);
			}

			return null;
		}
	}
}
