/*
 * Lets an implementer expose the paths of its diagnostic logs.
 */
using System.Collections.Generic;

namespace JaldaVo.Chronos.Plugin
{
    public interface IProvideDiagnosticLogs
    {
        IEnumerable<string> LogPaths { get; }
    }
}
