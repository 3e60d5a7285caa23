/*
 * Holds the name, parent name, Guid and description of one temperature module, together with the
 * growing list of PlotData points recorded for it. Each point is added with a target unit, and
 * SetTargetUnit converts every stored point when the display unit changes.
 */
namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    using OxyPlot.Series;
    using System;
    using System.Collections.Generic;

    public class TemperatureModule
    {
        private List<PlotData> plotDatas = new List<PlotData>();

        public TemperatureModule(string name, string parentName, Guid guid, string description)
        {
            this.Name = name;
            this.ParentName = parentName;
            this.Guid = guid;
            this.Description = description;
        }

        public string Name { get; private set; }
        public string ParentName { get; private set; }
        public Guid Guid { get; private set; }
        public string Description { get; private set; }

        /// <summary>
        /// Returns the live list rather than a copy, so ClearPlot empties the module's data through
        /// it.
        /// </summary>
        public List<PlotData> PlotDatas
        {
            get { return plotDatas; }
        }

        /// <summary>
        /// The value is passed untyped to PlotData together with the unit it should be shown in.
        /// </summary>
        public void AddPlotData(DateTime time, object value,string targetUnit)
        {
             this.plotDatas.Add(new PlotData(time, value,targetUnit));
        }

        public void SetTargetUnit(string targetUnit)
        {
            foreach (var plotdata in this.PlotDatas)
            {
                plotdata.ConvertUnitToTargetUnit(targetUnit);
            }
            
        }
    }
}
