/*
 * Adds a read-only TimeSpan retry interval to the acquisition service base.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("D64E4C4F-729A-489B-876D-09D176851B80")]
    public interface IPerseveringAcquisitionService : IAcquisitionServiceBase
    {
        TimeSpan RetryInterval { get; }
    }
}
