/*
 * Runtime error tied to a PalError reason, whose integer value becomes the error code handed to
 * PalRuntimeError. Every constructor chain ends in the five-argument constructor, which stores the
 * reason and then maps the error code to an error category. The mapping walks a static, lazily
 * built list of category values sorted ascending and returns the range the code falls in. Two
 * overloads also set RaisedFromScript after chaining.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalActivityRuntimeError : PalRuntimeError
    {
        private readonly PalError reason;

        /// <summary>
        /// Built on first use and shared by all instances: sorted category values with the first
        /// enumerated value dropped and int.MaxValue appended.
        /// </summary>
        private static List<PalErrorCategories> preparedErrorCodes;

        public PalActivityRuntimeError(
            string message,
            PalError reason,
            string localizationkey,
            params object[] localizationArguments)
            : this(message, reason, null, localizationkey, localizationArguments)
        {
        }

        public PalActivityRuntimeError(string message, PalError reason, string localizationkey)
            : this(message, reason, null, localizationkey)
        {
        }

        /// <summary>
        /// Only for backwards compatibility
        /// </summary>
        /// <param name="message"></param>
        /// <param name="reason"></param>
        /// <param name="localizationkey"></param>
        /// <param name="localizationArguments"></param>
        /// <param name="isRaisedFromScript"></param>
        public PalActivityRuntimeError(
            string message,
            PalError reason,
            string localizationkey,
            object[] localizationArguments,
            bool isRaisedFromScript)
            : this(message, reason, null, localizationkey, localizationArguments)
        {
            // Assigned here because the chained constructor has no parameter for the flag.
            RaisedFromScript = isRaisedFromScript;
        }

        /// <summary>
        /// Only for backwards compatibility
        /// </summary>
        /// <param name="message"></param>
        /// <param name="reason"></param>
        /// <param name="localizationkey"></param>
        /// <param name="isRaisedFromScript"></param>
        public PalActivityRuntimeError(string message, PalError reason, string localizationkey, bool isRaisedFromScript)
            : this(message, reason, null, localizationkey)
        {
            RaisedFromScript = isRaisedFromScript;
        }

        public PalActivityRuntimeError(string message, PalError reason, Exception innerException, string localizationkey, object[] localizationArguments) : base(message,
            innerException, localizationkey, localizationArguments, (int) reason)
        {
            this.reason = reason;
            // Has to run after the base call, because ErrorCodeId is filled there from the reason.
            ErrorCategory = InitCategory(ErrorCodeId);
        }

        public PalActivityRuntimeError(string message, PalError reason, Exception innerException, string localizationkey)
            : this(message, reason, innerException, localizationkey, new object[0])
        {
        }

        public PalError Reason
        {
            get
            {
                return reason;
            }
        }

        public static string ToFormattedErrorCodeText(int errorCode)
        {
            // Pads to at least four digits after M, so 42 gives M0042 and 12345 gives M12345.
            return string.Format("M{0:0000}", errorCode);
        }

        public string FormattedErrorCode
        {
            get
            {
                return ToFormattedErrorCodeText(ErrorCodeId);
            }
        }

        public PalErrorCategories ErrorCategory { get; private set; }

        /// <summary>
        /// Returns the largest category value that is not above errorCode. With hypothetical values
        /// None=0, A=1000 and B=2000, a code of 1500 fails [0,1000), matches [1000,2000) and
        /// returns A. A code of 2500 lands in [2000,int.MaxValue) and returns B. A code below the
        /// first range's start matches nothing and falls through to the int.MaxValue value.
        /// </summary>
        internal static PalErrorCategories InitCategory(int errorCode)
        {
            var lastCode = PalErrorCategories.None;
            foreach (var nextCode in GetPreparedErrorCodes())
            {
                var min = (int) lastCode;
                var max = (int) nextCode;
                if (errorCode >= min && errorCode < max)
                {
                    return lastCode;
                }
                lastCode = nextCode;
            }
            return lastCode;
        }

        private static IEnumerable<PalErrorCategories> GetPreparedErrorCodes()
        {
            if (preparedErrorCodes == null)
            {
                var errorCateries = new List<PalErrorCategories>();
                foreach (var errorCode in EnumHelper.GetEnumValues<PalErrorCategories>())
                {
                    errorCateries.Add(errorCode);
                }
                // Sentinel upper bound that gives the highest real category a closed range in
                // InitCategory.
                errorCateries.Add((PalErrorCategories) int.MaxValue);
                // skip "None", it is the starting category in InitCategory.
                preparedErrorCodes = errorCateries.Skip(1).OrderBy(f => (int)f).ToList();
            }
            return preparedErrorCodes;
        }
    }
}
