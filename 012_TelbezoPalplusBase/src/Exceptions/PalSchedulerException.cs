/*
 * A PalException raised for scheduler errors, built from a message alone or from a message plus
 * the inner exception that caused it.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalSchedulerException : PalException
    {
        public PalSchedulerException(string message) : base(message)
        {
        }

        public PalSchedulerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
