/*
 * Contract for waiting on a machine object signal with a timeout, cancelling one or all waits, and
 * test-pulsing a signal by Guid.
 */
using System;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{

    /// <summary>
    /// Interface for signal waiting functionalities
    /// </summary>
    internal interface ISignalProcessor
    {
        event EventHandler SignalWaitingChanged;
        WaitForSignalResult WaitForSignal(MachineObjectReference signalReference, TimeSpan timeout);
        bool CancelWaitingSignal(MachineObjectReference signal);
        void CancelAllWaitingSignals();
        void TestPulseSignal(Guid signalID);
    }

    /// <summary>
    /// Wait for signal return reults
    /// </summary>
    public enum WaitForSignalResult
    {
        None,
        Timeout,
        Cancelled,
        Signaled,
        /// <summary>
        /// An alias shares its target's value, so TimeoutReached == Timeout is true and ToString
        /// may print either name. Success, Completed and SignalReceived all equal Signaled.
        /// </summary>
        TimeoutReached = Timeout,
        CanceledByJobControl = Cancelled,
        SignalReceived = Signaled,
        Success = Signaled,
        Completed = Signaled
    }
}
