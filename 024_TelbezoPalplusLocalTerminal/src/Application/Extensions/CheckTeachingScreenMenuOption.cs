using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	/// <summary>
	/// Menu option for module screen as a start point to user action dialog to Check Teaching
	/// for devices with the ITeachTarget capability.
	/// </summary>
	public class CheckTeachingScreenMenuOption : ITerminalOptionsMenuExtension, ITerminalMachineObjectExtension
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(CheckTeachingScreenMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<Telbezo.Palplus.Base.MachineObjectReference> Targets
		{
			// The getter is an iterator, so the sequence is rebuilt on each enumeration and holds
			// exactly one reference.
			get
			{
				// The capability is named by a string literal, so renaming the ITeachTarget type
				// does not update this reference.
				yield return MachineObjectReference.FromCapability("ITeachTarget");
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
			// Both arguments are checked before the screen type test, so a null reference throws
			// even for screens that would return null.
			if (machineObjectReference == null)
			{
				throw new System.ArgumentNullException("machineObjectReference");
			}

			if (screenModel == null)
			{
				throw new System.ArgumentNullException("screenModel");
			}

			// Any screen model other than ModuleScreenModel casts to null here and falls through
			// to the null return.
			var moduleScreenModel = screenModel as ModuleScreenModel;

			if (moduleScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension CheckTeachingScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);
				return new CheckTeachingUserAction(moduleScreenModel);
			}

			return null;
		}
	}
}
