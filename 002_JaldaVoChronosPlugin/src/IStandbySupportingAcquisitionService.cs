using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>Acquisition service supporting device standby with a plugin.</summary>
    [Guid("8C446F72-FD60-43FB-A000-1D75C4249A19")]
    public interface IStandbySupportingAcquisitionService : IAcquisitionServiceBase
    {
        /// <summary>
        /// Synchronous and returns nothing, so a failure can only surface as an exception.
        /// </summary>
        void GoToStandby();
    }
}
