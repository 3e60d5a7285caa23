/*
 * Temperature display units, where Celsius (0) is the default value.
 */
namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    public enum TemperatureChartDisplayUnits
    {
        Celsius = 0,
        Fahrenheit = 1,
        Kelvin = 2,
    }
}
