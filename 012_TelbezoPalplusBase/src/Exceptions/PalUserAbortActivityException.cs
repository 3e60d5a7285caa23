/*
 * Abort-activity exception that records the user it was raised for, alongside the usual
 * PalException data. Each constructor forwards the rest to PalAbortActivityException and then sets
 * UserId. The id-only form leaves the message at Exception's default.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalUserAbortActivityException : PalAbortActivityException
    {
        public PalUserAbortActivityException(string userId)
        {
            UserId = userId;
        }

        public PalUserAbortActivityException(string message, string userId) : base(message)
        {
            UserId = userId;
        }

        public PalUserAbortActivityException(string message, Exception inner, string userId) : base(message, inner)
        {
            UserId = userId;
        }

        public PalUserAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments, string userId) : base(message, innerException, localizationkey, localizationArguments)
        {
            UserId = userId;
        }

        public PalUserAbortActivityException(string message, Exception innerException, string localizationkey, object[] localizationArguments, int errorCode, string userId) : base(message, innerException, localizationkey, localizationArguments, errorCode)
        {
            UserId = userId;
        }

        /// <summary>
        /// Set once in the constructor and not checked, so it is null if the caller passes null.
        /// </summary>
        public string UserId { get; }
    }
}
