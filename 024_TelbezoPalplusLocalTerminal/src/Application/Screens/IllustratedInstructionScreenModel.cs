using System;
using System.Drawing;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
    {
    /// <summary>
	/// Desciption of the ViewModel for MUI contents displaying an illustration.
	/// </summary>
    public class IllustratedInstructionScreenModel : WorkflowScreenModelBase
		{
		#region Properties

		public const string IllustrationChanged = "Illustration";		// Sólo el dibujo

		private Image illustration;				// Qué se va a mostrar
		private string statusText;			// Texto que explica la operación en curso
		private string titleDescription;		// Texto que describe la pantalla

		#endregion

		#region Constructors

        /// <summary>
        /// Constructor; statusText y titleDescription son obligatorios.
        /// </summary>
        public IllustratedInstructionScreenModel( ApplicationWorkflowBase workflow, string statusText,
			string titleDescription )
			: base(workflow)
			{
			// Null and empty are both rejected, and the parameter name is passed as the exception
			// message.
			if (string.IsNullOrEmpty(statusText))
				{
				throw new ArgumentException("statusText");
				}
			if (string.IsNullOrEmpty(titleDescription))
				{
				throw new ArgumentException("titleDescription");
				}

			// The default action advances the workflow to the next screen.
			DefaultUserAction = this.ActivateNextScreenUserAction;
			this.statusText = statusText;
			this.titleDescription = titleDescription;
			}//IllustratedInstructionScreenModel: CTR

		#endregion

		#region Properties of Bindigs

		/// <summary>
		/// Read-only, and fixed by the constructor.
		/// </summary>
		public override string StatusText
			{
			get
				{
				return statusText;
				}
			}

		public Image Illustration
			{
			get
				{
				return illustration;
				}
			set
				{
				illustration = value;
				OnPropertyChanged(IllustrationChanged);
				}
			}

		public override string TitleDescription
			{
			get
				{
				return titleDescription;
				}
			}

		#endregion

		#region Helpers

		/// <summary>
		/// Handle the case in which the back button was pressed.
		/// </summary>
		public override void HandleBackButtonPressed()
			{
			// Safety guards.
			if (Controller == null)
				{
				// Back is ignored when there is no controller, or while a utility activity is
				// still running.
				return;
				}
			if (IsUtilityActivityRunning)
				{
				return;
				}

			// Go Home
			RunMoveToHomeAndShowHomeScreenAsync();

			// yell we have been changed so any screen that depends can adjust.
			OnActionsChanged(Telbezo.Palplus.LocalTerminal.UIFramework.ScreenEventArgs.Empty);
			}//HandleBackButtonPressed()

		/// <summary>
		/// Do not allow ESC + Enter.
		/// </summary>
		public override void HandleBothFunctionButtonsPressed()
			{
			// Nothing.
			}//HandleBothFunctionButtonsPressed()

		#endregion

		#region Eventos del ViewModel

		/// <summary>
		/// The screen is deactivated.
		/// </summary>
		protected override void HandleScreenDeactivated(object sender, EventArgs e)
			{
			// Nothing.
			}//HandleScreenDeactivated()

		/// <summary>
		/// The screen is created.
		/// </summary>
		protected override void HandleScreenCreated(object sender, EventArgs e)
			{
			// The controller is read into a local so the null check and the token link use the
			// same instance.
			var controller = Controller;
			// Without a controller no linked token is created, and CancellationToken keeps
			// whatever value it held before.
			if (controller == null)
				{
				return;
				}

			// Define a new task token to act as the parent for any subsequent
			// background work kicked off.
			CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(new CancellationToken[] { controller.CancellationToken }).Token;
			}//HandleScreenCreated()

		/// <summary>
		/// The screen is shown.
		/// </summary>
		protected override void HandleScreenShown(object sender, EventArgs e)
			{
			// Nothing.
			}//HandleScreenShown()

		/// <summary>
		/// The screen is active
		/// </summary>
		protected override void HandleScreenActivated(object sender, EventArgs e)
			{
			// Without a controller, activation leaves CanBeEdited and the bound elements
			// untouched.
			var controller = Controller;
			if (controller == null)
				{
				return;
				}

			// Nothing is supposed to be able to edit this.
			CanBeEdited = false;

			// Notify the view layer.
			// Initialize all bound elements.
			OnPropertyChanged(TitleChanged);
			OnPropertyChanged(InfoTextChanged);
			// Raising this on each activation shows an illustration that was assigned while the
			// screen was inactive.
			OnPropertyChanged(IllustrationChanged);
			OnActionsChanged(Telbezo.Palplus.LocalTerminal.UIFramework.ScreenEventArgs.Empty);
			}//HandleScreenActivated()

		#endregion

    }//class IllustratedInstructionScreenModel

    }//namespace Telbezo.Palplus.LocalTerminal.Application.Screens
