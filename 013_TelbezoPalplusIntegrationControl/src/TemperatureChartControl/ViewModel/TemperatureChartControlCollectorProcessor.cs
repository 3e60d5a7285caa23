/*
 * Feeds collected temperature rows into the chart view model supplied at construction. The base
 * processor hands each row to Process, which reads the module identity from the row key and wraps
 * the row data as a Quantity. It then stamps the reading with the local processing time and passes
 * everything to UpdateAllModules.
 */
using System;
using System.Collections.Generic;

using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Entities;
using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    internal class TemperatureChartControlCollectorProcessor : ControlCollectorDataProcessor
    {
        internal readonly TemperatureChartControlViewModel Model;

        internal TemperatureChartControlCollectorProcessor([NotNull] TemperatureChartControlViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            Model = viewModel;
        }

        protected override void Process(ControlDataCollectorRow dataCollectorRow)
        {
            if (dataCollectorRow == null)
            {
                return;
            }

            // A row is dropped silently when its key is not a string dictionary or lacks any of
            // Name, Parent, Description or GUID.
            IDictionary<string, string> key = dataCollectorRow.Key as IDictionary<string, string>;
            if (key == null)
            {
                return;
            }

            string name = null;
            string parentName = null;
            string description = null;

            if (!key.TryGetValue("Name", out name))
            {
                return;
            }

            if (!key.TryGetValue("Parent", out parentName))
            {
                return;
            }

            if (!key.TryGetValue("Description", out description))
            {
                return;
            }

            string guid;

            if (!key.TryGetValue("GUID", out guid))
            {
                return;
            }

            // Guid.Parse throws FormatException on a malformed GUID string, and unlike the
            // missing-key cases that exception is not caught here.
            Guid coolerGUID = Guid.Parse(guid);

            Quantity temperature = new Quantity((Telbezo.Palplus.Base.Units.Quantity)dataCollectorRow.Data);

            // The timestamp is taken when the row is processed, in local time, rather than read
            // from the row.
            DateTime registerTime = DateTime.Now;

            Model.UpdateAllModules(name, parentName, coolerGUID, description, temperature, registerTime);
        }
    }
}
