/*
 * Abstract base for exceptions raised while working with external resources; its protected
 * constructors forward unchanged to PalException, letting subclasses supply a message, an inner
 * exception, and localization data with or without an error code.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// This class is used for all Palpro-Exceptions which may be thrown during the work with external resources.
    /// </summary>
    public abstract class PalResourceException : PalException
    {
        #region Constructors

        protected PalResourceException( string message ) : base( message )
        {
        }

        protected PalResourceException( string message, Exception innerException ) : base( message, innerException )
        {
        }

        protected PalResourceException( string message, Exception innerException, string localizationkey, object[] localizationArguments )
            : base( message, innerException, localizationkey, localizationArguments )
        {
        }

        /// <summary>
        /// The PalError is cast to int before reaching the base constructor, so the base receives
        /// the enum's numeric value.
        /// </summary>
        protected PalResourceException( string message, Exception innerException, string localizationkey, object[] localizationArguments, PalError error )
            : base( message, innerException, localizationkey, localizationArguments, (int) error )
        {
        }

        #endregion
    }
}
