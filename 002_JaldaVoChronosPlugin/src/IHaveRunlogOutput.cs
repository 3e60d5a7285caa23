using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A plug-in that writes lines to the run log; the host subscribes to the event.
    /// </summary>
    public interface IHaveRunlogOutput
    {
        event Action<string> WriteToRunlog;
    }
}
