
/*
 * Presents a light plugin's serial communication settings as an info text and offers only a Back
 * action. The constructor builds the text from the plugin object's name and creates the exit
 * action. Each activation re-raises the property notifications and makes Back the default action.
 * Back, Home and Stop all lead to the previous screen through the controller.
 */
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
	/// <summary>
	/// ScreenModel for showing the configured serial port settings of a light plugin.
	/// </summary>
	public class ShowSerialInformationScreenModel : PluginLightScreenModelBase
	{
		private static readonly Logger logger = LogManager.GetLogger(typeof(ShowSerialInformationScreenModel).Namespace);

		/// <summary>
		/// Within this class this is raised only on activation; no property here raises it.
		/// </summary>
		public const string SerialInfoChanged = "SerialInfoChanged";
		public const string InfoTextChanged = "InfoTextChanged";

		private string _infoText;

		/// <summary>
		/// The text describing the status of the application.
		/// </summary>
		public override string StatusText
		{
			get { return TerminalResources.StatusText_PLL_SerialInformation; }
		}

		public ShowSerialInformationScreenModel(IMachineObjectData pluginLightObject)
			: base(pluginLightObject)
		{
			// The plugin object's name fills the resource format's placeholder.
			InfoText = string.Format(TerminalResources.InfoText_PLL_SerialCommunicationSettings, pluginLightObject.Name);

			ExitScreenUserAction = new GenericUserAction
			{
				Name = "Back",
				Text = TerminalResources.MenuItem_Back,
				IsAvailableMethod = () => true,
				IsExecutableMethod = () => true,
				ActionMethod = ExitScreen
			};
		}

		public string InfoText
		{
			get { return _infoText; }
			// Raises InfoTextChanged on every assignment, even when the value is unchanged.
			set { _infoText = value; OnPropertyChanged(InfoTextChanged); }
		}

		protected override void HandleScreenShown(object sender, System.EventArgs e)
		{
		}

		protected override void HandleScreenActivated(object sender, System.EventArgs e)
		{
			// Re-raising on each activation lets a view bound after construction pick up the
			// current values.
			OnPropertyChanged(SerialInfoChanged);
			OnPropertyChanged(InfoTextChanged);

			// Set before OnActionsChanged so listeners see Back as the default.
			DefaultUserAction = ExitScreenUserAction;
			OnActionsChanged(ScreenEventArgs.Empty);
		}

		protected override void HandleScreenDeactivated(object sender, System.EventArgs e)
		{
		}

		protected override void HandleScreenCreated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Gets the action to leave the screen. 
		/// </summary>
		public IUserAction ExitScreenUserAction { get; private set; }

		public override void HandleBackButtonPressed()
		{
			// Without a controller the button does nothing.
			if (Controller == null)
				return;

			ExitScreen();
		}

		public override void HandleHomeButtonPressed()
		{
			// Home and Stop behave exactly like Back.
			HandleBackButtonPressed();
		}

		public override void HandleStopButtonPressed()
		{
			HandleBackButtonPressed();
		}

		private void ExitScreen()
		{
			Controller?.ActivatePreviousScreen();
		}
	}
}
