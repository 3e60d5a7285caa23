using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Menu option for module screen as a start point to user action dialog to change tool manually.
	/// </summary>
	public class ChangeToolManuallyScreenMenuOption : ITerminalOptionsMenuExtension, ITerminalMachineObjectExtension
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(ChangeToolManuallyScreenMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<MachineObjectReference> Targets
		{
			// The getter is an iterator yielding one reference, recomputed on each enumeration.
			get
			{
				// Unlike the drive calibration option, only the RobotArmRsiDescription variant is
				// targeted; other robot arm descriptions do not receive the Change Tool Manually
				// option.
				yield return MachineObjectReference.FromDescription("RobotArmRsiDescription");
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
			// Arguments are validated first, so a null throws even where the screen type test
			// would return null.
			if (machineObjectReference == null)
			{
				throw new System.ArgumentNullException("machineObjectReference");
			}

			if (screenModel == null)
			{
				throw new System.ArgumentNullException("screenModel");
			}

			// Any other screen model type casts to null and ends in the null return.
			var moduleScreenModel = screenModel as ModuleScreenModel;

			if (moduleScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension ChangeToolManuallyScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);
				return new ChangeToolManuallyUserAction(moduleScreenModel);
			}

			return null;
		}
	}
}
