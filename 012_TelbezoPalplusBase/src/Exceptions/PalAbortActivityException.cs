/*
 * Abstract base for exceptions that end an activity early. Each constructor forwards to
 * PalException unchanged, so a subclass picks how much to carry: message, inner exception,
 * localization data and error code.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public abstract class PalAbortActivityException : PalException
    {
        protected PalAbortActivityException()
        {
        }

        protected PalAbortActivityException(string message) : base(message)
        {
        }

        protected PalAbortActivityException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Without an errorCode argument, the base records error code 0.
        /// </summary>
        protected PalAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments) : base(message, innerException, localizationkey, localizationArguments)
        {
        }

        protected PalAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments, int errorCode) : base(message, innerException, localizationkey, localizationArguments, errorCode)
        {
        }
    }
}
