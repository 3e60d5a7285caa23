/*
 * PalException for an invalid operation, optionally tagged with a PalError whose integer value
 * becomes ErrorCodeId. Only the constructor taking a PalError sets Error; every other constructor
 * leaves it at the enum's default value.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalInvalidOperationException : PalException
    {
        private readonly PalError error;

        public PalInvalidOperationException(string message) : base(message)
        {
        }

        public PalInvalidOperationException(string message, bool isRaisedFromScript) : base(message)
        {
            RaisedFromScript = isRaisedFromScript;
        }

        public PalInvalidOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Protected, so only subclasses can attach localization data without a PalError;
        /// ErrorCodeId is then 0.
        /// </summary>
        protected PalInvalidOperationException(string message, Exception innerException, string localizationkey,
            object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments)
        {
        }

        public PalInvalidOperationException(string message, PalError error, Exception innerException,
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
