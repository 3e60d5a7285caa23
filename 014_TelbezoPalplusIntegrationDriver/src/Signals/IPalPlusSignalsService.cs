using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Modules;
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Signals
{
    /// <summary>
    /// Contract for digital signals. It lists, sets and waits on signals, and finds the LC and GC
    /// modules and their inject and ready signals. It takes ISignal throughout, replacing the
    /// obsolete signal members of IPalPlusSchedulerService. The listing methods default
    /// softwareSignalsOnly to true, so hardware signals appear only when false is passed. Per the
    /// docs, SetSignal accepts only software signals while WaitForSignal excludes them, so a signal
    /// set here cannot be waited on here. The two chromatograph getters default differently: inject
    /// signals to Automatic, ready signals to All.
    /// </summary>
    public interface IPalPlusSignalsService
    {
        #region Signals

        /// <summary>
        /// Push notification of signal changes, as an alternative to blocking in WaitForSignal.
        /// </summary>
        event EventHandler<SignalEventArgs> SignalChanged;

        /// <summary>
        /// Get all output signals
        /// </summary>
        /// <returns></returns>
        IEnumerable<OutputSignal> GetOutputSignals(bool softwareSignalsOnly = true);

        /// <summary>
        /// Get all input signals
        /// </summary>
        /// <returns></returns>
        IEnumerable<InputSignal> GetInputSignals(bool softwareSignalsOnly = true);

        /// <summary>
        /// Sets any software input/software signal to given state
        /// </summary>
        /// <param name="inputSignal">The types must be SoftwareSignal/Software InputSignal</param>
        /// <param name="state">true==high/false==low</param>
        void SetSignal(ISignal inputSignal, bool state);

        /// <summary>
        /// Wait for a signal (no software signals possible). Internally uses a Task which monitors the signal
        /// if the state of the signal changes and an action is added then the signal state Task seamlessly
        /// waits for the signal state (including the time)
        /// </summary>
        /// <param name="signal">the signal object</param>
        /// <param name="timeout">optional timeout. Default means infinite timeout</param>
        [Obsolete("Use the overload WaitForSignalResult WaitForSignal(ISignal signal, TimeSpan timeout)")]
        bool WaitForSignal(ISignal signal, TimeSpan? timeout = null);

        /// <summary>
        /// Wait for a signal (no software signals possible). Internally uses a Task which monitors the signal
        /// if the state of the signal changes and an action is added then the signal state Task seamlessly
        /// waits for the signal state (including the time)
        /// </summary>
        /// <param name="signal">the signal object</param>
        /// <param name="timeout">optional timeout. Default means infinite timeout</param>
        WaitForSignalResult WaitForSignal(ISignal signal, TimeSpan timeout);

        /// <summary>
        /// Cancel the already started wait for signal task.
        /// </summary>
        /// <param name="inputSignal">Signal which is already in progress</param>
        /// <returns>If the wait condition was found and removed then it returns true</returns>
        bool CancelWaitingSignal(ISignal inputSignal);

        /// <summary>
        /// Cancel all wait for signal timer
        /// </summary>
        void CancelAllWaitingSignals();

        #endregion

        #region LC and GC signals

        /// <summary>
        /// Sometimes it makes sense not to use the LC System Injection signals but the global digital inputs
        /// this method provides the syringe channel, the digital input and the corresponding 
        /// configuration (needed to get more details of the channel)
        /// </summary>
        /// <returns></returns>
        IEnumerable<Modules.LC> GetLiquidChromatographs();

        /// <summary>
        /// Sometimes it makes sense not to use the GC System Injection signals but the global digital inputs
        /// </summary>
        /// <returns></returns>
        IEnumerable<Modules.GasChromatograph> GetGasChromatographs();

        /// <summary>
        /// Get all Chromatography injection signals
        /// </summary>
        /// <param name="chromatographType">Specify if LC, GC or Automatic should be returned</param>
        /// <param name="refresh">If false then the property "InjectionSignals" is reachable through the LC object</param>
        /// <returns>If false it returns the property "InjectionSignals" through the LC object, else it will query all signals</returns>
        IEnumerable<OutputSignal> GetChromatographInjectSignals(ChromatographType chromatographType = ChromatographType.Automatic,
            bool refresh = false);

        /// <summary>
        /// Get all Chromatography ready signals
        /// </summary>
        /// <param name="type">LC or GC</param>
        /// <param name="refreshModule">If false then the property "ReadySignals" is reachable through the LC object</param>
        /// <returns>If false it returns the property "ReadySignals" through the LC object, else it will query all signals</returns>
        IEnumerable<InputSignal> GetChromatographReadySignals(ChromatographType type = ChromatographType.All,
            bool refreshModule = false);

        #endregion
    }
}
