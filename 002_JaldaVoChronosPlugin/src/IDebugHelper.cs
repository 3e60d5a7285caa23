using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The host's trace output.
    /// </summary>
    public interface IDebugHelper
    {
        void TraceWrite(string message);

        void TraceWriteExceptionInfo(string context, Exception exception);
    }
}
