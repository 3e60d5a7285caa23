/*
 * Abstract root of the Pal exceptions, which adds an error code, a localization key with
 * arguments, an actuator name and a script flag to Exception. Only the five-argument constructor
 * fills the code and the localization data. Simpler constructors leave the key empty, the argument
 * array null and the code 0. IsLocalized tells whether a non-empty key was given.
 */
namespace Telbezo.Palplus.Base.Exceptions
{
    using System;
    using System.Collections.Generic;

    public abstract class PalException : Exception
    {
        private readonly int errorCodeId;

        private readonly object[] localizationArguments;

        private readonly string localizationKey = string.Empty;

        protected PalException()
        {
        }

        protected PalException(string message) : base(message)
        {
        }

        protected PalException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// origin is not stored. The call goes to the four-argument overload with a null key and
        /// null arguments, which yields an empty key and an empty argument array.
        /// </summary>
        protected PalException(string message, object origin) : this(message, null, null, null)
        {
        }

        protected PalException(string message, object origin, Exception innerException) : this(message, innerException, null, null)
        {
        }

        protected PalException(string message, Exception innerException, string localizationkey,
            object[] localizationArguments) : this(message, innerException, localizationkey, localizationArguments, 0)
        {
        }

        protected PalException(string message, Exception innerException, string localizationkey,
            object[] localizationArguments, int errorCode) : base(message, innerException)
        {
            localizationKey = localizationkey ?? string.Empty;

            if (localizationArguments == null)
            {
                localizationArguments = new object[0];
            }

            // Copying into a new array means later changes to the caller's array do not alter the
            // exception's arguments.
            this.localizationArguments = new object[localizationArguments.Length];
            Array.Copy(localizationArguments, this.localizationArguments, localizationArguments.Length);

            errorCodeId = errorCode;
        }

        public string Actuator { get; set; }

        public int ErrorCodeId
        {
            get { return errorCodeId; }
        }

        public string LocalizationKey
        {
            get { return localizationKey; }
        }

        public IEnumerable<object> LocalizationArguments
        {
            // Returns an empty sequence when a constructor that skips localization data left the
            // field null.
            get { return localizationArguments ?? new object[0]; }
        }

        public bool RaisedFromScript { get; protected set; }

        public bool IsLocalized()
        {
            return !string.IsNullOrEmpty(localizationKey);
        }
    }
}
