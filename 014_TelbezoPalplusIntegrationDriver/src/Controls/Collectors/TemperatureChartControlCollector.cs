/*
 * Forwards live module temperature readings to the base collector while it is activated. A
 * ModuleDataUpdated event whose parameter is "ActualTemperature" becomes a dictionary of the
 * module's name, GUID, a device-group description and its parent's name. That dictionary goes to
 * Add together with the new value's QuantityObject. GetDescription maps the module's definition
 * name to one of a few group labels.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Telbezo.Palplus.Integration.Driver.Entities;

    internal class TemperatureChartControlCollector : ControlDataCollector
    {
        private readonly IPalPlusConfigurationService configurationService;

        public TemperatureChartControlCollector(IPalPlusDriver driver)
            : base(driver, ControlCollectorDataTypes.TemperatureChart)
        {
            this.configurationService = driver.Services.GetConfigurationService();
        }

        public override void Activate()
        {
            base.Activate();
            this.configurationService.ModuleDataUpdated += this.ConfigurationService_ModuleDataUpdated;
        }

        private void ConfigurationService_ModuleDataUpdated(object sender, ModuleDataUpdateEventArgs e)
        {
            if (e == null)
            {
                // Unlike the other handlers in these collectors, a null argument throws here
                // instead of being ignored.
                throw new ArgumentNullException("e");
            }

            if (e.ParameterName == null)
            {
                return;
            }

            if (e.ParameterName.Equals("ActualTemperature"))
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("Name", e.Module.Name);
                dictionary.Add("GUID", Convert.ToString(e.Module.ObjectId));
                dictionary.Add("Description", GetDescription(e.Module));

                if (e.Module.ParentObject != null)
                {
                    dictionary.Add("Parent", e.Module.ParentObject.Name);
                }
                else
                {
                    // The Parent key is added in both branches, with a null value for modules
                    // without a parent, so consumers can read it unconditionally.
                    dictionary.Add("Parent", null);
                }

                // NewValue is cast directly, so a value that is not a Quantity throws
                // InvalidCastException.
                Add(dictionary, ((Quantity)e.NewValue).QuantityObject);
            }
        }

        private string GetDescription(IModule module)
        {
            var defaultDevice = "ROW";

            // Cuts off "Description" and everything after it, so "SyringeHeaterDescription"
            // becomes "SyringeHeater"; a name without "Description" makes IndexOf return -1 and
            // Substring throw.
            var moduleName = module.Definition.Name.Substring(0, module.Definition.Name.IndexOf("Description"));

            Func<IEnumerable<string>, bool> isInList = (enumerable) => enumerable.Contains(moduleName);

            if (isInList(new[] {"Agitator", "HeatexStirrerHeater", "GSTCooledAgitator", "GSTStirredAgitator"}))
            {
                return "Agitator";
            }

            if (isInList(new[] { "SyringeHeater", "TrapHeater" }))
            {
                return "Syringe";
            }

            if (isInList(new[] { "FiberConditioningStation", "SPMEArrowCond" }))
            {
                return "SPME";
            }

            if (isInList(new[] { "HeatModule, TemperatureControlEvent", "GSTmVAP" }))
            {
                return "ROW";
            }

            // The named lists are checked first, so a listed module that also has the IStack
            // capability still gets its list's label; anything unmatched falls back to "ROW".
            if (module.Definition.HasCapability("IStack"))
            {
                return "Stack";
            }

            return defaultDevice;
        }

        public override void Deactivate()
        {
            this.configurationService.ModuleDataUpdated -= this.ConfigurationService_ModuleDataUpdated;
            base.Deactivate();
        }
    }
}
