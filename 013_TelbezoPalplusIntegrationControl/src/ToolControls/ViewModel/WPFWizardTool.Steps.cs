/*
 * Defines an abstract base for syringe change wizard steps that adds nothing to
 * WizardStepViewModelBase. WizardTemplateSelector checks for this type to give such steps
 * SpecialSyringeChangeTemplate.
 */
using System.Windows;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Base.Exceptions;
using System.Windows.Controls;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using NLog;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using System.Windows.Forms;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    /// <summary>
    /// Subclasses get the special syringe change template instead of the default image template.
    /// </summary>
    public abstract class WizardStepViewModelSpecialSyringeChange : WizardStepViewModelBase
    {
        protected WizardStepViewModelSpecialSyringeChange()
        {
        }
    }
}
