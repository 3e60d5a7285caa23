/*
 * A task that is handed a JITCheckerDelegate through a write-only property.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("93EEA6AD-FDC6-4976-8D28-220A98CF3097")]
    public interface INeedToCheckForJITLinks : ITask
    {
        JITCheckerDelegate JITChecker { set; }
    }
}
