/*
 * Module kinds for the temperature chart, from Agitator (0) to ROW (4).
 */
namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    public enum TemperatureChartModules
    {
        Agitator = 0,
        Stack = 1,
        Syringe = 2,
        SPME = 3,
        ROW = 4,
    }
}
