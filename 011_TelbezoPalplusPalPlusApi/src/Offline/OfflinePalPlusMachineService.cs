namespace Telbezo.Palplus.PalPlusApi.Offline
{
    using Telbezo.Palplus.PalPlusApi.Simulation;

    /// <summary>
    /// The machine services of the offline editor: a simulated machine on the configuration that
    /// is read, changed and written back through <see cref="IMachineOfflineService"/>.
    /// </summary>
    internal class OfflinePalPlusMachineService : SimulatedMachineServices
    {
    }
}
