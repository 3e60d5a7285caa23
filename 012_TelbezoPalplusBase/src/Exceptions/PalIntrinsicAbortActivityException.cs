/*
 * Concrete abort-activity exception that passes every argument unchanged to
 * PalAbortActivityException and, unlike the user abort type, records no user. The parameterless
 * constructor leaves the message at Exception's default and the localization key empty.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalIntrinsicAbortActivityException : PalAbortActivityException
    {
        public PalIntrinsicAbortActivityException()
        {
        }

        public PalIntrinsicAbortActivityException(string message) : base(message)
        {
        }

        public PalIntrinsicAbortActivityException(string message, Exception inner) : base(message, inner)
        {
        }

        public PalIntrinsicAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments) : base(message, innerException, localizationkey, localizationArguments)
        {
        }

        public PalIntrinsicAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments, int errorCode) : base(message, innerException, localizationkey, localizationArguments, errorCode)
        {
        }
    }
}
