using System;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Direct;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Represents the exception caused by an error occured in an running device activity.
    /// </summary>    
    public class DriverActivityRuntimeError : DriverException
    {
        /// <summary>
        /// Gets the Activity the errors occurred.
        /// </summary>
        public IActivity Activity { get; internal set; }

        /// <summary>
        /// Gets the category of the error raised.   
        /// </summary>
        public ActivityRuntimeErrorCodes ErrorCode { get; private set; }

        /// <summary>
        /// Gets the more detail of occurred error. 
        /// </summary>
        public int ErrorCodeId { get; private set; }

        /// <summary>
        /// The inner Pal error is required because it supplies both ErrorCodeId and ErrorCode. Null
        /// throws ArgumentNullException.
        /// </summary>
        public DriverActivityRuntimeError(string message, PalActivityRuntimeError innerException)
            : base(message, innerException)
        {
            if (innerException == null)
            {
                throw new ArgumentNullException("innerException");
            }
            else
            {
                // Holds the Pal reason as its raw integer. FormattedErrorCodeId renders it for
                // display.
                this.ErrorCodeId = (int)innerException.Reason;
                this.ErrorCode = (ActivityRuntimeErrorCodes)innerException.ErrorCategory;
            }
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
        /// Format is "[&lt;formatted id&gt;:&lt;category&gt;]&lt;message&gt;", with no space before
        /// the message.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}:{1}]{2}", this.FormattedErrorCodeId, this.ErrorCode, this.Message);
        }

    }
}
