/*
 * Declares a syringe change wizard view model that derives from ViewModelBase and holds only a
 * private ToolUpdateConfiguration field and a parameterless constructor with an empty body.
 */
using System.Windows.Forms;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using NLog;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    public class SyringeChangeWizardViewModel : ViewModelBase
    {
        private ToolUpdateConfiguration toolUpdateConfiguration;

        public SyringeChangeWizardViewModel()
        { }
    }
}
