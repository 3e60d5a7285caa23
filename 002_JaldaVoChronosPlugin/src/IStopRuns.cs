using System;
using System.Threading.Tasks;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Await the returned Task to see when the stop completes and whether it faults.
    /// </summary>
    public interface IStopRuns
    {
        /// <summary>Delegate that shuts down current schedule with given arguments.</summary>
        Func<StopRunArgs, Task> StopRun { set; }
    }
}
