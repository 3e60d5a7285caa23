namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Driver.Controls;

    /// <summary>
    /// Wizard Step ViewModel.
    /// </summary>
    public abstract class WizardStepViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public object Image { get; set; }

        /// <summary>
        /// Gets or sets the next link text.
        /// </summary>
        public string NextLinkText { get; set; }

        /// <summary>
        /// Gets or sets the previous link text.
        /// </summary>
        public string PreviousLinkText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is required.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is cancel visible.
        /// </summary>
        public bool IsCancelVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is previous visible.
        /// </summary>
        public bool IsPreviousVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is next visible.
        /// </summary>
        public bool IsNextVisible { get; set; }

        /// <summary>
        /// Activate Step
        /// </summary>
        /// <returns>Activated</returns>
        public abstract bool Activate();

        /// <summary>
        /// The deactivate.
        /// </summary>
        /// <param name="stepDirection">
        /// The step direction.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public abstract bool Deactivate(WizardButtonEnum stepDirection);
    }
}
