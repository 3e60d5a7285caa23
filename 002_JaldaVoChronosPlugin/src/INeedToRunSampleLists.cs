/*
 * Lets a sample-list plugin raise a RunSampleList event for whoever subscribes.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("9464FC41-CED6-4492-9587-C175755CCB45")]
    public interface INeedToRunSampleLists : IWorkWithSampleLists
    {
        event RunSampleListHandler RunSampleList;
    }
}
