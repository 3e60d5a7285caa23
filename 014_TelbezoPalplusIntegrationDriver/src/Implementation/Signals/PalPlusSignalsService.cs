/*
 * Exposes the driver's input and output signals. Signal modules come from the configuration
 * service and can be filtered to software signals by reading each machine object's Source.
 * Software or simulated input signals are set through the machine data service, while waiting and
 * cancelling are handed to a SignalProcessor. Changes reported by a SignalDispatcher are copied
 * into the matching InputSignal module's "SignalOn" parameter and then raised again as
 * SignalChanged. Chromatograph inject and ready signals are collected from GC and LC modules, and
 * the chromatograph kind is taken from the lock role when Automatic is requested.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Signals
{
	internal class PalPlusSignalsService : ServiceBase, IPalPlusSignalsService, IDisposable
	{
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();

		private readonly SignalProcessor _softwareSignalProcessor;
		private readonly SignalDispatcher _signalDispatcher;
		private readonly IPalPlusConfigurationService _configurationService;
		private readonly IMachineDataService _machineDataService;
        public event EventHandler<SignalEventArgs> SignalChanged;

		public PalPlusSignalsService(IPalPlusDriverInternal driver)
			: base(driver)
		{
			_machineDataService = this.GetPalPlusService<IMachineDataService>();
			_softwareSignalProcessor = new SignalProcessor(this);
			_signalDispatcher = new SignalDispatcher(this);
			// This handler keeps each InputSignal module's "SignalOn" parameter in step with
			// dispatcher reports; Dispose removes it again before detaching the dispatcher.
			_signalDispatcher.SignalChanged += new EventHandler<SignalEventArgs>(SignalChangedEventHandler);
			_configurationService = driver.Services.GetConfigurationService();
		}

		public void Dispose()
		{
			_signalDispatcher.SignalChanged -= SignalChangedEventHandler;
			_signalDispatcher.Detach();
			_softwareSignalProcessor.Close();
		}

		private void SignalChangedEventHandler(object sender, SignalEventArgs e)
		{
            // The origin is resolved through the configuration service; an origin that is not an
            // InputSignal, or not found, skips the parameter update, but subscribers are still
            // notified.
            var module = (_configurationService.GetModule(e.Origin) as InputSignal);
            if (module != null)
            {
                module.Parameters.SetValue("SignalOn", e.SignaledState);
            }
		    SignalChanged?.Invoke(this, e);
		}

		protected internal override void CheckConnected()
		{
			// When the driver is offline the connection check is skipped, so the callers below can
			// proceed without a live connection.
			if (Driver.IsOffline == true)
				return;
			base.CheckConnected();
		}

		public IEnumerable<OutputSignal> GetOutputSignals(bool softwareSignalsOnly = true)
		{
			// The iterator is lazy: modules are queried and Source lookups run only when the
			// caller enumerates, and again on each new enumeration.
			foreach (var outputSignal in _configurationService.QueryModules<OutputSignal>())
			{
				// With softwareSignalsOnly false every output signal is yielded; otherwise only
				// those whose Source description is the software output event type.
				if (softwareSignalsOnly != true || CheckSoftwareSignalType(outputSignal.DataObject.GetReference(), SoftwareOutputEvent.TypeName) == true)
					yield return outputSignal;
			}
		}

		public IEnumerable<InputSignal> GetInputSignals(bool softwareSignalsOnly = true)
		{
			foreach (var inputSignal in _configurationService.QueryModules<InputSignal>())
			{
				if (softwareSignalsOnly != true || CheckSoftwareSignalType(inputSignal.DataObject.GetReference(), SoftwareInputEvent.TypeName) == true)
					yield return inputSignal;
			}
		}

		/// <summary>
		/// Returns true only when the Source reference exists and its DescriptionName equals
		/// typeName. A PalException while reading the object also returns true, so a signal whose
		/// source cannot be read passes both the list filters and the SetSignal check.
		/// </summary>
		private bool CheckSoftwareSignalType(MachineObjectReference signalReference, string typeName)
		{
			try
			{
				MachineObjectReference sourceRef = _machineDataService.GetMachineObject(signalReference, ParameterFragment.All).GetValue<MachineObjectReference>("Source");
				if (sourceRef == null || sourceRef.DescriptionName != typeName)
					return false;
				return true;
			}
			catch (PalException ex)
			{
				logger.Debug("Error while determine Source of input signal. Exception: {0}", ex.Message);
				return true;
			}
		}

		public void SetSignal(ISignal inputSignal, bool state)
		{
			// A null signal raises ArgumentException, not ArgumentNullException as in the wait
			// methods.
			if (inputSignal == null)
				throw new ArgumentException("inputSignal");

			CheckConnected();

			MachineObjectReference signalRef = MachineObjectReference.FromAddress(inputSignal.Address);

			// A signal is accepted if either type matches; each check reads the machine object
			// separately, so a rejected signal costs two lookups.
			if (CheckSoftwareSignalType(signalRef, SoftwareInputEvent.TypeName) == false &&
				CheckSoftwareSignalType(signalRef, SimulatedInputEvent.TypeName) == false)
				throw new ArgumentException("Signal must be a SoftwareInputSignal or SimulatedInputEvent");

            logger.Info($"SetSignal Type :{_machineDataService.GetType()} {inputSignal}={state}");
			// The machine is updated before the local parameter, so if this call throws, the
			// module's "SignalOn" value keeps its previous state.
			_machineDataService.SetSignal(signalRef, state);
			inputSignal.Parameters.SetValue("SignalOn", state);
		}

		[Obsolete("Use the overload WaitForSignalResult WaitForSignal(ISignal signal, TimeSpan timeout)")]
		public bool WaitForSignal(ISignal signal, TimeSpan? timeout = null)
		{
			// A missing timeout becomes TimeSpan.Zero, and any result other than Success, such as
			// a timeout or cancellation, collapses to false.
			if (timeout == null)
				timeout = TimeSpan.Zero;

			return WaitForSignal(signal, (TimeSpan)timeout) == WaitForSignalResult.Success;
		}

		public WaitForSignalResult WaitForSignal(ISignal signal, TimeSpan timeout)
		{
			if (signal == null)
				throw new ArgumentNullException("signal");

			CheckConnected();
			// The signal is validated before its address is turned into a machine reference for
			// the processor.
			SignalProcessor.CheckSignalType(signal);

			var signalRef = MachineObjectReference.FromAddress(signal.Address);
			
			return _softwareSignalProcessor.WaitForSignal(signalRef, timeout);
		}

		public bool CancelWaitingSignal(ISignal signal)
		{
			if (signal == null)
				throw new ArgumentNullException("signal");

			CheckConnected();
			SignalProcessor.CheckSignalType(signal);

			var signalRef = MachineObjectReference.FromAddress(signal.Address);
			// The returned value comes straight from the processor for the one reference built
			// from the signal's address.
			return _softwareSignalProcessor.CancelWaitingSignal(signalRef);
		}

		public void CancelAllWaitingSignals()
		{
			// Unlike the single-signal variant, this performs no null or connection check and
			// works on every pending wait.
			_softwareSignalProcessor.CancelAllWaitingSignals();
		}

		public IEnumerable<LC> GetLiquidChromatographs()
		{
			return _configurationService.QueryModules<LC>();
		}

		public IEnumerable<GasChromatograph> GetGasChromatographs()
		{
			return _configurationService.QueryModules<GasChromatograph>();
		}

        public IEnumerable<OutputSignal> GetChromatographInjectSignals(ChromatographType chromatographType = ChromatographType.Automatic, bool refresh = false)
        {
            // Automatic is resolved from the role when enumeration starts, because the method is
            // an iterator; any other value is used as given.
            if (chromatographType == ChromatographType.Automatic)
                chromatographType = GetChromatographTypeFromRole();

            // GC and LC are tested as separate flags, so a value carrying both runs both loops, GC
            // modules first.
            if (chromatographType.HasFlag(ChromatographType.GC))
            {
                foreach (var gc in GetGasChromatographs())
                {
                    if (gc.Injected == null)
                        continue;
                    var module = ToOutputSignal(gc.Injected, refresh);
                    if (module == null)
                        continue;
                    yield return module;
                }
            }
            if (chromatographType.HasFlag(ChromatographType.LC))
            {
                foreach (var lc in GetLiquidChromatographs())
                {
                    // Each LC has four inject slots, resolved independently; an LC with only
                    // Injected1 and Injected3 set yields two signals, in that order.
                    var module = ToOutputSignal(lc.Injected1, refresh);
                    if (module != null)
                        yield return module;
                    module = ToOutputSignal(lc.Injected2, refresh);
                    if (module != null)
                        yield return module;
                    module = ToOutputSignal(lc.Injected3, refresh);
                    if (module != null)
                        yield return module;
                    module = ToOutputSignal(lc.Injected4, refresh);
                    if (module != null)
                        yield return module;

                }
            }
        }

        /// <summary>
        /// Returns null when the reference is null or does not resolve to an OutputSignal; with
        /// refresh set, the module is reloaded before being returned.
        /// </summary>
        private OutputSignal ToOutputSignal(IModuleReference signal, bool refresh)
        {
            if (signal != null)
            {
                var module = _configurationService.GetModule(signal) as OutputSignal;
                if (module != null)
                {
                    if (refresh)
                    {
                        _configurationService.RefreshModule(module);
                    }
                    return module;
                }
            }
            return null;
        }

        public IEnumerable<InputSignal> GetChromatographReadySignals(ChromatographType chromatographType = ChromatographType.Automatic, bool refresh = false)
        {
            if (chromatographType == ChromatographType.Automatic)
                chromatographType = GetChromatographTypeFromRole();

            if (chromatographType.HasFlag(ChromatographType.GC))
            {
                foreach (var gc in GetGasChromatographs())
                {
                    if (gc.Ready == null)
                        continue;
                    // Ready signals follow the same pattern as inject signals, but are resolved as
                    // InputSignal modules and each chromatograph has one.
                    var module = _configurationService.GetModule(gc.Ready) as InputSignal;
                    if (module == null)
                        continue;
                    if (refresh)
                    {
                        _configurationService.RefreshModule(module);
                    }
                    yield return module;
                }
            }
            if (chromatographType.HasFlag(ChromatographType.LC))
            {
                foreach (var lc in GetLiquidChromatographs())
                {
                    if (lc.Ready == null)
                        continue;
                    var module = _configurationService.GetModule(lc.Ready) as InputSignal;
                    if (module == null)
                        continue;
                    if (refresh)
                    {
                        _configurationService.RefreshModule(module);
                    }
                    yield return module;
                }
            }
        }

        private ChromatographType GetChromatographTypeFromRole()
        {
            string role = string.Empty;
            // A script API takes precedence and decides by role prefix: "GC1" gives GC, "LC-2"
            // gives LC, an empty role or "Prep" gives None. Without a script API, a direct API
            // gives All, and with neither the result is None.
            if (Driver.ScriptApi != null)
            {
                role = Driver.ScriptApi.Locking.RoleName;
                if (string.IsNullOrEmpty(role))
                    return ChromatographType.None;
                if (role.StartsWith("GC"))
                    return ChromatographType.GC;
                if (role.StartsWith("LC"))
                    return ChromatographType.LC;
                return ChromatographType.None;
            }
            if (Driver.DirectApi == null)
                return ChromatographType.None;
            return ChromatographType.All;
            
        }

		/// <summary>
		/// The same processor instance serves WaitForSignal and the cancel methods, so waits
		/// started through it share state with this service.
		/// </summary>
		public ISignalProcessor GetSignalProcessor()
		{
			return _softwareSignalProcessor;
		}
	}
}
