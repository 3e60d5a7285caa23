/*
 * A PalException raised for smart interface errors, built from a message alone or from a message
 * plus the inner exception that caused it.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalSmartInterfaceException : PalException
    {
        public PalSmartInterfaceException(string message) : base(message)
        {
        }

        public PalSmartInterfaceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
