/*
 * PalException for a failed operation, optionally tagged with a PalError that also serves as the
 * error code. The overload without localization arguments chains to the full one with an empty
 * array. The boolean overload only marks the error as raised from a script.
 */
using System;
namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalOperationFailedException : PalException
    {
        private readonly PalError error;

        public PalOperationFailedException(string message) : base(message)
        {
        }

        public PalOperationFailedException(string message, bool isRaisedFromScript) : base(message)
        {
            RaisedFromScript = isRaisedFromScript;
        }

        public PalOperationFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Protected, so subclasses can add localization data without a PalError; Error then keeps
        /// its default and ErrorCodeId is 0.
        /// </summary>
        protected PalOperationFailedException(string message, Exception innerException, string localizationkey,
            object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments)
        {
        }

        public PalOperationFailedException(string message, PalError error, Exception innerException,
            string localizationkey, object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments, (int) error)
        {
            this.error = error;
        }

        public PalOperationFailedException(string message, PalError error, Exception innerException,
            string localizationkey)
            : this(message, error, innerException, localizationkey, new object[0])
        {
        }

        public PalError Error
        {
            get { return error; }
        }
    }
}
