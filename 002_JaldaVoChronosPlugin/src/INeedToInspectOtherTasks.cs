/*
 * A task given an IInspectJob to view its job's tasks and neighboring jobs.
 */
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("C50A0177-21DF-407D-AEA4-B806B8F0BF3E")]
    public interface INeedToInspectOtherTasks : ITask
    {
        IInspectJob JobInspector { set; }
    }
}
