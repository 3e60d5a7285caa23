// Stand-in for the scripting engine's error types (assembly CScripting), which no registry
// serves: a script error and the exception that carries the trace of errors a script run ended
// with. Only the members the PAL tasks read are here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CScripting
{
    /// <summary>One error of a script run.</summary>
    public class ScriptError
    {
        public ScriptError(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>A script run that failed; <see cref="ErrorTrace"/> holds its errors, outermost first.</summary>
    public class ScriptException : Exception
    {
        public ScriptException(IEnumerable<ScriptError> errorTrace, Exception innerException = null)
            : base(string.Join(Environment.NewLine, errorTrace.Select(e => e.Message)), innerException)
        {
            ErrorTrace = errorTrace.ToList();
        }

        public IEnumerable<ScriptError> ErrorTrace { get; }
    }
}
