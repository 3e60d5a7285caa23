using System;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Direct service that simulates activity execution instead of running it on an instrument.
    /// </summary>
    public interface IPalPlusOfflineDirectService: IPalPlusDirectService
    {
        /// <summary>
        /// Controls the maximum length of the delay which is used for activity execution simulation.
        /// Use null for an immediate simulation completion, default is 100ms.
        /// </summary>
        TimeSpan? ActivityExecutionSimulationDelayTime { get; set; }
    }
}
