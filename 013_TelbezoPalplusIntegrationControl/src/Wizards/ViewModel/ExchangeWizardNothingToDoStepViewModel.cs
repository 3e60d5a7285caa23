namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using Telbezo.Palplus.Integration.Controls.ToolControls;

    /// <summary>
    /// The step for the ExchangeWizard, if there is nothing to do.
    /// </summary>
    public class ExchangeWizardNothingToDoStepViewModel : WizardStepViewModelImage
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ExchangeWizardNothingToDoStepViewModel class.
        /// </summary>
        /// <param name="title">
        /// The title of the view.
        /// </param>
        /// <param name="text">
        /// The text to show.
        /// </param>
        /// <param name="nextLinkText">
        /// The text for the next link.
        /// </param>
        /// <param name="previousLinkText">
        /// The text to use for the previous link.
        /// </param>
        /// <param name="image">
        /// The image to show.
        /// </param>
        /// <param name="isNextVisible">
        /// Indicates whether the next link should be visible.
        /// </param>
        /// <param name="isPreviousVisible">
        /// Indicates whether the previous link should be visible.
        /// </param>
        /// <param name="isCancelVisible">
        /// Indicates whether the cancel link should be visible.
        /// </param>
        public ExchangeWizardNothingToDoStepViewModel(string title, string text, string nextLinkText, string previousLinkText, object image, bool isNextVisible, bool isPreviousVisible, bool isCancelVisible)
        {
            this.Title = title;
            this.Text = text;
            this.NextLinkText = nextLinkText;
            this.PreviousLinkText = previousLinkText;
            this.Image = image;
            this.IsNextVisible = isNextVisible;
            this.IsPreviousVisible = isPreviousVisible;
            this.IsCancelVisible = isCancelVisible;
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Refreshes the wizard complete view model.
        /// </summary>
        /// <returns>
        /// Returns a value indicating whether the activation has worked.
        /// </returns>
        public override bool Activate()
        {
            return true;
        }

        /// <summary>
        /// Deactivates the step.
        /// </summary>
        /// <param name="stepDirection">
        /// The step direction.
        /// </param>
        /// <returns>
        /// Returns a value indicating whether the Deactivation has worked.
        /// </returns>
        public override bool Deactivate(WizardButtonEnum stepDirection)
        {
            // Every direction is accepted, including Cancel, and no robot activity is issued.
            return true;
        }
        #endregion
    }
}
