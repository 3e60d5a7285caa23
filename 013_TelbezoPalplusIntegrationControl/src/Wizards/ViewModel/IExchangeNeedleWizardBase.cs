/*
 * Extends the wizard view-model contract with needle exchange state. This covers the guide-type
 * options and the selected one, an observable collection of needles with a selected needle,
 * candidate machine-object data, and the NeedleTypeExchangeConfiguration behind the wizard.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    public interface IExchangeNeedleWizardBase : IWizardViewModelBase
    {
        List<NeedleGuideTypeOption> NeedleGuideTypeOptions { get; }

        NeedleGuideTypeOption SelectedNeedleGuideType { get; set; }

        ObservableCollection<Needle> NeedleTypeNeedles { get; set; }

        Needle SelectedNeedleTypeNeedle { get; set; }

        List<IMachineObjectData> NeedleTypeCandidatesDatas { get; set; }

        NeedleTypeExchangeConfiguration ControlConfiguration { get; set; }
    }
}
