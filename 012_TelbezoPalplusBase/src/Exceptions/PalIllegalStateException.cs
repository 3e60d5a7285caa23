/*
 * PalException for an illegal state, with a message and an optional inner exception; its error
 * code stays 0.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalIllegalStateException : PalException
    {
        public PalIllegalStateException(string message) : base(message)
        {
        }

        public PalIllegalStateException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
