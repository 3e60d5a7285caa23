/*
 * Resource exception for an ambiguous resource. Each constructor forwards to PalResourceException,
 * and only the four-argument form passes a localization key and arguments.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalAmbiguousResourceException : PalResourceException
    {
        public PalAmbiguousResourceException(string message) : base(message)
        {
        }

        public PalAmbiguousResourceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public PalAmbiguousResourceException(string message, Exception innerException, string localizationkey, object[] localizationArguments) : base(message, innerException, localizationkey, localizationArguments)
        {
        }
    }
}
