using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	/// <summary>
	/// Menu option for module screen as a start point to user action dialog to Check Tool Calibration
	/// for devices with the ICalibratable capability.
	/// </summary>
	public class CheckToolCalibrationScreenMenuOption : ITerminalOptionsMenuExtension, ITerminalMachineObjectExtension
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(CheckToolCalibrationScreenMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<Telbezo.Palplus.Base.MachineObjectReference> Targets
		{
			// Being an iterator, the getter builds a new one-element sequence each time it is
			// enumerated.
			get
			{
				// The capability name is a string literal; renaming the ICalibratable type leaves
				// this reference unchanged.
				yield return MachineObjectReference.FromCapability("ICalibratable");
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
			// Null checks come before the cast, so a null argument throws rather than yielding a
			// null action.
			if (machineObjectReference == null)
			{
				throw new System.ArgumentNullException("machineObjectReference");
			}

			if (screenModel == null)
			{
				throw new System.ArgumentNullException("screenModel");
			}

			// Only a ModuleScreenModel survives this cast; other screen models fall through to the
			// null return.
			var moduleScreenModel = screenModel as ModuleScreenModel;

			if (moduleScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension CheckToolCalibrationScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);
				// Each call creates a fresh action tied to the given module screen model.
				return new CheckToolCalibrationUserAction(moduleScreenModel);
			}

			return null;
		}
	}
}
