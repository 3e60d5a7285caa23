/*
 * Turns one timestamped temperature reading into an OxyPlot point. The constructor stores the time
 * and value and immediately runs ConvertUnitToTargetUnit, which caches the DataPoint that
 * GetDataPoint later returns.
 */
using OxyPlot;
using OxyPlot.Axes;
using System;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    public class PlotData : IDataPointProvider
    {
        private DataPoint dataPoint;

        public PlotData(DateTime time, object value, string targetUnit)

        {
            Time = time;
            Temperature = value;

            ConvertUnitToTargetUnit(targetUnit);
        }

        private DateTime Time { get; set; }

        private object Temperature { get; set; }

        public DataPoint GetDataPoint()
        {
            return dataPoint;
        }

        public void ConvertUnitToTargetUnit(string targetUnit)
        {
            // Temperature must hold a Quantity or the cast throws. Rounding to one decimal turns,
            // for example, 21.347 into 21.3.
            double value = Math.Round(((Quantity)Temperature).ConvertTo(targetUnit).Value, 1);
            dataPoint = new DataPoint(DateTimeAxis.ToDouble(Time), value);
        }
    }
}
