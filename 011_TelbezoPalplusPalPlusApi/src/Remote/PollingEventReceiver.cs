/*
 * Polls a SOAP webservice for event messages on a background thread and passes each message to an
 * event dispatcher. Start opens the channel proxy and starts the thread. Run wraps RunInternal,
 * whose outer loop waits for the connection, replaces a faulted channel, resets the message cursor
 * when the server's runtime id changes, and then hands off to ProcessMessages. ProcessMessages
 * fetches messages after currentId every 100 ms and moves the cursor forward past each dispatched
 * message. Stop closes the channel, and Dispose joins the thread for up to ten seconds before
 * dropping its references.
 */
using System;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Net.Sockets;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Serialization;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	internal class PollingEventReceiver : EventReceiverBase
	{
		#region Constants and Fields

		private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(PollingEventReceiver).FullName);
		/// <summary>
		/// Pause between outer-loop passes while still running, after ProcessMessages returns or
		/// after a logged error.
		/// </summary>
		private static TimeSpan TRY_RECONNECT_INTERVAL = TimeSpan.FromMilliseconds(5000);

		private Thread thread = null;
		/// <summary>
		/// Position in the server's event message sequence; a negative value makes the next outer
		/// pass ask the server for its current message id.
		/// </summary>
		private long currentId = -1;
		/// <summary>
		/// Set after each connection check and each fetch; ProcessMessages measures the gap from
		/// here to spot interruptions.
		/// </summary>
		private DateTime lastUpdate = DateTime.MinValue;
		private IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory = null;
		private PalPlusMachineWebserviceSoapClient eventChannel = null;
		/// <summary>
		/// Runtime id last reported by GetDataVersion; when the server reports a different one,
		/// currentId is reset.
		/// </summary>
		private Guid runtimeId = Guid.Empty;

		#endregion

		#region Constructor
		public PollingEventReceiver(IConnectionContext connectionContext, IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory) : base(connectionContext)
		{
			if (proxyFactory == null)
			{
				throw new ArgumentNullException("proxyFactory");
			}
			this.proxyFactory = proxyFactory;
		}
		#endregion

		#region Properties

		private IProtocolFeatures Features
		{
			get
			{
				// The factory is cast to RemotePalPlusMachineService via object, so any other
				// factory type throws InvalidCastException here and in the two properties below.
				return ((RemotePalPlusMachineService)(object)this.proxyFactory).Features;
			}
		}

		private RemoteSettings Settings
		{
			get
			{
				return ((RemotePalPlusMachineService)(object)this.proxyFactory).Settings;
			}
		}

		private Guid ClientId
		{
			get
			{
				return ((RemotePalPlusMachineService)(object)this.proxyFactory).ClientId;
			}
		}

		#endregion

		#region Methods

		private void Run()
		{
			try
			{
				this.RunInternal();
			}
			catch (Exception e)
			{
				logger.FatalException("Unhandled exception occurred.", e);
				// Dispose may abort this thread; the abort is reset so the thread ends quietly,
				// while any other exception is rethrown after logging.
				if (e is ThreadAbortException)
				{
					Thread.ResetAbort();
				}
				else
				{
					throw;
				}
			}
		}

		private void RunInternal()
		{
			logger.Info("PollingEventReceiver: Polling thread started...");
			IConnectionContext context = this.ConnectionContext;
			do
			{
				try
				{
					logger.Debug("PollingEventReceiver: Check connection started.");
					context.CheckOrWait();
					// Set after CheckOrWait, so time spent waiting for the connection is not
					// counted as an interruption by ProcessMessages.
					this.lastUpdate = DateTime.Now;
					logger.Debug("PollingEventReceiver: Check connection done.");

					// A faulted channel cannot be used again, so a new proxy is created.
					if (this.IsRunning && this.eventChannel.State == CommunicationState.Faulted)
					{
						this.eventChannel.Abort();
						this.eventChannel = this.proxyFactory.CreateProxy();
						this.eventChannel.Open();
						// Same 10-second operation timeout as Start.
						this.eventChannel.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0, 10);
					}

					DataVersionType dataVersion = this.eventChannel.GetDataVersion();
					Guid runtimeGuid = new Guid(dataVersion.runtimeId);
					// A changed runtime id makes the stored cursor meaningless, so it is cleared
					// and re-read below.
					if (!runtimeGuid.Equals(runtimeId))
					{
						this.currentId = -1;
						runtimeId = runtimeGuid;
					}

					if (this.currentId < 0)
					{
						this.currentId = this.eventChannel.GetEventMessageId();
					}

					ProcessMessages();
				}
				catch (SocketException se)
				{
					logger.WarnException("Socket error", se);
				}
				catch (CommunicationException ce)
				{
					logger.WarnException("Cannot connect EventDispatcher to endpoint", ce);
				}
				catch (TimeoutException)
				{
					logger.Warn("Timeout connect EventDispatcher to endpoint");
				}
				catch (ObjectDisposedException)
				{
					//this error can be ignored, the system should close
				}
				catch (Exception ex)
				{
					if (this.IsRunning)
					{
						logger.Error("PollingEventReceiver: Runtime Error! " + ex.Message);
					}
					else
					{
						logger.Trace("PollingEventReceiver: Runtime Error! " + ex.Message);
					}
				}
				// Skipping the sleep once stopped lets the loop exit without the 5-second delay.
				if (this.IsRunning)
				{
					Thread.Sleep(TRY_RECONNECT_INTERVAL);
				}
			}
			while (this.IsRunning);
			logger.Info("PollingEventReceiver: Polling thread terminated (run out).");
		}

		private void ProcessMessages()
		{
			//access the event dispatcher only once - to use the same instance during this method
			EventDispatcher dispatcher = this.Dispatcher;
			//access the conection context only once - to use the same instance during this methdo
			IConnectionContext context = this.ConnectionContext;
			// Leaves when stopped, when there is no dispatcher, or when the connection check
			// fails; unhandled exceptions go to RunInternal, which logs them and retries.
			while (this.IsRunning && dispatcher != null)
			{
				try
				{
					if (!context.Check())
					{
						//connection was terminatet, leave the loop an reconnect
						break;
					}
					TimeSpan diff = DateTime.Now - this.lastUpdate;
					// Example: if the last fetch was 30 s ago and the limit is 20 s, the cursor
					// jumps to the server's current id and the skipped range is logged.
					if (diff > this.Settings.MaximalInterruptedTimeToRecoverEventMessages)
					{
						//system was interrupt, the last visited message can be lost
						long newMessageId = this.eventChannel.GetEventMessageId();
						if (newMessageId != this.currentId)
						{
							logger.Warn(string.Format("The system was interrupted for {0} ! Event messages from {1} to {2} got lost!", diff, this.currentId, newMessageId));
						}
						this.currentId = newMessageId;
					}
					EventMessageType[] messages = null;
					// With this protocol feature active, the client id is sent along with the
					// cursor.
					if (this.Features.IsActive(ProtocolFeatures.V24MachineObjectDataWithParent))
					{
						messages = this.eventChannel.GetEventMessagesForClient(this.ClientId, this.currentId);
					}
					else
					{
						messages = this.eventChannel.GetEventMessages(this.currentId);
					}
					this.lastUpdate = DateTime.Now;
					if (messages != null && messages.Any())
					{
						foreach (EventMessageType message in messages)
						{
							if (logger.IsTraceEnabled)
							{
								object args = null;
								if (message.Detail != null)
								{
									if (message.Detail.Args != null)
									{
										args = message.Detail.Args;
									}
								}
								logger.Trace("Message received <{1}> ({0}) {2} ", message.id, message.type, TypeHelper.DescribeObject(args));
							}
							if (message != null)
							{
								// The cursor advances message by message, so the next fetch starts
								// after the last message handled.
								this.currentId = message.id;
								dispatcher.DispatchEvent(message);
							}
						}
					}
					// Short pause between polls.
					Thread.Sleep(100);
				}
				catch (TimeoutException)
				{
					// After a timeout the channel is reopened if it is no longer open, and the
					// loop polls again.
					if (this.IsRunning && this.eventChannel.State != CommunicationState.Opened)
					{
						this.eventChannel.Open();
					}
				}
				catch (CommunicationException faultException)
				{
					// Only deserialization failures are recovered here, by skipping the cursor to
					// the server's current id; other communication errors go to RunInternal's
					// handler.
					if (!faultException.Message.StartsWith("Error in deserializing"))
					{
						//this exception canot be handled here, quit the event dispatcher
						throw;
					}
					//Cannot deserialize the events messages from currentId
					//events messages are broken!, reset the currentId
					logger.Error("Cannot deserialize the events messages from currentId:" + this.currentId);
					long newMessageId = this.eventChannel.GetEventMessageId();
					if (newMessageId != this.currentId)
					{
						logger.Warn(string.Format("Event messages from {0} to {1} got lost!", this.currentId, newMessageId));
					}
					this.currentId = newMessageId;
				}
			}
		}

		public override void Start()
		{
			// The channel must exist before the thread starts, because RunInternal uses it without
			// a null check.
			this.eventChannel = this.proxyFactory.CreateProxy();
			eventChannel.Open();
			eventChannel.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0, 10);
			this.thread = new Thread(this.Run);
			this.thread.IsBackground = true;
			this.thread.Name = "Event-polling-thread";
			this.thread.Start();
		}

		public override void Stop()
		{
			try
			{
				logger.Info("Stop called");
				if (eventChannel != null)
				{
					// Closes only the channel; the thread itself is not ended here, and Dispose
					// waits for it.
					eventChannel.Close();
				}
			}
			catch (Exception ex)
			{
				logger.ErrorException("Error while stopping event receiver.", ex);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// Errors from stopping, joining or aborting are logged at debug level and swallowed,
			// so the fields below are always cleared.
			try
			{
				this.Stop();
				if (this.thread != null)
				{
					if (this.thread.IsAlive)
					{
						if (!this.thread.Join(TimeSpan.FromSeconds(10)))
						{
							// The abort raises ThreadAbortException in the polling thread, which
							// Run catches and resets.
							this.thread.Abort();
						}
					}
				}
			}
			catch (Exception e)
			{
				logger.Debug("Disposing Stop :" + e.Message);
			}
			this.thread = null;
			this.eventChannel = null;
			this.proxyFactory = null;
			this.Dispatcher = null;
		}

		#endregion
	}
}
