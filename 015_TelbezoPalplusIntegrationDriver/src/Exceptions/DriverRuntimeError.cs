using System;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Runtime error built from a numeric code rather than from a thrown Pal error.
    /// </summary>
    internal class DriverRuntimeError : IDriverRuntimeError
    {        
        /// <summary>
        /// Gets the category of the error raised.   
        /// </summary>
        public ActivityRuntimeErrorCodes ErrorCode { get; private set; }

        /// <summary>
        /// Gets tmessage.   
        /// </summary>
        public string Message { get; private set; }


        /// <summary>
        /// Gets localization key of message.   
        /// </summary>
        public string LocalizationKey { get; private set; }


        /// <summary>
        /// Gets the new error id.
        /// Value must be unique between 100000 and 999999
        /// </summary>
        public int ErrorCodeId { get; private set; }


        /// <summary>
        /// Driver Runtime Error.
        /// </summary>
        /// <param name="errorCode">New unique errorCode.</param>
        /// <param name="key">Message localization key.</param>
        /// <param name="message">Message.</param>

        internal DriverRuntimeError(int errorCode, string key, string message)
        {
            // An empty message is rejected too, with ArgumentNullException. The localization key
            // may be null.
            if(string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException("message");
            }

            this.Message = message;
            this.LocalizationKey = key;
            this.ErrorCodeId = errorCode;
            // The category is derived from the same code in the constructor. Both setters are
            // private, so ErrorCode and ErrorCodeId stay consistent.
            this.ErrorCode = (ActivityRuntimeErrorCodes)PalActivityRuntimeError.InitCategory(errorCode);
        }

        /// <summary>
        /// Gets the human redable format of ErrorCodeId
        /// </summary>
        public string FormattedErrorCodeId
        {
            get
            {
                return PalActivityRuntimeError.ToFormattedErrorCodeText(this.ErrorCodeId);
            }
        }

        /// <summary>
        /// Same format as DriverActivityRuntimeError: "[&lt;formatted
        /// id&gt;:&lt;category&gt;]&lt;message&gt;".
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}:{1}]{2}", this.FormattedErrorCodeId, this.ErrorCode, this.Message);
        }
    }
}
