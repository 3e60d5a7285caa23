/*
 * Exception for denied access that carries only a message and an optional inner exception, so its
 * localization key stays empty and its error code 0.
 */
namespace Telbezo.Palplus.Base.Exceptions
{
    using System;

    public class PalAccessDeniedException : PalException
    {
        public PalAccessDeniedException(string message)
            : base(message)
        {
        }

        public PalAccessDeniedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
