using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Menu option for module screen as a start point to user action dialog to change syringe manually.
	/// </summary>
	public class ChangeDilutorSyringeScreenMenuOption : ITerminalOptionsMenuExtension, ITerminalMachineObjectExtension
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(ChangeDilutorSyringeScreenMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<MachineObjectReference> Targets
		{
			// Iterator getter yielding a single reference, rebuilt on each enumeration.
			get
			{
				// Only machine objects described by DilutorDescription are targeted; the name is a
				// string literal and is not checked at compile time.
				yield return MachineObjectReference.FromDescription("DilutorDescription");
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
			// Null checks precede the cast, so a null argument throws even for non-module screens.
			if (machineObjectReference == null)
			{
				throw new System.ArgumentNullException("machineObjectReference");
			}

			if (screenModel == null)
			{
				throw new System.ArgumentNullException("screenModel");
			}

			// Other screen model types cast to null here and receive no syringe change action.
			var moduleScreenModel = screenModel as ModuleScreenModel;

			if (moduleScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension ChangeDilutorSyringeScreenMenuOption to module screen for {0}.", moduleScreenModel.MachineObject.Name);
				// The action is created fresh for each call and bound to this module screen.
				return new ChangeDilutorSyringeUserAction(moduleScreenModel);
			}

			return null;
		}
	}
}
