/*
 * Runs a background thread that sends keep-alive beats to the remote machine service through a
 * proxy of its own and turns failed beats into channel-state changes and reconnects. Each loop
 * turn waits for any running function call to finish (at most two minutes) and beats only when the
 * service's channel state is Opened or Faulted. A rejected beat marks the state Faulted and calls
 * Reconnect at once. Timeout, socket and communication exceptions are counted, and once they
 * exceed four the service is either flagged for auto-reconnect or asked to disconnect. The loop
 * ends when the service is disposed or Stop is called.
 */
using System;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal class KeepAliveObserver
    {
        #region - constants -

        /// <summary>
        /// Milliseconds slept between loop turns.
        /// </summary>
        private const int KeepAliveBeepTime = 5000;

        /// <summary>
        /// Escalation happens when the count passes this value, that is, on the fifth consecutive
        /// transport failure.
        /// </summary>
        private const int MaxKeepAliveRetries = 4;

        #endregion

        #region - fields -

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region - fields -

        private readonly Thread keepAliveThread;

        private readonly RemotePalPlusMachineService machineService;

        private readonly TimeSpan MaxFunctionCallWaitTimeOut = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Consecutive transport failures. Reset to 0 after a beat that completes without
        /// reconnecting.
        /// </summary>
        private int keepAliveRetries;

        private bool isStopped;

        #endregion

        #region - ctors -

        public KeepAliveObserver(RemotePalPlusMachineService machineService)
        {
            if(machineService == null) {
                throw new ArgumentNullException("machineService");
            }

            this.machineService = machineService;

            // A background thread does not keep the process alive on shutdown. A Thread can be
            // started only once, so Start may be called only once per observer.
            this.keepAliveThread = new Thread(this.RunKeepAlive) {
                Name = "KeepAlive PollingChannel Observer", IsBackground = true
            };
        }

        #endregion

        #region - methods -

        public void Start()
        {
            this.isStopped = false;

            this.keepAliveThread.Start();
        }

        public void Stop()
        {
            // Stop does not join the thread. The loop sees isStopped at its next condition check,
            // after the current sleep or wait. A second Stop throws.
            if(isStopped) {
                throw new PalOperationFailedException("KeepAliveThread already stopped!");
            }

            // stop the KeepAliveThread
            this.isStopped = true;
            this.keepAliveRetries = int.MaxValue;
        }

        private void RunKeepAlive()
        {
            try {
                this.RunKeepAliveInternal();
            } catch(Exception ex) {
                // Rethrowing leaves the exception unhandled on this thread, which by default ends
                // the process.
                logger.FatalException("Unhandled exception occurred.", ex);
                throw;
            }
        }

        /// <summary>
        /// Every read and write goes to the service's ChannelState, so other threads see the
        /// changes.
        /// </summary>
        private ChannelState State {
            set { this.machineService.ChannelState = value; }
            get { return this.machineService.ChannelState; }
        }

        private void RunKeepAliveInternal()
        {
            // A separate proxy keeps the beats off the service's own ClientProxy channel.
            PalPlusMachineWebserviceSoapClient keepAliveProxy = null;
            System.ServiceModel.EndpointAddress lastEndpointAddress = null;

            logger.Debug("Keep-alive observer started.");
            while(!this.machineService.IsDisposed && !this.isStopped) {
                var cp = this.machineService.ClientProxy;
                // Waiting first keeps beats from overlapping a running function call; cp was
                // captured before the wait.
                this.machineService.WaitForFunctionCallFinished(this.MaxFunctionCallWaitTimeOut);

                if(this.State == ChannelState.Opened || this.State == ChannelState.Faulted) {
                    if(cp != null) {
                        // A new beat proxy is created on the first turn, when the service's
                        // endpoint changed (for example after a reconnect to another address), or
                        // when the service's proxy is faulted.
                        if(keepAliveProxy == null || !Equals(lastEndpointAddress, cp.Endpoint.Address)
                            || cp.State == System.ServiceModel.CommunicationState.Faulted) {
                            // The assignment inside the argument records the address that the next
                            // turn compares against.
                            keepAliveProxy = ((IClientProxyFactory<PalPlusMachineWebserviceSoapClient>) this.machineService).CreateProxy(lastEndpointAddress = cp.Endpoint.Address);
                            keepAliveProxy.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0, 10);
                        }

                        // KeepAlive
                        try {
                            // A false result means the server rejected the beat for this client
                            // id. This does not touch keepAliveRetries.
                            if(!keepAliveProxy.KeepAlive(this.machineService.ClientId)) {
                                logger.Error(
                                    "Sent Keep Alive beat to Client:{0} Failed! State={1} RetryCount={2}", this.machineService.ClientId, this.machineService.ChannelState, this.keepAliveRetries + 1);
                                if(this.State != ChannelState.Faulted) {
                                    this.State = ChannelState.Faulted;
                                }
                            }

                            // continue skips both the retry reset and the sleep, so the next turn
                            // starts right after Reconnect.
                            if(this.State == ChannelState.Faulted) {
                                // Try To reconnect the Machine-Service-Proxy
                                machineService.Reconnect();
                                continue;
                            } else {
                                if(logger.IsTraceEnabled) {
                                    logger.Trace("Sent Keep Alive beat to Client:{0}.", this.machineService.ClientId);
                                }
                            }

                            this.keepAliveRetries = 0;
                        } catch(Exception ex) {
                            // Only timeout, socket and communication exceptions are counted.
                            // Anything else propagates to RunKeepAlive.
                            if(!(ex is TimeoutException || ex is System.Net.Sockets.SocketException
                                || ex is System.ServiceModel.CommunicationException)) {
                                throw;
                            }

                            this.keepAliveRetries ++;
                            // Failures 1 to 4 are only logged. Because the count resets only on
                            // success, the fifth and every later failure escalate.
                            if(this.keepAliveRetries <= MaxKeepAliveRetries) {
                                logger.Debug("KeepAlive encountered a problem! Retry:{1}. {0}", ex.Message, this.keepAliveRetries);
                            } else {
                                logger.Warn("KeepAlive failed, after {0} retries!", this.keepAliveRetries);
                                // With auto-reconnect the state is set to Faulted and
                                // LostUnderlyingConnection is flagged. A later turn whose beat
                                // returns then calls Reconnect. Nothing changes while the channel
                                // is closing or closed.
                                if(this.machineService.AutoReconnect) {
                                    if(this.State != ChannelState.Closing && this.State != ChannelState.Closed)
                                    {
                                        if(this.State != ChannelState.Faulted) {
                                            this.State = ChannelState.Faulted;
                                        }

                                        this.machineService.LostUnderlyingConnection = true;
                                    }
                                } else {
                                    // Without auto-reconnect, a DisconnectRequested notification
                                    // is raised instead, unless the channel is already closing or
                                    // closed.
                                    if(this.State != ChannelState.Closing && this.State != ChannelState.Closed) {
                                        this.machineService.OnNotificationReceived(new NotificationEventArgs(Notification.DisconnectRequested));
                                    }
                                }

                                // Waiting activity calls are interrupted only when the state is
                                // Faulted. In the non-auto-reconnect path that depends on the
                                // state set elsewhere.
                                if(this.State == ChannelState.Faulted) {
                                    machineService.InterruptAllWaitingActivityExecuteAsyncCalls();
                                }
                            }
                        }
                    }
                }

                Thread.Sleep(KeepAliveBeepTime);
            }

            logger.Debug("Keep-alive terminated normally.");
        }

        #endregion
    }
}
