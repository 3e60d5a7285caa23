using System;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi.Exceptions
{
    /// <summary>
    /// Raised when the script storage cannot store, find or copy a script, method or job.
    /// </summary>
    public class ScriptStorageException : PalException
    {
        public ScriptStorageException(string message)
            : base(message)
        {
        }

        public ScriptStorageException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
