using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The accessor arrives through a setter only, so the device must store it itself.
    /// </summary>
    [Guid("4B615093-B9BD-4FE1-807E-7FAC56132B8F")]
    public interface INeedCellAccess : IWorkWithSampleLists
    {
        /// <summary>
        /// Sets the accessor for the sample list.
        /// </summary>
        ISampleListAccessor SampleList { set; }
    }
}
