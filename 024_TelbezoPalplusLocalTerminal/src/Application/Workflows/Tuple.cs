/*
 * Pairs an actual sensor temperature with an independent sensor temperature.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    internal struct Tuple
    {
        public double ActualSensorTemperature;
        public double IndependentSensorTemperature;
    }
}
