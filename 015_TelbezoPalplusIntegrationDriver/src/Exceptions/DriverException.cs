/*
 * Defines the driver exception base type and maps platform PalException types onto driver
 * exceptions. GetMessage builds the message text: it prefers a localized message, then the raw
 * message with its localization arguments. Its two-argument overload adds a prefix in front of
 * that text. ToDriverException picks a subclass by comparing the exception's exact runtime type,
 * so a type derived from a listed PAL exception does not match its base's check and becomes a
 * plain DriverException. Exceptions for service lookup and direct-mode sessions are also declared
 * here.
 */
using System;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    #region Base
    
    public class DriverException : Exception
    {
        public DriverException(string message)
            : base(message)
        { }

        public DriverException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Gets a meaningfull message from the Exception. Will lookup localized message text for PalExceptions.
        /// </summary>
        internal static string GetMessage(Exception exception)
        {
            // A null exception yields a null message, which the prefixed overload then formats as
            // empty text after the prefix.
            if (exception == null)
            {
                return null;
            }

            PalException palEx = exception as PalException;
            if (palEx != null)
            {
                // Localized text wins whenever the lookup returns non-null.
                string msg = palEx.GetLocalizedMessage();
                if (msg != null)
                {
                    return msg;
                }
                else if (palEx.LocalizationArguments != null && palEx.LocalizationArguments.Any())
                {
                    // Without localized text, the arguments are listed after the message; for
                    // example, message "Failed" with arguments 3 and "A" gives "Failed
                    // (args=3,A)".
                    return string.Format("{0} (args={1})", palEx.Message, string.Join(",", palEx.LocalizationArguments.Select(a => a.ToString()).ToArray()));
                }
                else
                {
                    return palEx.Message;
                }
            }

            // Non-PAL exceptions contribute their plain Message.
            return exception.Message;
        }

        internal static string GetMessage(string preFixMessage, Exception exception)
        {
            // A null or empty prefix returns the bare message, with no leading space.
            if (string.IsNullOrEmpty(preFixMessage))
            {
                return GetMessage(exception);
            }
            return string.Format("{0} {1}", preFixMessage, GetMessage(exception));
        }

        internal static void ThrowArgumentTypeNotModuleNorCapability<T>()
        {
            throw new ArgumentException("[" + typeof(T).Name + "] is not a Module type nor a Capability interface!");
        }

        internal static DriverException ToDriverException(PalException palException)
        {
            // A null message makes the mapped exception use the PAL exception's own text.
            return ToDriverException(null, palException);
        }

        internal static DriverException ToDriverException(string message, PalException palException)
        {
            // A caller's message replaces the PAL text entirely; it is not prefixed to it.
            string preFixMsg = message;
            if (string.IsNullOrEmpty(preFixMsg))
            {
                preFixMsg = GetMessage(palException);
            }

            if (palException != null)
            {
                // Each check compares exact runtime types, so derived exception types are never
                // matched here.
                if (typeof(PalAccessDeniedException).Equals(palException.GetType()))
                {
                    return new DriverAccessDeniedException(preFixMsg, palException);
                }
                else if (typeof(PalOperationFailedException).Equals(palException.GetType()) || typeof(PalInvalidOperationException).Equals(palException.GetType()))
                {
                    // Failed and invalid operations both map to the same driver type.
                    return new DriverOperationFailedException(preFixMsg, palException);
                }
                else if (typeof(PalResourceException).Equals(palException.GetType()) || typeof(PalInvalidResourceException).Equals(palException.GetType()))
                {
                    return new DriverResourceException(preFixMsg, palException);
                }
                else if (typeof(PalResourceNotAvailableException).Equals(palException.GetType()))
                {
                    return new DriverResourceNotAvailableException(preFixMsg, palException);
                }
                else if (typeof(PalAbortActivityException).Equals(palException.GetType()))
                {
                    return new DriverAbortActivityException(preFixMsg, palException);
                }
                else if (typeof(PalActivityRuntimeError).Equals(palException.GetType()))
                {
                    // The exact type check above guarantees this cast succeeds; the constructor
                    // copies the reason and the category from it.
                    return new DriverActivityRuntimeError(preFixMsg, (PalActivityRuntimeError)palException);
                }
                else if (typeof(PalIllegalStateException).Equals(palException.GetType()))
                {
                    return new DriverIllegalStateException(preFixMsg, palException);
                }
            }

            // Null or unlisted PAL exceptions fall back to the base type, which still wraps the
            // original as its inner exception.
            return new DriverException(preFixMsg, palException) ;
        }
    }

    #endregion

    #region Service

    /// <summary>
    /// The exception is thrown if the attempt
    /// to fetch the service instance could not be performed since the service was not available.     
    /// </summary>
    public class DriverServiceNotFoundException : DriverServiceException
    {
        public string ServiceContractName { get; private set; }

        public DriverServiceNotFoundException(Type serviceContract)
            : base("The Service Contract [" + serviceContract.Name + "] could not be found!")
        {
            // Only the short type name is stored, not the namespace-qualified name.
            this.ServiceContractName = serviceContract.Name;
        }

        public DriverServiceNotFoundException(string serviceContractName, string message)
            : base(message)
        {
            this.ServiceContractName = serviceContractName;
        }
    }
    #endregion

    #region Driver in Direct Mode

    /// <summary>
    /// Represents thrown exceptions are related to a failure of any operation running in direct mode.
    /// </summary>
    public class DriverDirectInvalidSessionException : DriverOperationFailedException
    {
        public DriverDirectInvalidSessionException(string message) : base(message)
        { }

        public DriverDirectInvalidSessionException(string message, Exception innerException) : base(message, innerException)
        { }
    }
    #endregion

}
