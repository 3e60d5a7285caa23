using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Read-only job view in which every member is get-only. Previous and Next return further
    /// IInspectJob instances, so a plugin can walk neighbouring jobs; JobsTasks covers this job,
    /// CompleteSchedule all tasks.
    /// </summary>
    [Guid("F1D539E5-9612-48C3-852E-F655FA909520")]
    public interface IInspectJob
    {
        /// <summary>Task being executed right now.</summary>
        ITaskInfo CurrentTask { get; }

        /// <summary>All tasks of the current job.</summary>
        IEnumerable<ITaskInfo> JobsTasks { get; }

        /// <summary>For internal use.</summary>
        Guid PlanerID { get; }

        /// <summary>The job's sequence number.</summary>
        /// <remarks>If more methods are used per job, the job will be executed more than once.</remarks>
        int JobNo { get; }

        /// <summary>Jobs that have been cycled before.</summary>
        IEnumerable<IInspectJob> Previous { get; }

        /// <summary>Jobs that shall be executed later on.</summary>
        IEnumerable<IInspectJob> Next { get; }

        /// <summary>
        /// Gets the method used in this job.
        /// </summary>
        IMethodInfo MethodInfo { get; }

        /// <summary>
        /// Gets all tasks to be executed in order of execution.
        /// </summary>
        IEnumerable<ITaskInfo> CompleteSchedule { get; }
    }
}
