/*
 * Each constructor passes its arguments unchanged to PalException; only the last one carries an
 * error code and localization details.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// Base of errors raised while something runs on the machine.
    /// </summary>
    public class PalRuntimeError : PalException
    {
        public PalRuntimeError(string message) : base(message)
        {
        }

        public PalRuntimeError(string message, Exception innerException) : base(message, innerException)
        {
        }

        public PalRuntimeError(string message, Exception innerException, string localizationkey,
            object[] localizationArguments, int errorCode)
            : base(message, innerException, localizationkey, localizationArguments, errorCode)
        {
        }
    }
}
