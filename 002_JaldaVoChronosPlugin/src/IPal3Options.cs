/*
 * Read-write reset flags for before and after a sequence, reached through IPal3Access.Options.
 */
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("4D78A78F-776F-4D0D-ACC0-4A1829429A76")]
    public interface IPal3Options
    {
        bool ResetBeforeSequence { get; set; }
        bool AlwaysResetAfterSequence { get; set; }
    }
}
