using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.DtoImplementation
{
    /// <summary>
    /// The Kind for scripts to differ between <see cref="sample_full_type"/>, <see cref="method_full_type"/> and <see cref="cycle_full_type"/> scripts
    /// </summary> 
    public enum ScriptKind
    {
        /// <summary>
        /// The sample_full_type defines a normal sampling process.
        /// </summary>
        Sample,

        /// <summary>
        /// The method_full_type defines a simple process within a sample format.
        /// It gets included by the sampleing process.
        /// </summary>
        Method,

        /// <summary>
        /// The cycle_full_type will be used to realize a robot main program.
        /// </summary>
        Cycle
    }
}
