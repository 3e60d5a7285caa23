using System;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver.Signals
{
    public static class PalPlusSignalsServiceLocatorExtension
    {
        /// <summary>
        /// Convenience accessor so callers can write locator.GetSignalsService() instead of naming
        /// the generic type.
        /// </summary>
        public static IPalPlusSignalsService GetSignalsService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusSignalsService>();
        }
    }

    /// <summary>
    /// Simple Event Args for signal events
    /// </summary>
    public class SignalEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves Origin null, so reading Name on an instance built this way throws
        /// NullReferenceException.
        /// </summary>
        public SignalEventArgs()
        {
            
        }

        /// <summary>
        /// Constructor for Signal events
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="injectSignal"></param>
        /// <param name="signaledState"></param>
        /// <param name="timestamp"></param>
        /// <exception cref="ArgumentNullException"><paramref name="origin"/> is a <see langword="null" /> reference (Nothing in Visual Basic).</exception>
        public SignalEventArgs(Uri origin, bool injectSignal, bool signaledState, DateTime timestamp)
        {
            // Checked up front because Origin and Name both depend on it; a null here would
            // otherwise fail later and less clearly.
            if (origin == null)
            {
                throw new ArgumentNullException("origin");
            }

            // The address is stored as a module reference, so Name comes from that reference
            // rather than from the Uri text.
            Origin = ModuleReference.FromAddress(origin);

            InjectSignal = injectSignal;
            SignaledState = signaledState;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Gets the origin of the Event
        /// </summary>
        public IModuleReference Origin { get; private set; }

        /// <summary>
        /// Gets the origin name (ie. DriverObject.BrowserName)
        /// </summary>
        public string Name
        {
            get { return Origin.Name; }
        }

        /// <summary>
        /// Gets the time stamp when this event was produced
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Whether or not the Signal should be injected
        /// </summary>
        public bool InjectSignal { get; private set; }

        /// <summary>
        /// The state of the signal
        /// </summary>
        public bool SignaledState { get; private set; }

    }
}
