using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
	using Telbezo.Palplus.Base;

	/// <summary>
	/// Screen for robot arm collision avoidance system.
	/// </summary>
	public class ConfigureCollisionAvoidanceSystemMenuOption : ITerminalCustomMachineObjectScreen
	{
		/// <summary>
		/// A logger that can be used to log debug information.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(ConfigureCollisionAvoidanceSystemMenuOption).FullName);

		/// <summary>
		/// Gets the targets this extension will be applied to.
		/// </summary>
		/// <value>The targets this extension will be applied to.</value>
		/// <seealso cref="ITerminalMachineObjectExtension.Targets"/>
		public System.Collections.Generic.IEnumerable<MachineObjectReference> Targets
		{
			// Iterator getter; this screen is offered only for CollisionAvoidanceSystemDescription
			// objects.
			get
			{
				yield return MachineObjectReference.FromDescription("CollisionAvoidanceSystemDescription");
			}
		}

		/// <summary>
		/// Creates the screen.
		/// </summary>
		/// <param name="dataObject">The machine object data.</param>
		/// <param name="screenView">The created screen view.</param>
		/// <param name="screenModel">The created screen model.</param>
		public void CreateScreen(IMachineObjectData dataObject, out AbstractScreenView screenView, out AbstractScreenModel screenModel)
		{
			// Both out parameters must be assigned before returning; the view and model are
			// created as a new pair on every call.
			screenView = new CollisionAvoidanceSystemScreenView();
			// The model receives dataObject as given; no check is made on it here.
			screenModel = new CollisionAvoidanceSystemScreenModel(dataObject);
		}
	}
}
