using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Menu option for module screen as a start point to user action dialog to calibrate drive.
	/// </summary>
	public class CalibrateDriveScreenMenuOption : ITerminalOptionsMenuExtension, ITerminalMachineObjectExtension
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(CalibrateDriveScreenMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<MachineObjectReference> Targets
		{
			// Iterator getter: the five references are produced lazily, in this order, on every
			// enumeration.
			get
			{
				// Targets are listed by description name, one per robot arm variant. A variant
				// whose description is not named here gets no Calibrate Drive option, and each
				// string must be updated by hand if a description is renamed.
				yield return MachineObjectReference.FromDescription("RobotArmDescription");
				yield return MachineObjectReference.FromDescription("RobotArmGantryDescription");
				yield return MachineObjectReference.FromDescription("RobotArmRsiDescription");
				yield return MachineObjectReference.FromDescription("RobotArmLsiDescription");
				yield return MachineObjectReference.FromDescription("RobotArmDsiGantryDescription");
			}
		}

		/// <summary>
		/// Gets the user action for the module screen of the machine object.
		/// </summary>
		/// <param name="machineObjectReference">Reference to the machine object to which this extension should be applied to.</param>
		/// <param name="screenModel">Screen model of the module screen.</param>
		/// <returns>The user action, or <c>null</c> if the screen is not a module screen.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="machineObjectReference"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="screenModel"/> is <c>null</c>.</exception>
		/// <seealso cref="ITerminalMachineObjectExtension.GetUserAction"/>
		public IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel)
		{
			// Checked before the cast, so null input throws even for screens that are not module
			// screens.
			if (machineObjectReference == null)
			{
				throw new System.ArgumentNullException("machineObjectReference");
			}

			if (screenModel == null)
			{
				throw new System.ArgumentNullException("screenModel");
			}

			// Non-module screen models cast to null and get no action.
			var moduleScreenModel = screenModel as ModuleScreenModel;

			if (moduleScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension CalibrateDriveScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);
				return new CalibrateDriveUserAction(moduleScreenModel);
			}

			return null;
		}
	}
}
