/*
 * Common wizard view-model contract with a step list, a current step and StartNextStep. It also
 * holds the robot and arm, a data source, the WPF Dispatcher, and busy and connecting flags.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    public interface IWizardViewModelBase
    {
        void StartNextStep();

        List<WizardStepViewModelBase> WizardSteps { get; set; }

        WizardStepViewModelBase CurrentStep { get; set; }

        Robot Robot { get; set; }

        RobotArm RobotArm { get; set; }

        IControlDataSource DataSource { get; set; }

        Dispatcher Dispatcher { get; }

        bool IsBusy { get; set; }

        bool IsConnecting { get; set; }
    }
}
