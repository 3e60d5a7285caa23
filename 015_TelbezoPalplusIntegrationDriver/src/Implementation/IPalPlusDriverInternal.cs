using Telbezo.Palplus.Integration.Driver.Events;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    ///     Contains access methods to the implementation of the driver.
    /// 
    ///     Do not use from external code, this interface is of internal use only.
    ///     Note that this interface may not be visible due to internal visibility
    ///     level.
    /// </summary>
    internal interface IPalPlusDriverInternal
    {
        /// <summary>
        ///     The object that processes all incoming signals.
        /// </summary>
        ISignalProcessor SignalProcessor { get; }
    }
}
