/*
 * Injects a string predicate into implementers through a write-only property.
 */
using System;

namespace JaldaVo.Chronos.Plugin
{
    public interface IJitLinkAware
    {
        Func<string, bool> JitChecker { set; }
    }
}
