/*
 * Signals that a requested resource is not present, such as an unknown machine object or a missing
 * file; its constructors only pass their arguments to PalResourceException.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalResourceNotAvailableException : PalResourceException
    {
        public PalResourceNotAvailableException(string message) : base(message)
        {
        }

        public PalResourceNotAvailableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public PalResourceNotAvailableException(string message, Exception innerException, string localizationkey, object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments)
        {
        }
    }
}
