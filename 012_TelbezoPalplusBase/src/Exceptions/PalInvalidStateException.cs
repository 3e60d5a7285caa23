/*
 * PalException for an invalid state. The full constructor stores a PalError and passes its integer
 * value as ErrorCodeId, while the message-only constructor leaves both at their defaults.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalInvalidStateException : PalException
    {
        private readonly PalError error;

        public PalInvalidStateException(string message) : base(message)
        {
        }

        public PalInvalidStateException(string message, PalError error, Exception innerException,
            string localizationkey, object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments, (int) error)
        {
            this.error = error;
        }

        public PalError Error
        {
            get { return error; }
        }
    }
}
