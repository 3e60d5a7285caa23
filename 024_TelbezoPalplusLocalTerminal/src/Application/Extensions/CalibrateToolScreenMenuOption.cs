/*
 * Offers a calibration entry in the options menu of screens for machine objects with the
 * ICalibratable capability. It hands back a CalibrateToolUserAction bound to the module screen.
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

	/// <summary> Tool screen option that sweeps to the tool calibration screen. </summary>
	public class CalibrateToolScreenMenuOption : ITerminalOptionsMenuExtension
	{
		/// <summary> Logger instance </summary>
		static readonly Logger logger = LogManager.GetLogger(typeof(CalibrateToolScreenMenuOption).FullName);

		/// <inheritdoc />
		public IEnumerable<MachineObjectReference> Targets
		{
			// An iterator, so each enumeration yields a freshly built single capability reference
			// rather than a stored list.
			get
			{
				yield return MachineObjectReference.FromCapability("ICalibratable");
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

			// Only module screens get the option; any other screen model type falls through to the
			// null return without logging.
			ModuleScreenModel typedScreenModel = screenModel as ModuleScreenModel;
			if (typedScreenModel != null)
			{
				logger.Debug(System.Globalization.CultureInfo.InvariantCulture, "Adding an extension {0} to module screen for {1}.", nameof(CalibrateToolScreenMenuOption), typedScreenModel.MachineObject.Name);
				// The action receives an empty argument array, and the tool itself is not checked
				// any further here.
				return new CalibrateToolUserAction(typedScreenModel, new string[0]);
			}

			return null;
		}
	}
}
