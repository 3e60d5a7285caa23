namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    /// <summary>
    /// The wizard step view model image.
    /// </summary>
    public abstract class WizardStepViewModelImage : WizardStepViewModelBase
    {
    }
}
