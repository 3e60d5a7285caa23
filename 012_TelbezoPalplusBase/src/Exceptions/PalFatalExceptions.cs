/*
 * Two unrelated exception types. One wraps a PalException under a fixed message and exposes it
 * typed as InnerPalException. The other derives from Exception directly, so a catch of
 * PalException does not catch it.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public sealed class PalFakeInjectionNeededException : PalException
    {
        private const string FixMessage = "Execution of script aborted, fake injection scheduled";

        public PalFakeInjectionNeededException(PalException innerException) : base(FixMessage, innerException)
        {
            InnerPalException = innerException;
        }

        public PalException InnerPalException { get; }
    }

    public class PalFatalException : Exception
    {
        public PalFatalException()
        {
        }

        public PalFatalException(string message) : base(message)
        {
        }

        public PalFatalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
