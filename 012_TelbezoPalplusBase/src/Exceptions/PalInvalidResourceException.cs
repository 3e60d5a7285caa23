using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// A <see cref="PalInvalidResourceException"/> is thrown when a resource of type <see cref="PalResource"/> cannot be used because of syntax errors.
    /// Possible defects can be found when parsing the resource or preprocessing it. 
    /// </summary>
    public class PalInvalidResourceException : PalResourceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PalInvalidResourceException"/> class.
        /// </summary>
        public PalInvalidResourceException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PalInvalidResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">An inner exception.</param>
        public PalInvalidResourceException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PalInvalidResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">An inner exception.</param>
        /// <param name="localizationKey">An resource key for localization.</param>
        /// <param name="localizationArguments">One or multiple parameters for localization.</param>
        public PalInvalidResourceException(String message, Exception innerException,
            string localizationKey, object[] localizationArguments)
            : base(message, innerException, localizationKey, localizationArguments)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PalInvalidResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">An inner exception.</param>
        /// <param name="localizationKey">An resource key for localization.</param>
        /// <param name="error">Contains information about the type of the exception.</param>
        /// <param name="localizationArguments">One or multiple parameters for localization.</param>
        public PalInvalidResourceException(string message, PalError error, Exception innerException, string localizationkey,
            object[] localizationArguments)
            : base(message, innerException, localizationkey, localizationArguments, error)
        {
        }
    }
}
