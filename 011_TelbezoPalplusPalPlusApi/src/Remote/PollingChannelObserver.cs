/*
 * Keeps a polling connection alive by running a KeepAliveObserver thread, because polling proxies
 * get no per-proxy fault events. BeginObserve and EndObserve do nothing. Start creates and starts
 * an observer only when none exists, and Stop stops it and drops the reference. Dispose is the
 * same as Stop.
 */
using System;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Remote {
    internal class PollingChannelObserver : IChannelObserver, IDisposable {
        #region - fields -

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private KeepAliveObserver keepAliveThread;

        private readonly RemotePalPlusMachineService machineService;

        #endregion

        #region - ctors -

        public PollingChannelObserver(RemotePalPlusMachineService machineService)
        {
            if (machineService == null)
            {
                throw new ArgumentNullException("machineService");
            }

            this.machineService = machineService;
        }

        #endregion

        #region - methods -

        public void Start() {
            // create a new thread only if no one is running
            if(this.keepAliveThread == null) {
                // A new observer is made each time because its thread can be started only once.
                this.keepAliveThread = new KeepAliveObserver(this.machineService);

                this.keepAliveThread.Start();
            }
        }

        public void Stop() {
            if (this.keepAliveThread != null) {
                this.keepAliveThread.Stop();
                // Clearing the reference lets the next Start build a fresh observer and thread.
                this.keepAliveThread = null;
            }
        }

        /// <summary>
        /// Polling proxies need no per-proxy handlers; fault handling happens inside the keep-alive
        /// loop.
        /// </summary>
        public void BeginObserve(PalPlusMachineWebserviceSoapClient clientProxy) { }

        public void EndObserve(PalPlusMachineWebserviceSoapClient clientProxy) { }


        public void Dispose()
        {
            this.Stop();
        }

        #endregion
    }
}
