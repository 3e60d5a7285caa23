using Telbezo.Palplus.Integration.Driver;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Bundles the PAL3 options chosen in the UI with the live PalPlus configuration service for
    /// tray geometry.
    /// </summary>
    [Guid("AFF1F948-EBB3-484D-9EDC-0DD2CA2FDBAA")]
    public interface IPal3Access
    {
        /// <summary>Options set in CHRONOS UI.</summary>
        IPal3Options Options { get; }

        /// <summary>Real-time access to PalPlus3 configuration, e.g. for getting the real tray geometry.</summary>
        IPalPlusConfigurationService ConfigService { get; }
    }
}
