/*
 * Forwards valve drive state to controls while the collector is activated: switch valve status,
 * selector valve port, and the ShowLocation flag of valve drive modules. Each of the three
 * handlers builds a string dictionary with a GUID and one value. It passes that dictionary to Add
 * with the same value text as the second argument. Activate and Deactivate add and remove the same
 * three subscriptions.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    using System;
    using System.Collections.Generic;

    using Telbezo.Palplus.Integration.Driver.Modules;

    internal class ValveDrivesControlCollector : ControlDataCollector
    {
        private readonly IPalPlusConfigurationService configurationService;

        public ValveDrivesControlCollector(IPalPlusDriver driver)
            : base(driver, ControlCollectorDataTypes.ValveDrives)
        {
            this.configurationService = driver.Services.GetConfigurationService();
        }

        public override void Activate()
        {
            base.Activate();

            this.configurationService.ModuleDataUpdated += ConfigurationService_ModuleDataUpdated;
            this.configurationService.SelectorValvePortChanged +=
                ConfigurationService_SelectorValvePortChanged;
            this.configurationService.SwitchValveStatusChanged +=
                ConfigurationService_SwitchValveStatusChanged;
        }

        private void ConfigurationService_SwitchValveStatusChanged(object sender, SwitchValveStatusChangedEventArgs e)
        {
            if(e == null)
            {
                return;
            }

            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // For switch and selector events the GUID is that of the reporting module's parent,
            // not the module itself.
            dictionary.Add("GUID", Convert.ToString(e.Module.ParentObject.ObjectId));
            dictionary.Add("Status", Convert.ToString(e.Status));

            // Status is converted to text once for the dictionary and again for the label, so both
            // hold the same string.
            this.Add(dictionary, Convert.ToString(e.Status));
        }

        private void ConfigurationService_SelectorValvePortChanged(object sender, SelectorValvePortChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            dictionary.Add("GUID", Convert.ToString(e.Module.ParentObject.ObjectId));
            dictionary.Add("Port", Convert.ToString(e.Port));

            this.Add(dictionary, Convert.ToString(e.Port));
        }

        private void ConfigurationService_ModuleDataUpdated(object sender, ModuleDataUpdateEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            
            // Only modules of the valve drive type that define ShowLocation are forwarded; every
            // other module data update is ignored. Here the GUID is the module's own ObjectId.
            if (e.Module.ModuleTypeName.Equals(ValveDrive.TypeName)
                && e.Module.Parameters.HasParameter("ShowLocation"))
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("GUID", Convert.ToString(e.Module.ObjectId));
                // GetValue<bool> is read twice, once for the dictionary and once for the label,
                // giving "True" or "False" in both places.
                dictionary.Add("ShowLocation", Convert.ToString(e.Module.Parameters.GetValue<bool>("ShowLocation")));

                this.Add(dictionary, Convert.ToString(e.Module.Parameters.GetValue<bool>("ShowLocation")));
            }
        }

        public override void Deactivate()
        {
            this.configurationService.ModuleDataUpdated -= ConfigurationService_ModuleDataUpdated;
            this.configurationService.SelectorValvePortChanged -=
                ConfigurationService_SelectorValvePortChanged;
            this.configurationService.SwitchValveStatusChanged -=
                ConfigurationService_SwitchValveStatusChanged;
            base.Deactivate();
        }
    }
}
