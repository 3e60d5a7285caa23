/*
 * Lets callers block until a given machine signal fires or a timeout expires. The first
 * WaitForSignal subscribes for state and signal data-logging packets. Each incoming packet, or a
 * TestPulseSignal call, pulses the SignalInfo monitor for the packet's object id, which wakes
 * every thread waiting on that id. Cancelling marks an entry as canceled, wakes its waiters and
 * removes it from the dictionary, so a later wait on that id gets a fresh entry. Each driver
 * disconnect removes the subscription and cancels all waits.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Signals
{
    internal class SignalProcessor : ISignalProcessor
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One SignalInfo per object id, which waiters use as their monitor. The dictionary also
        /// serves as the lock for subscription setup and for lock ordering, always taken before a
        /// SignalInfo.
        /// </summary>
        private readonly Dictionary<Guid, SignalInfo> _signals = new Dictionary<Guid, SignalInfo>();

        private readonly IPalPlusDriverInternal _driver;

        private readonly IMachineStatusService _machineStatusService;


        /// <summary>
        /// int.MinValue means not subscribed. A failed subscription stores its negative id, so
        /// WaitForSignal does not retry until Close resets the value.
        /// </summary>
        private int _subscriptionId = int.MinValue;

        public SignalProcessor(PalPlusSignalsService signalsService)
        {
            if (signalsService == null)
            {
                throw new ArgumentNullException("signalsService");
            }
            _driver = signalsService.Driver;
            _machineStatusService = signalsService.GetPalPlusService<IMachineStatusService>();
            _driver.DisconnectDriver += Driver_DisconnectDriver;
        }

        /// <summary>
        /// Unlike the dispatcher, this runs on every disconnect event, pre-connect runs included.
        /// </summary>
        private void Driver_DisconnectDriver(object sender, DriverConnectionEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Throws ArgumentException unless the module type name equals the output or input signal
        /// type name.
        /// </summary>
        internal static void CheckSignalType(IModuleReference signal)
        {
            if ((!OutputSignal.TypeName.Equals(signal.ModuleTypeName)) && (!InputSignal.TypeName.Equals(signal.ModuleTypeName)))
            {
                throw new ArgumentException("The signal must either be an Output or Input Signal!");
            }
        }

        /// <summary>
        /// Builds a packet with the payload true and sends it through the normal update path, which
        /// wakes the waiters on signalID.
        /// </summary>
        public void TestPulseSignal(Guid signalID)
        {
            HandleSignalUpdate(new Base.DataLoggingPacket(signalID, DateTime.Now, "SignalTest", Base.SubscriptionTopics.States | Base.SubscriptionTopics.Signals, true));
        }

        public event EventHandler SignalWaitingChanged;

        /// <summary>
        /// The subscription is created at most once under the _signals lock. A pulse that arrives
        /// before this thread reaches Monitor.Wait is not seen, so only packets that arrive during
        /// the wait count. An entry canceled before the wait returns CanceledByJobControl at once;
        /// a wake returns CanceledByJobControl or SignalReceived depending on Canceled; otherwise
        /// TimeoutReached. Example: a five-second wait with a packet after two seconds returns
        /// SignalReceived after two seconds.
        /// </summary>
        public WaitForSignalResult WaitForSignal(MachineObjectReference signalReference, TimeSpan timeout)
        {
            if (signalReference == null)
            {
                throw new ArgumentNullException("signalReference");
            }
            lock (_signals)
            {
                if (_subscriptionId == int.MinValue)
                {
                    SubscribeForSignals();
                }
            }
            var signalInfo = GetSignalInfoFor(signalReference.ObjectId);
            // Only the first reference supplied for an id is stored.
            if (signalInfo.SignalReference == null)
            {
                signalInfo.SignalReference = signalReference;
            }

            lock (signalInfo)
            {
                // Raised while holding the entry's lock, just before the wait releases it.
                SignalWaitingChanged?.Invoke(this, new EventArgs());
                if (signalInfo.Canceled || Monitor.Wait(signalInfo, timeout))
                {
                    return signalInfo.Canceled ? WaitForSignalResult.CanceledByJobControl : WaitForSignalResult.SignalReceived;
                }
                return WaitForSignalResult.TimeoutReached;
            }
        }

        /// <summary>
        /// Cancel waiting on a specific signal.
        /// </summary>
        /// <param name="signalReference">Reference to the machine object that is waiting for the signal.</param>
        public bool CancelWaitingSignal(MachineObjectReference signalReference)
        {
            // GetSignalInfoFor creates a missing entry, so cancelling an unknown id creates an
            // entry and removes it again, and the call returns true.
            var signalInfo = GetSignalInfoFor(signalReference.ObjectId);
            if (signalInfo == null)
            {
                return false;
            }
            // Takes _signals before signalInfo, the same order as PulseAllSignalsAndClear, so the
            // two paths cannot lock each other out.
            lock (_signals)
            {
                lock (signalInfo)
                {
                    signalInfo.Canceled = true;
                    Monitor.PulseAll(signalInfo);
                }
                _signals.Remove(signalReference.ObjectId);
            }
            return true;
        }

        /// <summary>
        /// Cancels waiting on all signals.
        /// </summary>
        public void CancelAllWaitingSignals()
        {
            PulseAllSignalsAndClear();
        }

        /// <summary>
        /// Cancels and wakes every waiter, then empties the dictionary so later waits start with
        /// fresh, uncanceled entries.
        /// </summary>
        private void PulseAllSignalsAndClear()
        {
            lock (_signals)
            {
                foreach (var x in _signals.Values)
                {
                    lock (x)
                    {
                        x.Canceled = true;
                        Monitor.PulseAll(x);
                    }
                }
                _signals.Clear();
            }//lock
        }

        private void SubscribeForSignals()
        {
            var data = new StatusSubscriptionData(DataLoggerEndpoint.CreateLocal(HandleSignalUpdate), Base.SubscriptionTopics.States | (Base.SubscriptionTopics.Signals));
            if ((_subscriptionId = _machineStatusService.AddDataLoggingSubscription(_driver.ClientId, data)) < 0)
            {
                logger.Error("Unable to enable subscription.");
            }
        }

        /// <summary>
        /// Any packet wakes the waiters on its object id, whatever its payload. A packet for an id
        /// no one waits on still adds an entry.
        /// </summary>
        private void HandleSignalUpdate(object packetObject)
        {
            if (packetObject == null)
            {
                return;
            }
            var packet = (Base.DataLoggingPacket)packetObject;
            var info = GetSignalInfoFor(packet.ObjectId);
            lock (info)
            {
                Monitor.PulseAll(info);
            }
        }

        private SignalInfo GetSignalInfoFor(Guid id)
        {
            lock (_signals)
            {
                SignalInfo info = null;
                if (!_signals.TryGetValue(id, out info))
                {
                    info = new SignalInfo(id);
                    _signals[id] = info;
                }
                return info;
            }
        }

        /// <summary>
        /// A failure to remove the subscription is logged only. Resetting the id makes the next
        /// WaitForSignal subscribe again.
        /// </summary>
        internal void Close()
        {
            if (_subscriptionId > -1)
            {
                try
                {
                    _machineStatusService.RemoveDataLoggingSubscription(_subscriptionId);
                }
                catch (Exception e)
                {
                    logger.ErrorException("Unable to remove subscription.", e);
                }
            }
            _subscriptionId = int.MinValue;
            PulseAllSignalsAndClear();
        }

        /// <summary>
        /// Per-signal wait state whose equality and hash code depend only on the id.
        /// </summary>
        internal class SignalInfo
        {
            private readonly Guid _id;
            internal SignalInfo(Guid id)
            {
                _id = id;
            }
            internal Guid ID
            {
                get
                {
                    return _id;
                }
            }
            internal MachineObjectReference SignalReference { get; set; }
            /// <summary>
            /// Read and written while holding this instance's lock.
            /// </summary>
            internal bool Canceled;

            public override int GetHashCode()
            {
                return _id.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                var ren = obj as SignalInfo;
                if (ren == null)
                {
                    return false;
                }
                return _id.Equals(ren._id);
            }
        }

    }
}
