/*
 * Watches session-based client proxies. While a channel opens it applies a 10-second operation
 * timeout, and once the channel has opened it restores the timeout the proxy had before. When both
 * the channel reporting a fault and the service's current proxy are faulted, it asks the service
 * to reopen its proxy. Start, Stop and Dispose do nothing. BeginObserve and EndObserve must be
 * paired to attach and detach the handlers.
 */
using System;
using System.ServiceModel;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal class SessionChannelObserver : IChannelObserver, IDisposable
    {

        #region - fields -

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly RemotePalPlusMachineService machineService;

        /// <summary>
        /// The timeout saved by the last BeginObserve. With several proxies observed, every Opened
        /// restores this last value.
        /// </summary>
        private TimeSpan openTimeout;
     
        #endregion

        #region - ctors -

        public SessionChannelObserver(RemotePalPlusMachineService machineService) {
            if(machineService == null) {
                throw new ArgumentNullException("machineService");
            }

            this.machineService = machineService;
        }

        #endregion

        #region - methods -

        public void Start() {        
        }

        public void Stop() {
        }

        public void BeginObserve(PalPlusMachineWebserviceSoapClient clientProxy) {
            clientProxy.InnerChannel.Faulted += this.HandleChannelFaulted;
            clientProxy.InnerChannel.Opened += InnerChannel_Opened;
            clientProxy.InnerChannel.Opening += InnerChannelOnOpening;
            // The old timeout must be saved before the 10-second value is set; otherwise 10
            // seconds would be saved and restored.
            this.openTimeout = clientProxy.InnerChannel.OperationTimeout;
            clientProxy.InnerChannel.OperationTimeout = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Reapplies the short timeout whenever the channel starts opening again.
        /// </summary>
        private void InnerChannelOnOpening(object sender, EventArgs eventArgs) {
            ((IClientChannel) sender).OperationTimeout = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Restores the saved timeout once the channel is open.
        /// </summary>
        private void InnerChannel_Opened(object sender, EventArgs e) {
            ((IClientChannel) sender).OperationTimeout = this.openTimeout;
        }

        /// <summary>
        /// This only detaches the handlers and leaves the current timeout in place.
        /// </summary>
        public void EndObserve(PalPlusMachineWebserviceSoapClient clientProxy) {
            clientProxy.InnerChannel.Faulted -= this.HandleChannelFaulted;
            clientProxy.InnerChannel.Opened -= InnerChannel_Opened;
            clientProxy.InnerChannel.Opening -= InnerChannelOnOpening;
        }


        private void HandleChannelFaulted(object sender, EventArgs e) {
            // Both checks must hold, so a fault from an old proxy whose replacement is healthy
            // does not trigger another reopen.
            if (((IClientChannel)sender).State == CommunicationState.Faulted
                && this.machineService.ClientProxy.InnerChannel.State == CommunicationState.Faulted) {
                logger.Info("channel faulted - re-create your client and then try again");
                this.machineService.ReopenProxy();
            } 
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
