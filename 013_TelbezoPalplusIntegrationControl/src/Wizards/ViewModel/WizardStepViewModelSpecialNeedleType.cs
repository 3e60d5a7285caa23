namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    /// <summary>
    /// The wizard step view model special needle type.
    /// </summary>
    public abstract class WizardStepViewModelSpecialNeedleType : WizardStepViewModelBase
    {
    }
}
