/*
 * Turns a hook key and its arguments into display text; the only key handled is
 * "StandbyTemperature", and every other key, or any argument list that fails the checks, gives
 * "-". The standby hook expects exactly four arguments in a fixed order: a bool active flag, a
 * standby Quantity, a temperature Quantity and a format string.
 */
using System.Linq;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public static class ParameterFormatterHooks
    {
        private const string DefaultResult = "-";

        public static string Hook(string hookKey, System.IFormatProvider formatProvider, params object[] args)
        {
            if (hookKey == "StandbyTemperature")
            {
                return StandbyTemperature(formatProvider, args);
            }
            return DefaultResult;
        }

        private static string StandbyTemperature(System.IFormatProvider formatProvider, params object[] args)
        {
            // Each argument is type-checked before it is cast, so an argument of the wrong type or
            // the wrong count gives "-" instead of an InvalidCastException.
            if (args.Count() != 4)
            {
                return DefaultResult;
            }

            if (!(args[0] is bool))
            {
                return DefaultResult;
            }

            if (!(args[1] is Quantity))
            {
                return DefaultResult;
            }

            if (!(args[2] is Quantity))
            {
                return DefaultResult;
            }

            if (!(args[3] is string))
            {
                return DefaultResult;
            }

            bool isStandbyTemperatureActive = (bool)args[0];
            Quantity standbyTemperature = (Quantity)args[1];
            Quantity temperature = (Quantity)args[2];
            string unitFormat = (string)args[3];

            // The dash appears only when standby is inactive and the standby value equals 0 °C;
            // for example, an active standby at 0 °C still returns the formatted args[2]
            // temperature.
            if (!isStandbyTemperatureActive && standbyTemperature == new Quantity(0, "°C"))
            {
                return DefaultResult;
            }

            return temperature.ToString(unitFormat, formatProvider);
        }
    }
}
