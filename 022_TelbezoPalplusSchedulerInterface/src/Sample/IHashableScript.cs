/*
 * Holds a hash with a script source and method parameters; Update takes the same pair that
 * IScriptCache.AddOrUpdate receives.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    public interface IHashableScript
    {
        string Hash { get; }

        IScriptSource Source { get; }

        IEnumerable<IScriptParameter> MethodParameters { get; }

        void Update(IScriptSource scriptSource, IEnumerable<IScriptParameter> methodParameters);
    }
}
