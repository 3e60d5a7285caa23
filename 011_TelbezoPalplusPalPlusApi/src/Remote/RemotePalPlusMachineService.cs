/*
 * Client-side proxy for a remote machine service reached through a generated SOAP client. It opens
 * and closes a server session, tracks connection state, forwards machine-control, logbook,
 * activity, backup and configuration calls, and raises server events as .NET events. Connect runs
 * these steps in order, reporting progress through NotificationMetronome: availability check,
 * proxy and session opening, description loading, optional configuration mirroring, and
 * event-service start-up; Disconnect undoes them. Machine-object and description reads go to a
 * local OfflineMachineConfigurationDataService mirror when mirroring is active and to the
 * server-backed data service otherwise, and server results and change events are written back into
 * the mirror. ChannelState drives ConnectionState, which sets or resets channelReady, the handle
 * that IConnectionContext callers wait on, while long activity and backup calls use separate
 * channels with their own operation timeouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Cryptography;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.Base.Units;
using NLog;
using NotificationEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.NotificationEventArgsType;
using ReferenceType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ReferenceType;
using SystemMessageSeverityType = Telbezo.Palplus.Base.Messaging.SystemMessageSeverity;
using Vector = Telbezo.Palplus.Base.Mathematics.Vector;
using PalPlusMachineWebserviceSoapClient = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.PalPlusMachineWebserviceSoapClient;
using PalPlusMachineWebserviceSoap = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.PalPlusMachineWebserviceSoap;
using AsyncActivityExecutionDataType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.AsyncActivityExecutionDataType;
using ActivityType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ActivityType;
using ExecuteActivityAsyncRequest = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ExecuteActivityAsyncRequest;
using ExecuteActivityAsyncResponse = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ExecuteActivityAsyncResponse;
using ActivityEventDataType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ActivityEventDataType;
using ActivityEventArgumentDataType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ActivityEventArgumentDataType;
using GetBackupRequest = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.GetBackupRequest;
using LantronixAdapterInfoType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.LantronixAdapterInfoType;
using StatusSubscriptionType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.StatusSubscriptionType;
using System.Net;
using System.Threading.Tasks;
using Telbezo.Palplus.PalPlusApi.Offline;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	internal class RemotePalPlusMachineService : RemoteServiceBase, ILogbookDataService, IService, IServiceLockService, IMachineControlService, IMachineDataService,
		IActivityDataService, IMachineObjectDescriptionDataService, ICapabilityDataService, IMachineExecutionService, IIdleDriftService, IMachineMaintenanceService, IMachineRemoteService,
		IConnectionContext, IClientProxyFactory<PalPlusMachineWebserviceSoapClient>, IDisposable, IMachineStatusService, IDataLogsToEventsMediator
	{
		/// <summary>
		/// ValidateCompatibility requires the server's reported version to equal this exactly.
		/// System.Version equality compares every component, so a server reporting 1.2 does not
		/// match a required 1.2.0 (Build -1 against 0).
		/// </summary>
		public static readonly Version RequiredProtocolVersion = ProtocolVersions.RemotePalPlusMachineService_Version;
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Pending BeginExecuteActivities results, each an InterruptableAsyncResult. Every access
		/// locks the list itself. Entries leave it in EndExecuteActivities, or all at once when
		/// InterruptAllWaitingActivityExecuteAsyncCalls clears it.
		/// </summary>
		private readonly List<IAsyncResult> activeExecuteActivityAsyncResults = new List<IAsyncResult>();

		/// <summary>
		/// Wraps the IAsyncResult of an asynchronous activity call so a waiter can be released
		/// early. Interrupt flags the result and signals the wrapped wait handle, and
		/// EndExecuteActivities treats a flagged result as a broken channel. Apart from that flag,
		/// every IAsyncResult member passes straight through to the wrapped result.
		/// </summary>
		internal class InterruptableAsyncResult : IAsyncResult
		{
			private readonly IAsyncResult decoratedResult;

			/// <summary>
			/// Kept only so error logs can name the submitted activities.
			/// </summary>
			internal IActivityData[] ActivityDatas { get; private set; }

			internal InterruptableAsyncResult(IAsyncResult decoratedResult, IActivityData[] activities)
			{
				this.decoratedResult = decoratedResult;
				IsInterrupted = false;
				ActivityDatas = activities;
			}

			#region IAsyncResult Members

			public object AsyncState
			{
				get { return decoratedResult.AsyncState; }
			}

			public WaitHandle AsyncWaitHandle
			{
				get { return decoratedResult.AsyncWaitHandle; }
			}

			public bool CompletedSynchronously
			{
				get { return decoratedResult.CompletedSynchronously; }
			}


			public bool IsCompleted
			{
				get { return decoratedResult.IsCompleted; }
			}
			#endregion

			/// <summary>
			/// EndExecuteActivities hands this inner result, not the wrapper, to the channel's End
			/// method, because the channel's End method expects the result its own Begin method
			/// returned.
			/// </summary>
			public IAsyncResult InnerDecoratedResult
			{
				get { return decoratedResult; }
			}


			public bool IsInterrupted { get; private set; }

			/// <summary>
			/// The flag is set before signalling, so a thread woken by the handle already sees
			/// IsInterrupted. Any exception from signalling is only traced, so Interrupt never
			/// throws to its caller; this includes a handle that is not a ManualResetEvent.
			/// </summary>
			public void Interrupt()
			{
				try
				{
					IsInterrupted = true;
					(decoratedResult.AsyncWaitHandle as ManualResetEvent).Set();
				}
				catch (Exception e)
				{
					logger.Trace("Interrupt Activity Async Call", e);
				}
			}
		}


		/// <summary>
		/// Timeouts for the dedicated channels made by CreateChannelWithTimeout.
		/// ActivityOperationTimeout applies to activityCallChannel, created in OpenProxy;
		/// BackupRestoreOperationTimeout applies to each backup call.
		/// </summary>
		internal class RemoteConnectionSettings
		{
			internal RemoteConnectionSettings()
			{
				// The defaults are one day for activity execution and 1200 seconds (20 minutes)
				// for backup and restore. The value is copied into a channel when it is created,
				// so a change affects only channels created afterwards.
				ActivityOperationTimeout = TimeSpan.FromDays(1.0);
				BackupRestoreOperationTimeout = TimeSpan.FromSeconds(1200.0);
			}

			public TimeSpan ActivityOperationTimeout { get; set; }

			public TimeSpan BackupRestoreOperationTimeout { get; set; }
		}

		/// <summary>
		/// Reports connection progress as pulses out of MaxPulseCount. Each Start reserves pulses
		/// for one step and, while the step runs, raises the reported value by one pulse per second
		/// without reaching the reservation. Stop, reached by disposing the returned operator,
		/// commits the whole reservation. Finally adds one last pulse, which must make the
		/// committed total equal MaxPulseCount.
		/// </summary>
		internal class NotificationMetronome : IDisposable
		{
			private System.Threading.Timer timer;
			/// <summary>
			/// Total pulses of the whole operation; Finally requires the committed count to match
			/// it exactly.
			/// </summary>
			internal readonly int MaxPulseCount;
			private readonly RemotePalPlusMachineService _remote;
			/// <summary>
			/// Pulses reserved by the running step. The value -1 means no step is running, which
			/// Stop checks before committing.
			/// </summary>
			private int requestPulses = -1;

			/// <summary>
			/// Pulses committed by finished steps; only Stop and Finally raise it.
			/// </summary>
			internal int CurrentPulseCount { get; private set; }

			internal NotificationMetronome(RemotePalPlusMachineService remote, int maxPulseCount)
			{
				_remote = remote;
				MaxPulseCount = maxPulseCount;
			}

			/// <summary>
			/// Worked numbers: with CurrentPulseCount 7 and Start(5), the first report is 7 (7 + 5
			/// - 5). Each one-second tick lowers numberOfpulses, giving 8, 9, 10 and 11. The tick
			/// that reaches zero reports nothing, so 12 first appears in the next step, after Stop
			/// commits it. A step of one pulse reports once and creates no timer.
			/// </summary>
			internal IDisposable Start(int numberOfpulses, string message)
			{
				// A second Start while the timer of an earlier step is still alive is rejected.
				if (timer != null)
				{
					throw new InvalidOperationException("Already started.");
				}
				if (numberOfpulses < 1)
				{
					throw new ArgumentException("Must be greater than one ", "numberOfpulses");
				}
				requestPulses = numberOfpulses;
				// The lambda captures the parameter numberOfpulses, which the timer callback
				// decrements, so each later call reports a higher value.
				Action notifyAction = () => _remote.NotifyStatusUpdated(
					new ConnectionProgressEventArgs(message, CurrentPulseCount + requestPulses - numberOfpulses, MaxPulseCount));
				notifyAction();
				if (numberOfpulses > 1)
				{
					// A Timer built from only a callback does not fire until Change sets its
					// schedule. The null check inside the callback skips ticks that arrive after
					// Stop or Dispose cleared the field.
					timer = new System.Threading.Timer(state =>
					{
						if (timer != null)
						{
							numberOfpulses--;
							if (numberOfpulses > 0)
							{
								notifyAction();
							}
						}
					});
					// First tick after one second, then one every second.
					timer.Change(1000, 1000);
				}
				// Disposing the returned operator calls Stop. A using block around a step
				// therefore commits the step's pulses even when the step throws.
				return new NotificationMetronomeOperator(this);
			}

			/// <summary>
			/// Adds the whole reservation to CurrentPulseCount, however many ticks actually fired,
			/// and stops the timer. Calling it while no step is running throws.
			/// </summary>
			internal void Stop()
			{
				if (requestPulses < 1)
				{
					throw new InvalidOperationException("Not started.");
				}
				CurrentPulseCount += requestPulses;
				requestPulses = -1;
				if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
			}

			/// <summary>
			/// Connect reserves 2 + 5 + 18 + 4 = 29 pulses, and this last pulse makes 30, its
			/// MaxPulseCount. Disconnect commits 5 and ends at 6. Any other total throws instead of
			/// reporting completion.
			/// </summary>
			public void Finally(string message)
			{
				CurrentPulseCount++;
				if (CurrentPulseCount != MaxPulseCount)
				{
					throw new InvalidOperationException("Current pulse count " + CurrentPulseCount + " not equals Max:" + MaxPulseCount);
				}
				_remote.NotifyStatusUpdated(new ConnectionProgressEventArgs(message, MaxPulseCount, MaxPulseCount));
			}

			/// <summary>
			/// Only stops a timer that is still running. It commits no pulses and, unlike Stop,
			/// does not throw when no step is running.
			/// </summary>
			public void Dispose()
			{
				if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
			}

			/// <summary>
			/// Returned by Start so a step can be closed with using; its Dispose is Stop.
			/// </summary>
			internal class NotificationMetronomeOperator : IDisposable
			{
				private readonly NotificationMetronome metronome;

				internal NotificationMetronomeOperator(NotificationMetronome metronome)
				{
					this.metronome = metronome;
				}

				public void Dispose()
				{
					metronome.Stop();
				}
			}
		}

		/// <summary>
		/// Replaced by the settings passed to the constructor when those are not null.
		/// </summary>
		private readonly RemoteSettings _settings = new RemoteSettings();
		/// <summary>
		/// When true, a server disconnect request faults the channel and waits for reconnection;
		/// when false, it disconnects the client.
		/// </summary>
		private bool autoReconnect = true;
		/// <summary>
		/// Gate for IConnectionContext callers, initially unset. The ConnectionState setter sets it
		/// on Connected and resets it on Disconnected, Reconnecting or Offline. Disconnect, Dispose
		/// and the disconnect-request handler also set it directly to release waiting threads.
		/// </summary>
		private readonly ManualResetEvent channelReady = new ManualResetEvent(false);
		private Guid _clientId;
		private string _description = string.Empty;
		/// <summary>
		/// Cached token derived from ClientId. Null means it must be computed again, which the
		/// ClientId setter forces whenever the id changes.
		/// </summary>
		private Guid? _authenticationToken = null;
		/// <summary>
		/// Held only while OpenProxy creates and opens the main proxy.
		/// </summary>
		private readonly object ProxySync = new object();

		private string _host;
		private int _port;
		private readonly EventDispatcher eventDispatcher;
		private readonly StatusDispatcher statusDispatcher;
		private readonly DataLogsProcessorToEventsMediator _dataLogsMediator;
		/// <summary>
		/// Server-backed data service, rebuilt each time ClientProxy is assigned, so it always
		/// wraps the current proxy.
		/// </summary>
		private RemotePalplusSoapMachineDataService _remoteConfigurationDataService;
		/// <summary>
		/// Local mirror of the machine configuration. PreConnect fills it from a saved file, and
		/// UpdateConfigurationMirrorCache fills it from the server. While it is null, mirroring is
		/// off whatever _useConfigurationMirroring says.
		/// </summary>
		private OfflineMachineConfigurationDataService _configurationMirrorObjectCache;
		private bool _useConfigurationMirroring;
		/// <summary>
		/// Endpoint computed in ConnectInternal; ReopenProxy reuses it.
		/// </summary>
		private Uri remoteAddress;

		/// <summary>
		/// Description cache used by MustLoadDescriptions and LoadDescriptions. It is read when
		/// Settings allow, and saved in the background after a fresh load from the server.
		/// </summary>
		internal readonly DescriptionDataCache _descriptionDataCache = new DescriptionDataCache();
		/// <summary>
		/// Holds the server's protocol features and is exposed as Features. Feature checks in this
		/// class decide which event types are enabled, whether rename calls are made and, in one
		/// mirroring mode, whether to mirror at all.
		/// </summary>
		private readonly ProtocolFeaturesManager _featureManager = new ProtocolFeaturesManager();

		/// <summary>
		/// While true, GetSystemSettings skips the mirror and asks the server;
		/// UpdateConfigurationMirrorCache sets it only around reading the configuration.
		/// </summary>
		internal bool DoNotUseSystemSettingsCache = false;

		#region ctor
		/// <summary>
		/// Sets only ClientId. The transport factory, dispatchers, channel observer and data-logs
		/// mediator stay null, so most members cannot run on an instance built this way.
		/// </summary>
		[Obsolete("Testing only!")]
		internal RemotePalPlusMachineService(Guid clientId)
		{
			ClientId = clientId;
		}

		/// <summary>
		/// Validates the arguments, then wires the parts that live as long as the object does.
		/// These are the handler for server disconnect requests, the binding, and an event
		/// dispatcher with a callback or a polling receiver depending on the transport. Also built
		/// are a status dispatcher with both a TCP and a polling receiver, and a channel observer
		/// matching the transport's session support. The data-logs mediator is wired last; its
		/// machine-object changes are fed into the mirror.
		/// </summary>
		internal RemotePalPlusMachineService(ITransportFactory transportFactory, Guid clientId, RemoteSettings settings)
		{
			if (transportFactory == null)
			{
				throw new ArgumentNullException("transportFactory");
			}
			if (clientId == Guid.Empty)
			{
				throw new ArgumentException("Invalid clientId specified.");
			}
			if (settings != null)
			{
				_settings = settings;
			}

			// Subscribes to this object's own NotificationReceived event, so a DisconnectRequested
			// notification from the server reaches the private handler OnNotificationReceived.
			NotificationReceived += OnNotificationReceived;

			ConnectionSettings = new RemoteConnectionSettings();

			ServiceLogging.LogComponentInformation(logger, "PalPlus API", typeof(RemotePalPlusMachineService).Assembly);

			this.transportFactory = transportFactory;
			ClientId = clientId;
			clientBinding = this.transportFactory.CreateBinding();
			// DefaultConnectionLimit is process-wide, so this raises the per-host HTTP connection
			// limit for the whole process to at least 10; a higher existing value is left
			// unchanged.
			if (System.Net.ServicePointManager.DefaultConnectionLimit < 10)
			{
				logger.Info("Changing connection limit from {0} to {1}.", System.Net.ServicePointManager.DefaultConnectionLimit, 10);
				System.Net.ServicePointManager.DefaultConnectionLimit = 10;
			}
			else
			{
				logger.Info("Leaving connection limit at {0}.", System.Net.ServicePointManager.DefaultConnectionLimit);
			}
			eventDispatcher = new EventDispatcher();
			statusDispatcher = new StatusDispatcher();
			// Both receivers are always added. ApplySubscription looks for the TCP one first and
			// falls back to polling when the server refuses it.
			statusDispatcher.AddReceiver(new TcpStatusSubscriptionReceiver(this));
			statusDispatcher.AddReceiver(new PollingStatusSubscriptionReceiver(this, this));
			// Transports with callback support receive server events pushed to them; the others
			// poll for events.
			if (transportFactory.SupportsCallback)
			{
				eventDispatcher.SetReceivers(new CallbackEventReceiver(this, this, transportFactory));
			}
			else
			{
				eventDispatcher.SetReceivers(new PollingEventReceiver(this, this));
				
			}

			// Transports without sessions get a polling observer and the others a session
			// observer; the ClientProxy setter hands each new proxy to it.
			if (!transportFactory.SupportsSession)
			{
				channelObserver = new PollingChannelObserver(this);
			}
			else {
				channelObserver = new SessionChannelObserver(this);
			}
			_dataLogsMediator = new DataLogsProcessorToEventsMediator(ClientId, this, this);
			_dataLogsMediator.MachineObjectChangedDataLogReceive += this._dataLogsMediator_MachineObjectChangedDataLogReceive;
		}

		
		#endregion

		/// <summary>
		/// Changing the id drops the cached AuthenticationToken, because the token is derived from
		/// the id; assigning the same id keeps it.
		/// </summary>
		public Guid ClientId
		{
			get
			{
				return _clientId;
			}
			set
			{
				if (!_clientId.Equals(value))
				{
					_clientId = value;
					_authenticationToken = null;
				}
			}
		}

		/// <summary>
		/// Computed on first use as an MD5-based Guid of ClientId and the edition's client identity
		/// token, then cached until ClientId changes.
		/// </summary>
		internal Guid AuthenticationToken
		{
			get
			{
				if (!_authenticationToken.HasValue)
				{
					logger.Info("Client {0} edition", EditionHelper.Current);
					var identityToken = EditionHelper.GetClientIdentityToken();
					_authenticationToken = MD5Helper.CalculateMD5HashAsGuid(ClientId, identityToken);
				}
				return _authenticationToken.Value;
			}
		}

		/// <summary>
		/// True only when a mirror exists and mirroring was chosen. A failed mirror load sets the
		/// mirror to null, which turns this off without changing the flag.
		/// </summary>
		internal bool UseConfigurationMirroring
		{
			get
			{
				if (_configurationMirrorObjectCache == null)
				{
					return false;
				}
				return _useConfigurationMirroring;
			}
		}

		/// <summary>
		/// Handles only the server's DisconnectRequested notification. With AutoReconnect, the
		/// channel becomes Faulted (ConnectionState Reconnecting) and pending activity calls are
		/// interrupted. channelReady is then held reset for three seconds and set again, which
		/// releases callers blocked in CheckOrWait. The Sleep blocks the thread that raised the
		/// notification. Without AutoReconnect, the client disconnects fully.
		/// </summary>
		private void OnNotificationReceived(object sender, NotificationEventArgs notificationEventArgs)
		{
			if (notificationEventArgs.NotificationEvent == Notification.DisconnectRequested)
			{
				logger.Debug("A DisconnectRequested operation has been requested.");
				if (AutoReconnect)
				{
					LostUnderlyingConnection = true;
					ChannelState = ChannelState.Faulted;
					// Interrupting wakes threads that wait on activity results;
					// EndExecuteActivities then throws a CommunicationException for them.
					InterruptAllWaitingActivityExecuteAsyncCalls();
					channelReady.Reset();
					Thread.Sleep(3000);
					channelReady.Set();
				}
				else
				{
					LostUnderlyingConnection = true;
					InterruptAllWaitingActivityExecuteAsyncCalls();
					Disconnect();
				}
			}
		}

		internal RemoteConnectionSettings ConnectionSettings { get; set; }

		/// <summary>
		/// Assigning ends observation of the previous proxy, rebuilds the server-backed data
		/// service around the new one, and starts observing it. Assigning null still replaces the
		/// data service and leaves nothing observed.
		/// </summary>
		internal PalPlusMachineWebserviceSoapClient ClientProxy
		{
			get
			{
				return soapClient;
			}
			set
			{
				if (soapClient != null)
				{
					logger.Debug("ClientProxy set: EndObserve");
					channelObserver.EndObserve(soapClient);
				}

				soapClient = value;
				_remoteConfigurationDataService = new RemotePalplusSoapMachineDataService(this, soapClient);
				if (soapClient != null)
				{
					logger.Debug("ClientProxy set: BeginObserve - " + channelObserver.GetType().Name + " - " + ClientProxy.GetHashCode());
					channelObserver.BeginObserve(soapClient);
				}
			}
		}

		private PalPlusMachineWebserviceSoapClient soapClient;
		private PalPlusMachineWebserviceSoap activityCallChannel;
		private readonly ITransportFactory transportFactory;

		public ITransportFactory TransportFactory { get { return transportFactory; } }


		/// <summary>
		/// Same probe, with the diagnostic text discarded.
		/// </summary>
		public ClientCheckResult CheckAvailability(string host, int port, string role)
		{
			string information;
			return CheckAvailabilityInternal(host, port, role, out information);
		}


		public ClientCheckResult CheckAvailability(string host, int port, string role, out string information)
		{
			return CheckAvailabilityInternal(host, port, role, out information);
		}


		/// <summary>
		/// Probes the server before a session is opened. Transports other than HTTP report Success
		/// without sending anything. For HTTP, it requests the service URL with the query version
		/// and checks the protocol version in the reply. When a role is given, it also asks the
		/// server whether a session with that role may be opened. Any exception, a missing response
		/// stream or a status other than 200 ends as ServerOffline.
		/// </summary>
		private ClientCheckResult CheckAvailabilityInternal(string host, int port, string role, out string information)
		{
			information = String.Empty;
			if (string.IsNullOrEmpty(host))
			{
				throw new ArgumentException("host");
			}
			if (!(transportFactory is HttpTransportFactory))
			{
				// the check availability is not implemented in any other transport as HTTP. sorry.
				return ClientCheckResult.Success;
			}

			var url = string.Format("http://{0}:{1}/PalPlusWebservice", host, port);
			var request = (HttpWebRequest)WebRequest.Create(url + "?version");
			request.Timeout = 10 * 1000; // information takes too long, avaid nmax retries
			// A null proxy sends the request directly, bypassing any proxy configured on the
			// system.
			request.Proxy = null;
			try
			{
				using (var response = (HttpWebResponse)request.GetResponse())
				{
					if (response.StatusCode == System.Net.HttpStatusCode.OK)
					{
						var stream = response.GetResponseStream();
						if (stream == null)
						{
							information = string.Format("No response from Server {0}", host);
							return ClientCheckResult.ServerOffline;
						}
						System.Version serverVersion;
						if (!ValidateCompatibility(new StreamReader(stream), out serverVersion))
						{
							information = string.Format("Client Driver Version={0} : PAL Server Version={1}", RequiredProtocolVersion, serverVersion);
							return ClientCheckResult.ProtocolMismatch;
						}
						// check role if defined
						if (!string.IsNullOrEmpty(role))
						{
							// A throw-away proxy for this URL, disposed at once; the connection's
							// own proxy is not open yet at this point.
							using (var soapClient = ((IClientProxyFactory<PalPlusMachineWebserviceSoapClient>)this).CreateProxy(new EndpointAddress(url)))
							{
								var response_ = soapClient.CanOpenClientSession(ClientId, AuthenticationToken, role);
								// Only the exact string OK allows the login; any other answer is
								// handed back as the reason.
								if (!"OK".Equals(response_))
								{
									information = response_;
									return ClientCheckResult.LoginDisallowed;
								}
							}
						}
						return ClientCheckResult.Success;
					}
				}
			}
			catch (Exception err)
			{
				logger.Trace("CheckAvailabilityInternal host:{0} port:{1} role:{2} Message:{3}", host, port, role, err.Message);
			}
			information = string.Format("No response from Server {0}", host);
			return ClientCheckResult.ServerOffline;
		}

		/// <summary>
		/// Reads the reply line by line. The first line is skipped, and the second is split on ':'
		/// with the text after the first colon parsed as a Version. For a second line 'Version:1.2'
		/// the parsed field is '1.2'. A missing line, a line without ':' or an unparsable field
		/// returns false with version left as 0.0. The result is true only for exact equality with
		/// RequiredProtocolVersion.
		/// </summary>
		private static bool ValidateCompatibility(StreamReader reader, out Version version)
		{
			version = new Version();
			// HTTP
			var line = reader.ReadLine();
			if (line == null)
				return false;
			// Version
			line = reader.ReadLine();
			if (line == null)
				return false;
			var versionFields = line.Split(':');
			if (versionFields.Length < 2)
				return false;
			try
			{
				version = new Version(versionFields[1]);
			}
			catch (FormatException)
			{
				return false;
			}
			return RequiredProtocolVersion.Equals(version);
		}

		/// <summary>
		/// Reopens the proxy to the endpoint last stored by ConnectInternal; before any connect
		/// that endpoint is null.
		/// </summary>
		internal void ReopenProxy()
		{
			OpenProxy(remoteAddress);
		}

		/// <summary>
		/// Creates and opens the main proxy under ProxySync, then creates activityCallChannel from
		/// the same channel factory with ActivityOperationTimeout. Activity execution calls thus
		/// get a long timeout, while ordinary calls keep the binding's timeout.
		/// </summary>
		protected internal override void OpenProxy(Uri remoteAddress)
		{
			lock (ProxySync)
			{
				this.ClientProxy = ((IClientProxyFactory<PalPlusMachineWebserviceSoapClient>)this).CreateProxy(new EndpointAddress(remoteAddress));
				if (this.ClientProxy.ChannelFactory.State != CommunicationState.Opened)
				{
					this.ClientProxy.Open();
				}
			}

			activityCallChannel = CreateChannelWithTimeout(ConnectionSettings.ActivityOperationTimeout);
		}

		/// <summary>
		/// Stops observing and closes the current proxy; ClientProxy keeps its reference. Closing
		/// an aborted or faulted WCF object throws, and those two exceptions are ignored. Any other
		/// exception is logged, so this method does not throw.
		/// </summary>
		protected internal override void CloseProxy()
		{
			var proxy = ClientProxy;
			try
			{
				if (channelObserver != null && proxy != null)
				{
					logger.Trace("CloseProxy: EndObserve");
					channelObserver.EndObserve(proxy);
					channelObserver.Stop();
				}

				if (proxy != null)
				{
					logger.Trace("CloseProxy ProxyState:{0} Connection:{1}", proxy.State, connectionState);
					proxy.Close();
				}
			}
			catch (CommunicationObjectAbortedException)
			{
			}
			catch (CommunicationObjectFaultedException)
			{
			}
			catch (Exception ex)
			{
				logger.ErrorException("CloseProxy cannot close properly.", ex);
			}
		}

		#region connection

		/// <summary>
		/// Reopens the server session over the existing proxy after a fault, and does nothing
		/// unless ChannelState is Faulted. It sends the role and description stored at connect time
		/// and adopts a new client id if the server returns one. It also re-registers every status
		/// subscription known to the status dispatcher. Passing through Opening to Opened makes the
		/// ChannelState setter report Connected again.
		/// </summary>
		internal void Reconnect()
		{
			if (ChannelState != ChannelState.Faulted)
				return;
			logger.Debug("Reconnect " + ClientId);
			try
			{
				ChannelState = ChannelState.Opening;
				var outClientId = soapClient.OpenClientSession(ClientId, AuthenticationToken, _role, _description);
				if (outClientId != Guid.Empty)
				{
					ClientId = outClientId;
				}

				foreach (var statusReceiverBase in statusDispatcher.Receivers)
				{
					foreach (var statusSubscriptionHandler in statusReceiverBase.SubscriptionHandlers)
					{
						try
						{
							Uri address;
							// The id and address the server assigns here are not stored. A
							// FaultException for one subscription is logged, and the remaining
							// subscriptions are still applied.
							var newId = ApplySubscription(statusSubscriptionHandler.Subscription, out address);
						}
						catch (FaultException err)
						{
							logger.ErrorException("Unable to re-apply status subscription.", err);
						}
					}
				}
				ChannelState = ChannelState.Opened;
				LostUnderlyingConnection = false;
			}
			catch (Exception e)
			{
				logger.ErrorException("Unable to reconnect: " + e.Message, e);
				// A failure during a concurrent close leaves Closing or Closed in place; otherwise
				// the channel returns to Faulted so a later Reconnect can try again. The exception
				// always propagates.
				if (ChannelState != ChannelState.Closing && ChannelState != ChannelState.Closed)
				{
					ChannelState = ChannelState.Faulted;
				}
				throw;
			}
		}

	
		/// <summary>
		/// Loads a saved, gzip-compressed configuration so data can be read without a connection.
		/// It refuses while connected or reconnecting and turns every exception into false.
		/// </summary>
		public bool PreConnect(Stream configurationStream)
		{

			if (this.ConnectionState == ConnectionState.Connected || this.ConnectionState == ConnectionState.Reconnecting)
				return false;
				
			try
			{
				using (var offlineDataProvider = new GZipOfflineDataProvider(configurationStream))
					return PreConnect(offlineDataProvider);
			}
			catch (Exception e)
			{
				logger.Trace("PreConnect fails! "+ e.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads the configuration into a new mirror that keeps MemoryRead parameter data, and
		/// turns mirroring on. On success ConnectionState becomes Offline, where reads come only
		/// from the mirror and are never sent to the server.
		/// </summary>
		public bool PreConnect(IPalPlusDataProvider dataProvider)
		{
			if (this.ConnectionState == ConnectionState.Connected || this.ConnectionState == ConnectionState.Reconnecting)
				return false;

			// load from instrument ...
			try
			{
				_configurationMirrorObjectCache = new OfflineMachineConfigurationDataService { SynchronizedParameterFragment = ParameterFragment.MemoryRead };
				_useConfigurationMirroring = true;
				_configurationMirrorObjectCache.ReadConfiguration(dataProvider);
				ConnectionState = ConnectionState.Offline;
				return true;
			}
			catch (Exception e)
			{
				logger.Trace("PreConnect fails! " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// An existing file path is read as a configuration file; any other string is taken as a
		/// host whose recently saved configuration is looked up.
		/// </summary>
		public bool PreConnect(string instumentHost)
		{
			if (this.ConnectionState == ConnectionState.Connected || this.ConnectionState == ConnectionState.Reconnecting)
				return false;

			try
			{
				// check if loadformat
				if (System.IO.File.Exists(instumentHost))
				{
					// The stream opened here is disposed once PreConnect(Stream) returns.
					using (var stream = System.IO.File.OpenRead(instumentHost))
						return PreConnect(stream);
				}
				else
				{
					using (var stream = RecentConnectionsHelper.GetRecentlyConnectedHostConfiguration(instumentHost))
						return PreConnect(stream);
				}
			}
			catch (Exception e)
			{
				logger.Trace("PreConnect to " + instumentHost + " fails! " + e.Message);
				return false;
			}
		}


		/// <summary>
		/// Connects only from ChannelState Closed and silently returns in any other state. The
		/// steps, with their progress pulses, are: connect and open a session (2), read protocol
		/// features and descriptions (5), build the configuration mirror (18), and start event
		/// services (4). The final pulse brings the total to 30.
		/// </summary>
		public void Connect(string host, int port, string role, string description)
		{
			if (string.IsNullOrEmpty(host))
				throw new ArgumentException("host");
			if (ChannelState != ChannelState.Closed)
				return;
			LostUnderlyingConnection = false;
			ChannelState = ChannelState.Opening;
			// Records that one of the caught exceptions occurred. RaiseCommunicationError rethrows
			// from inside the catch, and the finally block must still return the channel to
			// Closed.
			Exception ex = null;
			using (var metronome = new NotificationMetronome(this, 30))
			{
				try
				{
					logger.Debug("ConnectInternal");
					using (metronome.Start(2, string.Format("Connecting to {0}...", host)))
					{
						ConnectInternal(host, port, role, description);
					}

					// After PreConnect the state is Offline, in which reads never reach the
					// server. Switching to InternalConnected lets the description and mirror steps
					// below query the server. The field is written directly, so no event fires and
					// channelReady is left alone.
					if (connectionState == ConnectionState.Offline)
					{
						//leave offline state
						connectionState = ConnectionState.InternalConnected;
					}

					logger.Debug("UpdateDescriptionCache");
					using (metronome.Start(5, "PAL system check..."))
					{
						GetProtocolFeatureInfoAndUpdateDescriptionCache();
					}

					logger.Debug("UpdateConfigurationMirrorCache");
					using (metronome.Start(18, string.Format("Synchronizing configuration objects...")))
						UpdateConfigurationMirrorCache();

					using (metronome.Start(4, "Finalizing..."))
					{
						logger.Debug("StartEventingServices");
						StartEventingServices();
						// Writing Disconnected into the field just before ChannelState becomes
						// Opened makes the setter report a plain change from Disconnected to
						// Connected, not one from InternalConnected.
						if (connectionState == ConnectionState.InternalConnected)
						{
							//leave faked offline state
							connectionState = ConnectionState.Disconnected;
						}
						// Opening followed by Opened is the transition the ChannelState setter
						// turns into ConnectionState.Connected, which also sets channelReady.
						ChannelState = ChannelState.Opened;

						logger.Debug("SataLogsMediator Subscribe");
						_dataLogsMediator.Subscribe();
                       
						logger.Debug("Connected");

					}
					// Throws if the pulses committed so far plus this last one do not add up to
					// 30.
					metronome.Finally("Connected");
				}
				catch (PalAccessDeniedException faultEx)
				{
					ex = faultEx;
					RaiseCommunicationError("Communication error: " + faultEx.Message, faultEx);
				}
				catch (SocketException socket)
				{
					ex = socket;
					RaiseCommunicationError("Communication failure: " + socket.Message, socket);
				}
				catch (EndpointNotFoundException notFoundEx)
				{
					ex = notFoundEx;
					RaiseCommunicationError("Cannot connect to endpoint: " + notFoundEx.Message, notFoundEx);
				}
				catch (TimeoutException toExc)
				{
					ex = toExc;
					RaiseCommunicationError("Cannot connect to endpoint: " + toExc.Message, toExc);
				}
				catch (CommunicationException commEx)
				{
					ex = commEx;
					RaiseCommunicationError("Communication error: " + commEx.Message, commEx);
				}
				finally
				{
					// Closed also moves ConnectionState to Disconnected, except while it is
					// Offline.
					if (ex != null)
					{
						ChannelState = ChannelState.Closed;
					}
				}
			}
		}

		/// <summary>
		/// Computes the endpoint and runs the availability probe against its host and port.
		/// ProtocolMismatch, LoginDisallowed and ServerOffline become a CommunicationException,
		/// while Success falls through. It then stores host, port, role and description for later
		/// reconnects, opens the proxy, and opens a session, taking the client id the server
		/// returns.
		/// </summary>
		private void ConnectInternal(string host, int port, string role, string description)
		{
			// The transport factory builds the URI, and the host and port used from here on are
			// those of that URI.
			remoteAddress = transportFactory.GetEndpointUri(host, port, "PalPlusWebservice");

			string information;
			var connectAllowed = CheckAvailabilityInternal(remoteAddress.Host, remoteAddress.Port, role, out information);

			switch (connectAllowed)
			{

				case ClientCheckResult.ProtocolMismatch:
					throw new CommunicationException(
						"The server reports a protocol version that is not compatible with this client.\n" + information);
				case ClientCheckResult.LoginDisallowed:
					throw new CommunicationException("The client is not allowed to login.\n" + information);
				case ClientCheckResult.ServerOffline:
					throw new CommunicationException("The server is not responding to network requests.\n" + information);
			}

			_host = remoteAddress.Host;
			_port = remoteAddress.Port;
			_role = role;
			// The stored description is never null, so Reconnect can send it as it is.
			_description = description ?? String.Empty;
			logger.Info(
				"Connecting client '{3}' to {0}:{1}, role '{2}', transport '{4}'.", host, port, role, description, transportFactory.TransportProtocol);

			OpenProxy(remoteAddress);

			var success = false;
			try
			{
				try
				{
					// AuthenticationToken is evaluated from the old id before the assignment. If
					// the server returns a different id, the setter clears the token, so its next
					// use derives it from the new id.
					ClientId = soapClient.OpenClientSession(ClientId, AuthenticationToken, role, description ?? String.Empty);
					
					logger.Info("Opened client session for client {0} with role {1}.", ClientId, role);
					success = true;

					connectionEndpoint = remoteAddress;
					Role = role;
				}
				catch (FaultException faultEx)
				{
					ResurrectInnerException(faultEx);
				}
			}
			catch
			{
				if (success)
				{
					try
					{
						soapClient.CloseClientSession(ClientId);
					}
					catch
					{
					}
				}
				throw;
			}
		}


		/// <summary>
		/// Enables optional server event types only when the server reports the matching protocol
		/// features. It then starts the channel observer, the event dispatcher at the stored host
		/// and port, and the status dispatcher, and finally registers the built-in event consumers.
		/// </summary>
		private void StartEventingServices()
		{
			// None of these event types is requested from a server without
			// V24MachineObjectDataWithParent.
			if (Features.IsActive(ProtocolFeatures.V24MachineObjectDataWithParent))
			{
				var notificationEvents = new List<string>();

				if (Features.IsActive(ProtocolFeatures.V24GetMachineObjectByGuid))
				{
					notificationEvents.Add("SequenceStarted");
					notificationEvents.Add("SequenceFinished");
				}
				if (Features.IsActive(ProtocolFeatures.V31RegisterExternalActivities))
				{
					notificationEvents.Add("ActivityChanged");
				}
				if (Features.IsActive(ProtocolFeatures.V41DualHeadScheduler))
				{
					notificationEvents.Add("InjectedSignalSet");
				}
				if (Features.IsActive(ProtocolFeatures.V41PayloadOptimization))
				{
					notificationEvents.Add("LogbookEntryAdded");
				}

				// A failure to enable these types is only logged, so connecting continues without
				// them.
				if (notificationEvents.Any())
				{
					try
					{
						ClientProxy.EnableEventTypesForClient(ClientId, notificationEvents.ToArray());
					}
					catch (Exception e)
					{
						logger.Error("Cannot enable {0} Events! {1}", String.Join(",", notificationEvents.ToArray()), e.Message);
					}
				}
			}

			channelObserver.Start();
			eventDispatcher.SetEndpoint(_host, _port);
			eventDispatcher.Start();

			statusDispatcher.RemoteHost = _host;
			statusDispatcher.Start();

			statusDispatcher.Connect();
			RegisterEventConsumers();
		}

		/// <summary>
		/// Each consumer casts the event detail to the web-service type it expects and returns
		/// silently on a mismatch. It then converts the detail into API objects and raises the
		/// matching event of this class.
		/// </summary>
		private void RegisterEventConsumers()
		{
			eventDispatcher.RegisterConsumer("OperationModeChanged", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as PalPlusWebservice.StateDescriptionEventArgsType;
				if (eventArgs == null)
					return;
				var stateDescription = DataObjectFactory.CreateStateDescription(eventArgs.StateDescription);
				logger.Trace("OperationModeChanged:" + stateDescription);
				OnOperationModeChanged(new StateDescriptionEventArgs(stateDescription));
			}));

			eventDispatcher.RegisterConsumer("NotificationReceived", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as NotificationEventArgsType;
				if (eventArgs == null)
					return;
				try
				{
					// Enum.Parse throws ArgumentException for an event name missing from the
					// Notification enum, and such notifications are dropped.
					OnNotificationReceived(new NotificationEventArgs((Notification)Enum.Parse(typeof(Notification), eventArgs.@event)));
				}
				catch (ArgumentException)
				{
				}
			}));

			eventDispatcher.RegisterConsumer("SystemAlarmsChanged", new EventProcessorDelegate((message, detailElement) =>
			{
				OnSystemAlarmsChanged();
			}));

			eventDispatcher.RegisterConsumer("StatusMessageChanged", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as PalPlusWebservice.StatusMessageEventArgsType;
				if (eventArgs == null)
					return;
				var arguments = new List<object>();
				if (eventArgs.Items != null)
				{
					foreach (var item in eventArgs.Items)
					{
						arguments.Add(DataObjectFactory.ToFormattableArgument(item));
					}
				}
				// A missing context becomes Guid.Empty; a context that is present must be a
				// parsable Guid string.
				var context = eventArgs.context != null ? new Guid(eventArgs.context) : Guid.Empty;
				OnStatusMessageChanged(new StatusEventArgs(new StatusMessage(context, eventArgs.key, eventArgs.message, arguments.ToArray(), eventArgs.displaydurationms)));
			}));

			eventDispatcher.RegisterConsumer("MachineObjectChanged", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as PalPlusWebservice.MachineObjectEventArgsType;
				if (eventArgs == null)
					return;
				// The object's description is looked up by name through
				// GetMachineObjectDescription, from the mirror or from the server.
				var machineObject = DataObjectFactory.CreateMachineObject(GetMachineObjectDescription(eventArgs.ModifiedMachineObject.descriptionName), eventArgs.ModifiedMachineObject);
				var changedType = (MachineObjectChangedType)Enum.Parse(typeof(MachineObjectChangedType), eventArgs.changedType);
				var parent = DataObjectFactory.CreateMachineObjectReference(eventArgs.Parent);
				OnMachineObjectChanged(new MachineObjectEventArgs(machineObject, parent, changedType));
			}));

			eventDispatcher.RegisterConsumer("ActivityChanged", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as PalPlusWebservice.ActivityEventArgsType;
				if (eventArgs == null)
					return;
				// Activities unknown to the local description source fall back to a description
				// built from the event payload.
				var activityDescription = GetActivityDescription(eventArgs.ModifiedActivity.name);
				if (activityDescription == null)
				{
					activityDescription = DataObjectFactory.CreateActivityDescription(eventArgs.ModifiedActivity);
				}
				var changedType = (ActivityChangedType)Enum.Parse(typeof(ActivityChangedType), eventArgs.changedType);
				OnActivityChanged(new ActivityEventArgs(activityDescription, changedType));
			}));

			eventDispatcher.RegisterConsumer("LogbookEntryAdded", new EventProcessorDelegate((message, detailElement) =>
			{
				var eventArgs = detailElement as PalPlusWebservice.LogbookEntryCreatedEventArgsType;
				if (eventArgs == null)
					return;
				var entry = new LogbookEntryData(new Guid(eventArgs.Entry.id), eventArgs.Entry.message, eventArgs.Entry.messageType, eventArgs.Entry.timeStamp, eventArgs.Entry.utcOffsetInHours);
				OnLogbookEntryAdded(new LogbookEntryCreatedEventArgs(entry));
			}));
		}

		/// <summary>
		/// Reads the server's protocol information, which carries the description version. The
		/// three description sets are then fetched from the server, unless the local cache could be
		/// loaded for that version.
		/// </summary>
		private void GetProtocolFeatureInfoAndUpdateDescriptionCache()
		{
			var protocolInfo = _remoteConfigurationDataService.UpdateFeaturesAndGetProtocolInfo();
			if (MustLoadDescriptions(protocolInfo))
				LoadDescriptions(protocolInfo);
		}

		/// <summary>
		/// Returns false only when three things hold: Settings enable the description cache, the
		/// cache reports valid data, and LoadCache succeeds for the server's DescriptionVersion,
		/// which serves as the cache id.
		/// </summary>
		private bool MustLoadDescriptions(ProtocolInformationWrapper protocolInfo)
		{
			bool useCache = Settings.UseObjectsDescriptionCache && _descriptionDataCache.HasValidDataCache;

			string cacheId = protocolInfo.DescriptionVersion;


			if (useCache && _descriptionDataCache.LoadCache(cacheId))
			{
				// loaded from cache
				return false;
			}
			// or has to be reloaded
			return true;
		}

		/// <summary>
		/// Fetches activity, machine-object and capability descriptions in that order. It then
		/// saves the cache in a background task, keyed by the same description version, without
		/// waiting for it; a save error is only logged. The traced time covers the fetches, not the
		/// save.
		/// </summary>
		private void LoadDescriptions( ProtocolInformationWrapper protocolInfo)
		{
			var sw = System.Diagnostics.Stopwatch.StartNew();
			_remoteConfigurationDataService.FetchActivityDescriptions();
			_remoteConfigurationDataService.FetchMachineObjectDescriptions();
			_remoteConfigurationDataService.FetchCapabilityDescriptions();

			// trigger writing local cache in background task
			bool useDataDescriptionCache = Settings.UseObjectsDescriptionCache && _descriptionDataCache.HasValidDataCache;
			// useDataDescriptionCache is captured before the task starts, so the task does not
			// read Settings again later.
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				try
				{
					if (useDataDescriptionCache)
					{
						_descriptionDataCache.SaveCache(protocolInfo.DescriptionVersion);
					}

				}
				catch (Exception e)
				{
					logger.ErrorException("Cannot write Description Data Cache", e);
				}
			});
			if (logger.IsTraceEnabled)
				logger.Trace("Updated Description Cache in {0} ms", sw.ElapsedMilliseconds);
		}

		/// <summary>
		/// Chooses from the settings whether to mirror. Never turns mirroring off, while Always and
		/// any unlisted mode turn it on. The conditional mode follows the server's
		/// V22MachineDataChangedEventWithParent feature. When mirroring is on, a new mirror is read
		/// from the server; any error ends in the catch, which sets the mirror to null so all later
		/// reads go to the server.
		/// </summary>
		private void UpdateConfigurationMirrorCache()
		{
			switch (_settings.UseConfigurationMirroring)
			{
				case ConfigurationMirroringMode.Never:
					_useConfigurationMirroring = false;
					break;
				case ConfigurationMirroringMode.Always:
					_useConfigurationMirroring = true;
					break;
				case ConfigurationMirroringMode.OnlyIfAutamaticUpdatesAvailableOnRobot:
					_useConfigurationMirroring = _featureManager.IsActive(ProtocolFeatures.V22MachineDataChangedEventWithParent);
					break;
				default:
					_useConfigurationMirroring = true;
					break;
			}

			if (_useConfigurationMirroring)
			{
				var swConfigurationMirror = System.Diagnostics.Stopwatch.StartNew();
				swConfigurationMirror.Reset();
				swConfigurationMirror.Start();

				try
				{
					var offline = new OfflineMachineConfigurationDataService { SynchronizedParameterFragment = ParameterFragment.MemoryRead };
					try
					{
						// ReadConfiguration also receives this object. The flag makes any
						// GetSystemSettings call during the read go to the server, not to a mirror
						// that may still hold a configuration loaded earlier by PreConnect.
						DoNotUseSystemSettingsCache = true;
						offline.ReadConfiguration(_remoteConfigurationDataService, this);
					}
					finally
					{
						DoNotUseSystemSettingsCache = false;
					}

					// The old mirror is replaced only after a complete read, so this path never
					// exposes a half-filled mirror to readers.
					_configurationMirrorObjectCache = offline;

					// Started in the background and not awaited.
					SaveMirrorToRecentConfigurationsAsync();
					if (logger.IsTraceEnabled)
						logger.Trace("Loaded Objects in {0} ms", swConfigurationMirror.ElapsedMilliseconds);
				}
				catch (Exception e)
				{
					logger.Error("Cannot load object into cache!" + e.Message);
					_configurationMirrorObjectCache = null;
				}
				if (logger.IsTraceEnabled)
					logger.Trace("Updated Configuration Mirror Cache in {0} ms", swConfigurationMirror.ElapsedMilliseconds);
			}
		}

		/// <summary>
		/// Writes the current mirror, gzip-compressed, to a recent-configurations file named from
		/// the host, the system name and the product version. It does nothing when mirroring is set
		/// to Never or no mirror exists. Write errors are logged, not thrown, and callers do not
		/// wait for the task.
		/// </summary>
		private System.Threading.Tasks.Task SaveMirrorToRecentConfigurationsAsync()
		{
			return System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				if (Settings.UseConfigurationMirroring == ConfigurationMirroringMode.Never)
					return;
				if (_configurationMirrorObjectCache == null)
					return;

				var systemInformation = GetSystemInformation();
				// save realtime mirror to recents configurations
				var configurationFileName = RecentConnectionsHelper.GetRecentConfigurationFileName(
						_host, systemInformation.Name, systemInformation.ProductVersion);

				try
				{

					using (var stream = File.Create(RecentConnectionsHelper.GetRecentConfigurationsFilePath(configurationFileName)))
					{
						using (var offlineDataProvider = new GZipOfflineDataProvider(stream))
						{
							_configurationMirrorObjectCache.WriteConfiguration(offlineDataProvider);
						}
					}
					logger.Debug("Updated configuration mirror :" + configurationFileName);
				}
				catch (Exception e)
				{
					logger.Error("Updated configuration mirror failed for" + configurationFileName + "!  " + e.Message);
				}
			});

		}

		/// <summary>
		/// From Closed, it only leaves the Offline state of PreConnect. Otherwise it saves the
		/// mirror in the background, moves to Closing, detaches status and data-log subscriptions,
		/// and closes the server session. It then releases waiters and stops the dispatchers and
		/// the observer. The finally block always closes the proxy, sets Closed and reports
		/// completion of its 6 progress pulses.
		/// </summary>
		public void Disconnect()
		{
			logger.Debug("Disconnect currState:" + ChannelState);
			if (ChannelState == ChannelState.Closed)
			{
				if (ConnectionState == ConnectionState.Offline)
				{
					ConnectionState = ConnectionState.Disconnected;
				}
				return;
			}


			using (var metronome = new NotificationMetronome(this, 6))
			{
				// The returned operator is not disposed. The finally block calls Stop directly,
				// which commits 5 pulses before Finally adds the sixth.
				metronome.Start(5, "Disconnecting ...");
				// save realtime mirror to recents configurations
				SaveMirrorToRecentConfigurationsAsync();
				// The state before Closing decides whether server-side cleanup is tried: after a
				// fault, the data-log unsubscribe and the session close are skipped.
				var curState = ChannelState;
				try
				{
					ChannelState = ChannelState.Closing;


					try
					{
						// Status data and data-log subscriptions are detached first; a failure
						// here is logged and does not stop the shutdown.
						statusDispatcher.Disconnect();
						if (curState != ChannelState.Faulted)
						{
							_dataLogsMediator.Unsubscribe();
						}
					}
					catch (Exception e)
					{
						logger.ErrorException("Unable to diconnect status dispatcher or DataLogsMediator state:" + curState, e);
					}

					// Errors of the listed types while closing the session are ignored, so the
					// local shutdown below still runs.
					try
					{
						if (soapClient != null && curState != ChannelState.Faulted)
						{
							soapClient.CloseClientSession(ClientId);
							logger.Info("Closed client session for client {0} with role {1}.", ClientId, _role);
						}
					}
					catch (PalException)
					{
					}
					catch (TimeoutException)
					{
					}
					catch (CommunicationException)
					{
					}
					catch (System.ObjectDisposedException)
					{
					}

					// Releases any thread blocked in CheckOrWait before the dispatchers stop. When
					// ConnectionState later changes to Disconnected, the handle is reset again, so
					// later waiters block until the next connect.
					channelReady.Set();
					eventDispatcher.Stop();
					statusDispatcher.Stop();
					channelObserver.Stop();
				}
				finally
				{
					// Runs even when the steps above threw, so the proxy is closed and the channel
					// ends Closed in every case.
					CloseProxy();

					metronome.Stop();
					ChannelState = ChannelState.Closed;
					if (ConnectionState == ConnectionState.Offline)
					{
						ConnectionState = ConnectionState.Disconnected;
					}

					metronome.Finally("Disconnected");
					logger.Debug("Disconnected:");

				}
			}
		}
		#endregion
		/// <summary>
		/// Resets the progress display to 0 of 0, then always throws a CommunicationException that
		/// wraps the cause, so the caller never continues past it.
		/// </summary>
		private void RaiseCommunicationError(string message, Exception e)
		{
			NotifyStatusUpdated(new ConnectionProgressEventArgs(string.Empty, 0, 0));
			throw new CommunicationException(message, e);
		}

		/// <summary>
		/// Raises ConnectionProgressUpdated synchronously on the calling thread. During a metronome
		/// step, the ticks come from a Threading.Timer callback on a thread-pool thread.
		/// </summary>
		internal void NotifyStatusUpdated(ConnectionProgressEventArgs args)
		{
			if (ConnectionProgressUpdated != null)
			{
				ConnectionProgressUpdated(this, args);
			}
		}

		/// <summary>
		/// Reconnecting counts as connected here, unlike KeepAlive, which requires Connected.
		/// </summary>
		public override bool IsConnected
		{
			get
			{
				return connectionState == ConnectionState.Connected || connectionState == ConnectionState.Reconnecting;
			}
		}

		public bool AutoReconnect
		{
			get
			{
				return autoReconnect;
			}
			set
			{
				autoReconnect = value;
			}
		}

		private string _role;

		public event EventHandler<ConnectionStateEventArgs> ConnectionStateChanged;
		public event EventHandler<ConnectionProgressEventArgs> ConnectionProgressUpdated;

		private ConnectionState connectionState;
		/// <summary>
		/// Only this class changes it. Entering Connected sets channelReady; Disconnected,
		/// Reconnecting and Offline reset it; InternalConnected leaves it alone. The change event
		/// is raised only on a real change, after the field has been updated.
		/// </summary>
		public ConnectionState ConnectionState
		{
			get
			{
				return connectionState;
			}
			private set
			{
				if (connectionState != value)
				{
					logger.Info("Changing connection state to: {0}", value);

					var oldState = connectionState;
					connectionState = value;

					if (value == ConnectionState.Connected)
					{
						channelReady.Set();
					}
					else if (value == ConnectionState.Disconnected || value == ConnectionState.Reconnecting || value == ConnectionState.Offline)
					{
						channelReady.Reset();
					}

					if (ConnectionStateChanged != null)
					{
						ConnectionStateChanged(this, new ConnectionStateEventArgs(oldState, value));
					}
				}
			}
		}

		private ChannelState channelState;
		/// <summary>
		/// Drives ConnectionState: Closed maps to Disconnected except while Offline, and Faulted
		/// maps to Reconnecting. Opened maps to Connected only when it follows Opening, which is
		/// why Reconnect passes through Opening; Opening and Closing change nothing.
		/// ConnectionState and its event are updated before the channelState field, so
		/// ConnectionStateChanged handlers still read the old ChannelState.
		/// </summary>
		public ChannelState ChannelState
		{
			get
			{
				return channelState;
			}
			set
			{
				if (channelState != value)
				{
					logger.Info("Channel state: {0}", value);
					var oldChannelState = channelState;
					if (value == ChannelState.Closed)
					{
						if (ConnectionState != ConnectionState.Offline)
						{
							ConnectionState = ConnectionState.Disconnected;
						}
					}
					else
					{
						if (oldChannelState == ChannelState.Opening && value == ChannelState.Opened)
						{
							ConnectionState = ConnectionState.Connected;
						}
						else
						{
							if (value == ChannelState.Faulted)
							{
								ConnectionState = ConnectionState.Reconnecting;
							}
						}
					}
					channelState = value;
				}
			}
		}

		private readonly System.ServiceModel.Channels.Binding clientBinding;

		/// <summary>
		/// Set only after a session has been opened; the parameterless CreateProxy,
		/// ApplySubscription and GetLocalAddress build on it.
		/// </summary>
		private Uri connectionEndpoint;

		public override Uri ConnectedEndpoint
		{
			get { return connectionEndpoint; }
		}

		public string Role { get; private set; }

		/// <summary>
		/// Lets callers attach handlers for further server event types by name, through the same
		/// dispatcher that carries the built-in consumers.
		/// </summary>
		public void RegisterEventConsumer(string type, Action<object, object> consumer)
		{
			eventDispatcher.RegisterConsumer(type, new EventProcessorDelegate(consumer));
		}

		public void UnregisterEventConsumer(string type)
		{
			eventDispatcher.UnregisterConsumer(type);
		}

		private readonly IChannelObserver channelObserver;

		/// <summary>
		/// Targets the endpoint of the opened session, so it works only after a successful connect.
		/// </summary>
		PalPlusMachineWebserviceSoapClient IClientProxyFactory<PalPlusMachineWebserviceSoapClient>.CreateProxy()
		{
			return ((IClientProxyFactory<PalPlusMachineWebserviceSoapClient>)this).CreateProxy(new EndpointAddress(connectionEndpoint));
		}

		/// <summary>
		/// For the SOAP transport, a MessageHeaderBehavior carrying ClientId is added to the
		/// endpoint. Guid is a value type, so the behavior receives the id that is current at
		/// creation time.
		/// </summary>
		PalPlusMachineWebserviceSoapClient IClientProxyFactory<PalPlusMachineWebserviceSoapClient>.CreateProxy(EndpointAddress endpointAddress)
		{
			var soapClient = new PalPlusMachineWebserviceSoapClient(clientBinding, endpointAddress);
			if (transportFactory.TransportProtocol == TransportProtocol.Soap)
			{
				// has to applied here, the classes OperationContract have to be be partial
				soapClient.ChannelFactory.Endpoint.Behaviors.Add(
						new MessageHeaderBehavior(ClientId));
			}
			return soapClient;
		}
		#region Service Implementation

		private bool _disposed;

		/// <summary>
		/// The argument is not used. The answer reflects only this client's ConnectionState, and
		/// Reconnecting counts as not alive.
		/// </summary>
		public bool KeepAlive(Guid clientId)
		{
			return ConnectionState == ConnectionState.Connected;
		}

		/// <summary>
		/// Blocks without a timeout until channelReady is set.
		/// </summary>
		bool IConnectionContext.CheckOrWait()
		{
			return channelReady.WaitOne();
		}

		bool IConnectionContext.Check()
		{
			// Polls the handle without waiting.
			return channelReady.WaitOne(0, false);
		}

		/// <summary>
		/// Exposes this object as the connection context, whose checks wait on or poll
		/// channelReady.
		/// </summary>
		public IConnectionContext ConnectionContext
		{
			get { return this; }
		}

		public bool IsDisposed
		{
			get { return _disposed; }
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The flag is set first and again in finally, so a second Dispose, or one after a failing
		/// step, does nothing. Disposing stops the dispatchers and the observer, releases
		/// CheckOrWait waiters and closes the proxy. It does not close the server session; only
		/// Disconnect does that.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				try
				{
					if (disposing)
					{
						_disposed = true;
						eventDispatcher.Dispose();
						statusDispatcher.Dispose();
						channelObserver.Dispose();
						channelReady.Set();
						CloseProxy();
					}
				}
				finally
				{
					_disposed = true;
				}
			}
		}

		public event EventHandler<StatusEventArgs> StatusMessageChanged;
		public event EventHandler<MachineObjectEventArgs> MachineObjectChanged;
		public event EventHandler<ActivityEventArgs> ActivityChanged;
		public event EventHandler<NotificationEventArgs> NotificationReceived;
		public event EventHandler<LogbookEntryCreatedEventArgs> NewEntryAdded;
		public event EventHandler<StateDescriptionEventArgs> OperationModeChanged;
		public event EventHandler SystemAlarmsChanged;

		#region Logbook

		public bool TryDeleteEntry(Guid entryId)
		{
			CheckConnected();
			return Call(() => soapClient.TryDeleteEntry(entryId));
		}

		/// <summary>
		/// Unlike the other logbook calls, this one runs no CheckConnected first.
		/// </summary>
		public IEnumerable<DateTime> GetActivityDates()
		{
			return Call(() => soapClient.GetActivityDates()).ToList();
		}

		/// <summary>
		/// The logbook reads share one pattern: CheckConnected, then the proxy call through Call,
		/// then conversion of each entry. Each entry's string id is parsed into a Guid along the
		/// way.
		/// </summary>
		public IEnumerable<ILogbookEntry> GetAllEntriesOfType(SystemMessageSeverity type)
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetAllLogbookEntriesOfType(type)))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		public IEnumerable<ILogbookEntry> GetNewestEntries(int count)
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetNewestLogbookEntries(count)))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		public IEnumerable<ILogbookEntry> GetNewestEntriesOfType(int count, SystemMessageSeverity type)
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetNewestLogbookEntriesOfType(count, type)))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		public IEnumerable<ILogbookEntry> GetOldestEntries(int count)
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetOldestLogbookEntries(count)))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		public IEnumerable<ILogbookEntry> GetOldestEntriesOfType(int count, SystemMessageSeverity type)
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetOldestLogbookEntriesOfType(count, type)))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		/// <summary>
		/// The entries are fetched at once, but the Select is lazy. Conversion to LogbookEntryData
		/// therefore runs again on each enumeration of the returned sequence.
		/// </summary>
		public IEnumerable<ILogbookEntry> GetEntriesFromDay(DateTime day)
		{
			CheckConnected();
			return Call(() => soapClient.GetEntriesFromDay(day))
				.Select(entry => (ILogbookEntry)new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
		}

		public IEnumerable<ILogbookEntry> GetAllEntries()
		{
			CheckConnected();
			var results = new List<ILogbookEntry>();
			foreach (PalPlusWebservice.LogbookEntryType entry in Call(() => soapClient.GetAllLogbookEntries()))
			{
				results.Add(new LogbookEntryData(new Guid(entry.id), entry.message, entry.messageType, entry.timeStamp, entry.utcOffsetInHours));
			}
			return results;
		}

		public void OnLogbookEntryAdded(LogbookEntryCreatedEventArgs args)
		{
			if (NewEntryAdded != null)
			{
				NewEntryAdded(this, args);
			}
		}

		#endregion Logbook

		#region Machine Control

		public void StopAllCurrentlyRunningIdleDrifts()
		{
			Call(() => soapClient.StopAllCurrentlyRunningIdleDrifts());
		}

		public void ActivateServiceLock(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.ActivateServiceLock(clientId));
		}

		public void ReleaseServiceLock(Guid clientId)
		{
			throw new NotSupportedException("Service Lock cannot be released by a remote client.");
		}

		public bool CheckServiceLockAvailable(Guid clientId)
		{
			CheckConnected();
			return Call(() => soapClient.CheckServiceLockAvailable(clientId));
		}

		public StateDescription GetStateDescription()
		{
			CheckConnected();
			return Call(() => DataObjectFactory.CreateStateDescription(soapClient.GetStateDescription()));
		}

		public void EnterOperationSetupMode(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.EnterOperationSetupMode(clientId));
		}

		public void EnterBackupRestoreMode(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.EnterBackupRestoreMode(clientId));
		}

		public void EnterActivityExecutionMode(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.EnterActivityExecutionMode(clientId));
		}

		public void SetExclusiveAccess(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.SetExclusiveAccess(clientId));
		}

		public void SetSharedAccess(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.SetSharedAccess(clientId));
		}

		public bool LockResource(Guid clientId, RobotResources resource)
		{
			CheckConnected();
			return Call(() => soapClient.LockResource(clientId, resource));
		}

		public bool UnlockResource(Guid clientId, RobotResources resource)
		{
			CheckConnected();
			return Call(() => soapClient.UnlockResource(clientId, resource));
		}

		/// <summary>
		/// Unlike LockResource, this runs no CheckConnected first.
		/// </summary>
		public bool CanLockResource(Guid clientId, RobotResources resources)
		{
			return Call(() => soapClient.CanLockResource(clientId, resources));
		}

		public RobotResources GetLockResource(Guid clientId)
		{
			// The web service reports the locked resources with the state description only.
			return GetStateDescription().LockedResources;
		}

		/// <summary>
		/// The server identifies the chosen action by its position in message.AvailableActions,
		/// compared with Equals. For actions [A, B, C] and alarmAction B, index 1 is sent. An
		/// action that is not in the list throws PalInvalidResourceException, and nothing is sent.
		/// </summary>
		public void ResolveAlarm(ISystemMessage message, MessageAction alarmAction)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			if (alarmAction == null)
			{
				throw new ArgumentNullException("alarmAction");
			}

			CheckConnected();

			bool actionFound = false;
			int actionIndex = 0;
			foreach (MessageAction availableAction in message.AvailableActions)
			{
				if (availableAction.Equals(alarmAction))
				{
					actionFound = true;
					break;
				}
				actionIndex++;
			}

			if (actionFound)
			{
				Call(() => soapClient.ResolveAlarm(message.Id, actionIndex));
				return;
			}

			throw new PalInvalidResourceException("invalid alarmAction specified");
		}

		/// <summary>
		/// Write-only: each assignment goes straight to the server, and nothing is kept locally.
		/// </summary>
		public bool IsTerminalOperation
		{
			set
			{
				CheckConnected();
				Call(() => soapClient.SetIsTerminalOperation(value));
			}
		}

		public void EnableCollisionAvoidance()
		{
			CheckConnected();
			Call(() => soapClient.EnableCollisionAvoidance(true));
		}

		public void DisableCollisionAvoidance()
		{
			CheckConnected();
			Call(() => soapClient.EnableCollisionAvoidance(false));
		}

		public bool IsToolEepromAccessEnabled(MachineObjectReference robotArm)
		{
			CheckConnected();
			ReferenceType robotArmReference = XmlObjectFactory.CreateMachineObjectReference(robotArm);
			return Call(() => soapClient.IsToolEepromAccessEnabled(robotArmReference));
		}

		public void EnableToolEepromAccess(MachineObjectReference robotArm)
		{
			CheckConnected();
			ReferenceType robotArmReference = XmlObjectFactory.CreateMachineObjectReference(robotArm);
			Call(() => soapClient.EnableToolEepromAccess(robotArmReference));
		}

		public void DisableToolEepromAccess(MachineObjectReference robotArm)
		{
			CheckConnected();
			ReferenceType robotArmReference = XmlObjectFactory.CreateMachineObjectReference(robotArm);
			Call(() => soapClient.DisableToolEepromAccess(robotArmReference));
		}

		public AccessLevels CheckAccessLevels()
		{
			return Call(() => soapClient.CheckAccessLevels());
		}

		private void OnOperationModeChanged(StateDescriptionEventArgs args)
		{
			if (OperationModeChanged != null)
			{
				OperationModeChanged(this, args);
			}
		}

		private void OnSystemAlarmsChanged()
		{
			if (SystemAlarmsChanged != null)
			{
				SystemAlarmsChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises NotificationReceived, which includes the handler this class subscribed to itself.
		/// A DisconnectRequested raised here therefore also triggers the disconnect handling.
		/// </summary>
		internal void OnNotificationReceived(NotificationEventArgs args)
		{
			if (NotificationReceived != null)
			{
				NotificationReceived(this, args);
			}
		}

		#endregion Machine Control

		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Reports the chosen mode even when the mirror failed to load; UseConfigurationMirroring
		/// additionally checks that a mirror exists.
		/// </summary>
		public bool UsesConfigurationCache
		{
			get { return _useConfigurationMirroring; }
		}

		/// <summary>
		/// This method and the similar lookups below read from the mirror when one is active and
		/// from the server otherwise. They do not look at the Offline state.
		/// </summary>
		public ISystemInformation GetSystemInformation()
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetSystemInformation();
			}
			else
			{
				return _remoteConfigurationDataService.GetSystemInformation();
			}
		}

		public IEnumerable<IMachineObjectData> GetMachineObjectByName(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectByName(name);
			}

			return _remoteConfigurationDataService.GetMachineObjectByName(name);
		}

		public IEnumerable<IMachineObjectData> GetMachineObjectByName(IEnumerable<string> pathNames)
		{
			if (pathNames == null)
			{
				throw new ArgumentNullException("pathNames");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectByName(pathNames);
			}

			return _remoteConfigurationDataService.GetMachineObjectByName(pathNames);
		}

		public IEnumerable<string> GetMachineObjectPath(MachineObjectReference reference)
		{
			if (reference == null)
				throw new ArgumentNullException("reference");
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectPath(reference);
			}
			return _remoteConfigurationDataService.GetMachineObjectPath(reference);
		}
		#region MachineObject

		/// <summary>
		/// With updateCache false, this is the ordinary lookup. With true, it always asks the
		/// server, passes updateCache on, and writes the result into the mirror; this path does not
		/// check the Offline state.
		/// </summary>
		public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment, bool updateCache)
		{
			if (objectReference == null)
			{
				throw new ArgumentNullException("objectReference");
			}
			if (objectReference.IsDescriptionReference || objectReference.IsCapabilityReference)
			{
				throw new PalAmbiguousResourceException("The specified MachineObjectReference does not reference a single MachineObject");
			}
			if (updateCache == false)
			{
				return GetMachineObject(objectReference, parameterFragment);
			}
			else
			{
				var result = _remoteConfigurationDataService.GetMachineObject(objectReference, parameterFragment, true);
				if (result != null)
				{
					UpdateConfigurationMirror(new[] { result }, parameterFragment);
				}
				return result;
			}
		}

		/// <summary>
		/// Decides whether a read uses the mirror: never without a mirror, always while Offline,
		/// and otherwise only when the request lacks the HardwareRead flag. For example, MemoryRead
		/// while online uses the mirror, but MemoryRead with HardwareRead goes to the server.
		/// </summary>
		private bool CheckUseConfigurationMirror(ParameterFragment parameterFragment)
		{
			if (!UseConfigurationMirroring)
				return false;
			if (connectionState == ConnectionState.Offline)
				return true;

			if (parameterFragment.HasFlag(ParameterFragment.HardwareRead))
				return false;
			return true;
		}

		/// <summary>
		/// Reads from the mirror first when CheckUseConfigurationMirror allows it. A miss falls
		/// through to the server, except while Offline, where the method returns null. A result
		/// from the server is copied into the mirror.
		/// </summary>
		public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment)
		{
			if (objectReference == null)
			{
				throw new ArgumentNullException("objectReference");
			}
			if (objectReference.IsDescriptionReference || objectReference.IsCapabilityReference)
			{
				throw new PalAmbiguousResourceException("The specified MachineObjectReference does not reference a single MachineObject");
			}

			if (CheckUseConfigurationMirror(parameterFragment))
			{
				var objectMirror = _configurationMirrorObjectCache.GetMachineObject(objectReference, parameterFragment);
				// A null from the mirror is treated as a miss, and the server is asked next.
				if (objectMirror != null)
					return objectMirror;
			}

			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;

			var result = _remoteConfigurationDataService.GetMachineObject(objectReference, parameterFragment);
			if (result != null)
			{
				UpdateConfigurationMirror(new[] { result }, parameterFragment);
			}
			return result;
		}

		/// <summary>
		/// Guid.Empty is rejected with ArgumentNullException. The lookup order is the same as in
		/// the reference overload.
		/// </summary>
		public IMachineObjectData GetMachineObject(Guid objectId, ParameterFragment parameterFragment)
		{
			if (Guid.Empty == objectId)
			{
				throw new ArgumentNullException("objectId");
			}

			if (CheckUseConfigurationMirror(parameterFragment))
			{
				var objectMirror = _configurationMirrorObjectCache.GetMachineObject(objectId, parameterFragment);
				if (objectMirror != null)
					return objectMirror;
			}

			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;

			var result = _remoteConfigurationDataService.GetMachineObject(objectId, parameterFragment);
			if (result != null)
			{
				UpdateConfigurationMirror(new[] { result }, parameterFragment);
			}
			return result;
		}

		/// <summary>
		/// Same order as GetMachineObject, but the parent fetched from the server is not written
		/// into the mirror.
		/// </summary>
		public IMachineObjectData GetMachineObjectParent(IMachineObjectData childObject, ParameterFragment parameterFragment)
		{
			if (childObject == null)
			{
				throw new ArgumentNullException("childObject");
			}
			if (CheckUseConfigurationMirror(parameterFragment))
			{
				var parentMirror = _configurationMirrorObjectCache.GetMachineObjectParent(childObject, parameterFragment);
				if (parentMirror != null)
					return parentMirror;
			}
			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;

			return _remoteConfigurationDataService.GetMachineObjectParent(childObject, parameterFragment);
		}

		/// <summary>
		/// Writes only objects fetched with every bit of the mirror's synchronized fragment; both
		/// places that create a mirror here set that fragment to MemoryRead. Data read with a
		/// narrower fragment never overwrites the mirror.
		/// </summary>
		private void UpdateConfigurationMirror(IEnumerable<IMachineObjectData> objects, ParameterFragment dataLevelOfTheObjects)
		{
			if (UseConfigurationMirroring)
			{

				ParameterFragment fragment = _configurationMirrorObjectCache.SynchronizedParameterFragment;
				if (dataLevelOfTheObjects.HasFlag(fragment))
				{
					_configurationMirrorObjectCache.UpdateConfiguration(objects);
				}
			}
		}

		public IMachineObjectData GetMachineObject(MachineObjectReference objectReference)
		{
			return GetMachineObject(objectReference, ParameterFragment.MemoryRead);
		}

		public bool HasMachineObject(MachineObjectReference objectReference)
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.HasMachineObject(objectReference);
			}

			return _remoteConfigurationDataService.HasMachineObject(objectReference);
		}

		/// <summary>
		/// Created on the server first, then added to the mirror as MemoryRead data.
		/// </summary>
		public IMachineObjectData CreateMachineObject(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}
			var newMO = _remoteConfigurationDataService.CreateMachineObject(reference);
			UpdateConfigurationMirror(new[] { newMO }, ParameterFragment.MemoryRead);
			return newMO;
		}

		public IMachineObjectData CreateMachineObject(MachineObjectReference child, MachineObjectReference parent)
		{
			return CreateMachineObject(child, parent, null);
		}

		public IMachineObjectData CreateMachineObject(MachineObjectReference child, MachineObjectReference parent, Guid? newObjectId)
		{
			if (child == null)
			{
				throw new ArgumentNullException("child");
			}
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}
			var newMO = _remoteConfigurationDataService.CreateMachineObject(child, parent, newObjectId);
			UpdateConfigurationMirror(new[] { newMO }, ParameterFragment.MemoryRead);
			return newMO;
		}

		public IMachineObjectData CopyMachineObject(MachineObjectReference machineObjectSource, MachineObjectReference machineObjectTarget)
		{
			if (machineObjectSource == null)
			{
				throw new ArgumentNullException("machineObjectSource");
			}
			if (machineObjectTarget == null)
			{
				throw new ArgumentNullException("machineObjectTarget");
			}
			var newMO = _remoteConfigurationDataService.CopyMachineObject(machineObjectSource, machineObjectTarget);
			UpdateConfigurationMirror(new[] { newMO }, ParameterFragment.MemoryRead);
			return newMO;
		}

		/// <summary>
		/// Vials are created on the server only; the mirror is not touched.
		/// </summary>
		public MachineObjectReference CreateVial(MachineObjectReference target, int index, uint sampleScopeId)
		{
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}
			return _remoteConfigurationDataService.CreateVial(target, index, sampleScopeId);
		}

		/// <summary>
		/// Volatile objects are always read from the server and never stored in the mirror.
		/// </summary>
		public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, uint sampleScopeId)
		{
			if (machineObjectReference == null)
				throw new ArgumentNullException("machineObjectReference");
			return _remoteConfigurationDataService.GetVolatileObject(machineObjectReference, sampleScopeId);
		}

		public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId)
		{
			if (machineObjectReference == null)
				throw new ArgumentNullException("machineObjectReference");
			return _remoteConfigurationDataService.GetVolatileObject(machineObjectReference, parameterFragment, sampleScopeId);
		}

		/// <summary>
		/// The server deletes first, and the mirror entry is removed only after the server call has
		/// returned.
		/// </summary>
		public void DeleteMachineObject(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}
			_remoteConfigurationDataService.DeleteMachineObject(reference);
			if (UseConfigurationMirroring)
			{
				_configurationMirrorObjectCache.DeleteMachineObject(reference);
			}
		}

		public IEnumerable<IMachineObjectData> GetMachineObjects()
		{
			return GetMachineObjects(ParameterFragment.MemoryRead);
		}

		/// <summary>
		/// Always read from the server, whether or not a mirror exists.
		/// </summary>
		public IEnumerable<InaccessibleSpaceData> GetObstacles()
		{
			if (UseConfigurationMirroring) {}
			return _remoteConfigurationDataService.GetObstacles();
		}

		/// <summary>
		/// Parameter resets go to the server only; the mirror is not touched here.
		/// </summary>
		public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference)
		{
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			_remoteConfigurationDataService.ResetMachineObjectParameters(machineObjectReference);
		}

		public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference, IEnumerable<IParameterDescription> parameters)
		{
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			_remoteConfigurationDataService.ResetMachineObjectParameters(machineObjectReference, parameters);
		}

		public IEnumerable<IMachineObjectData> ImportTemplates(string pathToTemplateDirectory)
		{
			if (pathToTemplateDirectory == null)
			{
				throw new ArgumentNullException("pathToTemplateDirectory");
			}
			return _remoteConfigurationDataService.ImportTemplates(pathToTemplateDirectory);
		}

		public void RegisterTemplates(List<MachineObjectReference> machineObjects)
		{
			if (machineObjects == null)
			{
				throw new ArgumentNullException("machineObjects");
			}
			_remoteConfigurationDataService.RegisterTemplates(machineObjects);
		}

		public void ExportTemplates(List<MachineObjectReference> machineObjects)
		{
			if (machineObjects == null)
			{
				throw new ArgumentNullException("machineObjects");
			}
			_remoteConfigurationDataService.ExportTemplates(machineObjects);
		}

		public void ImportDeviceConfig(List<MachineObjectReference> machineObjects)
		{
			if (machineObjects == null)
			{
				throw new ArgumentNullException("machineObjects");
			}
			_remoteConfigurationDataService.ImportDeviceConfig(machineObjects);
		}

		public void ExportDeviceConfig(List<MachineObjectReference> machineObjects)
		{
			if (machineObjects == null)
			{
				throw new ArgumentNullException("machineObjects");
			}
			_remoteConfigurationDataService.ExportDeviceConfig(machineObjects);
		}

		public void PersistDeviceConfig(List<MachineObjectReference> machineObjects)
		{
			if (machineObjects == null)
			{
				throw new ArgumentNullException("machineObjects");
			}

			_remoteConfigurationDataService.PersistDeviceConfig(machineObjects);
		}

		public Version GetActivityDataVersion()
		{
			return _remoteConfigurationDataService.GetActivityDataVersion();
		}

		public Version GetMachineObjectDataVersion()
		{
			return _remoteConfigurationDataService.GetMachineObjectDataVersion();
		}

		/// <summary>
		/// The mirror is updated before the server call, so it already shows the new signal state
		/// while that call runs.
		/// </summary>
		public void SetSignal(MachineObjectReference inputSignal, bool signalOn)
		{
			if (inputSignal == null)
			{
				throw new ArgumentNullException("inputSignal");
			}
			if (UseConfigurationMirroring)
			{
				_configurationMirrorObjectCache.SetSignal(inputSignal, signalOn);
			}
			_remoteConfigurationDataService.SetSignal(inputSignal, signalOn);
		}

		public void ResetTeachPoints()
		{
			_remoteConfigurationDataService.ResetTeachPoints();
		}

		public void ResetTeachingAndCalibration(string robotArmModuleIdentification)
		{
			_remoteConfigurationDataService.ResetTeachingAndCalibration(robotArmModuleIdentification);
		}

		public void SetStackDrawerMagnetPlateLocation(MachineObjectReference stackDrawer, StackDrawerMagnetPlateLocation location)
		{
			_remoteConfigurationDataService.SetStackDrawerMagnetPlateLocation(stackDrawer, location);
		}

		public string[] GetValveDriveConfigurationFileNames()
		{
			return _remoteConfigurationDataService.GetValveDriveConfigurationFileNames();
		}

		public void SaveValveDriveConfiguration(string filename, byte[] data)
		{
			_remoteConfigurationDataService.SaveValveDriveConfiguration(filename, data);
		}

		public Stream GetValveDriveConfiguration(string filename)
		{
			return _remoteConfigurationDataService.GetValveDriveConfiguration(filename);
		}

		public void DeleteValveDriveConfiguration(string filename)
		{
			_remoteConfigurationDataService.DeleteValveDriveConfiguration(filename);
		}

		#endregion MachineObject

		#region MachineObjectCollection

		/// <summary>
		/// The server list is materialized once with ToList, so the same objects go into the mirror
		/// and back to the caller. While Offline, a request the mirror cannot serve returns null,
		/// not an empty sequence.
		/// </summary>
		public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment)
		{
			if (CheckUseConfigurationMirror(parameterFragment))
			{
				return _configurationMirrorObjectCache.GetMachineObjects(parameterFragment);
			}
			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;

			var result = _remoteConfigurationDataService.GetMachineObjects(parameterFragment).ToList();

			UpdateConfigurationMirror(result, parameterFragment);

			return result;
		}

		public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment, bool recurse)
		{
			if (CheckUseConfigurationMirror(parameterFragment))
			{
				return _configurationMirrorObjectCache.GetMachineObjects(parameterFragment, recurse);
			}
			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;


			var result = _remoteConfigurationDataService.GetMachineObjects(parameterFragment, recurse);

			UpdateConfigurationMirror(result, parameterFragment);

			return result;
		}

		public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference)
		{
			return GetMachineObjects(descriptionReference, ParameterFragment.MemoryRead);
		}

		public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment)
		{
			return GetMachineObjects(descriptionReference, parameterFragment, false);
		}

		/// <summary>
		/// The mirror path runs before the null and connection checks, which apply only on the
		/// server path.
		/// </summary>
		public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment, bool recurse)
		{

			if (CheckUseConfigurationMirror(parameterFragment))
			{
				return _configurationMirrorObjectCache.GetMachineObjects(descriptionReference, parameterFragment, recurse);
			}

			// in offline mode never call the instrument
			if (connectionState == ConnectionState.Offline)
				return null;

			CheckConnected();
			if (descriptionReference == null)
			{
				throw new ArgumentNullException("descriptionReference");
			}
			var result = _remoteConfigurationDataService.GetMachineObjects(descriptionReference, parameterFragment, recurse);

			UpdateConfigurationMirror(result, parameterFragment);

			return result;
		}

		public ITree<MachineObjectReference> GetMachineObjectTree(MachineObjectReference machineObject)
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectTree(machineObject);
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectTree(machineObject);
			}
		}

		public IEnumerable<ITree<MachineObjectReference>> GetMachineObjectTrees()
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectTrees();
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectTrees();
			}
		}

		#endregion MachineObjectCollection

		#region MachineObjectDescription

		public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectDescriptions();
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectDescriptions();
			}
		}

		public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptionsByCapability(string capability)
		{
			if (capability == null)
			{
				throw new ArgumentNullException("capability");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectDescriptionsByCapability(capability);
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectDescriptionsByCapability(capability);
			}
		}

		public IEnumerable<IMachineObjectDescriptionData> GetSupportedMachineObjectChildren(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetSupportedMachineObjectChildren(reference);
			}
			else
			{
				return _remoteConfigurationDataService.GetSupportedMachineObjectChildren(reference);
			}
		}

		public IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName)
		{
			if (string.IsNullOrEmpty(descriptionName))
			{
				throw new ArgumentException("invalid descriptionName specified");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectDescription(descriptionName);
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectDescription(descriptionName);
			}
		}

		#endregion MachineObjectDescription

		#region CapabilityDescription

		public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetCapabilityDescriptions();
			}
			else
			{
				return _remoteConfigurationDataService.GetCapabilityDescriptions();
			}
		}

		public ICapabilityDescriptionData GetCapabilityDescription(string capabilityName)
		{
			if (string.IsNullOrEmpty(capabilityName))
			{
				throw new ArgumentException("invalid capabilityName specified");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetCapabilityDescription(capabilityName);
			}
			else
			{
				return _remoteConfigurationDataService.GetCapabilityDescription(capabilityName);
			}
		}

		#endregion CapabilityDescription

		#region ActivityDescription

		public IEnumerable<IActivityDescriptionData> GetActivityDescriptions()
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetActivityDescriptions();
			}
			else
			{
				return _remoteConfigurationDataService.GetActivityDescriptions();
			}
		}

		public IEnumerable<IActivityDescriptionData> GetActivityDescriptions(bool includeUnavailable)
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetActivityDescriptions(includeUnavailable);
			}
			else
			{
				return _remoteConfigurationDataService.GetActivityDescriptions(includeUnavailable);
			}
		}

		public IActivityDescriptionData GetActivityDescription(string activityName)
		{
			if (string.IsNullOrEmpty(activityName))
			{
				throw new ArgumentException("invalid ActivityName specified");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetActivityDescription(activityName);
			}
			else
			{
				return _remoteConfigurationDataService.GetActivityDescription(activityName);
			}
		}

		public IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable)
		{
			if (string.IsNullOrEmpty(activityName))
			{
				throw new ArgumentException("invalid ActivityName specified");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetActivityDescription(activityName, includeUnavailable);
			}
			else
			{
				return _remoteConfigurationDataService.GetActivityDescription(activityName, includeUnavailable);
			}
		}

		public bool CheckActivityAvailability(string activityName)
		{
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.CheckActivityAvailability(activityName);
			}
			else
			{
				return _remoteConfigurationDataService.CheckActivityAvailability(activityName);
			}
		}

		public IEnumerable<IActivityDescriptionData> GetUtilityActivities(MachineObjectReference machineObjectReference)
		{
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetUtilityActivities(machineObjectReference);
			}
			else
			{
				return _remoteConfigurationDataService.GetUtilityActivities(machineObjectReference);
			}
		}

		#endregion ActivityDescription

		#region QueryEngine

		public IEnumerable<MachineObjectReference> GetMachineObjectsReferences(MachineObjectReference option)
		{
			if (option == null)
			{
				throw new ArgumentNullException("option");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMachineObjectsReferences(option);
			}
			else
			{
				return _remoteConfigurationDataService.GetMachineObjectsReferences(option);
			}
		}

		public IEnumerable<MachineObjectReference> GetMatchingObjects(MachineObjectReference machineObjectReference, ParameterDescription<MachineObjectReference> parameter)
		{
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			if (parameter == null)
			{
				throw new ArgumentNullException("parameter");
			}
			if (UseConfigurationMirroring)
			{
				return _configurationMirrorObjectCache.GetMatchingObjects(machineObjectReference, parameter);
			}
			else
			{
				return _remoteConfigurationDataService.GetMatchingObjects(machineObjectReference, parameter);
			}
		}

		#endregion QueryEngine

		/// <summary>
		/// Name generation always asks the server.
		/// </summary>
		public string GenerateObjectName(MachineObjectReference descriptionReference)
		{
			if (descriptionReference == null)
			{
				throw new ArgumentNullException("descriptionReference");
			}
			return _remoteConfigurationDataService.GenerateObjectName(descriptionReference);
		}

		/// <summary>
		/// Saved into the mirror first, then on the server.
		/// </summary>
		public void SaveMachineObject(IMachineObjectData machineObjectData)
		{
			if (machineObjectData == null)
			{
				throw new ArgumentNullException("machineObjectData");
			}
			if (UseConfigurationMirroring)
			{
				_configurationMirrorObjectCache.SaveMachineObject(machineObjectData);
			}

			_remoteConfigurationDataService.SaveMachineObject(machineObjectData);
		}

		public void SetTeachingReference(Vector teachingReference)
		{
			_remoteConfigurationDataService.SetTeachingReference(teachingReference);
		}

		/// <summary>
		/// Only LeftHead and RightHead are accepted as heads.
		/// </summary>
		public void SetToolCalibration(RobotResources robotResource, MachineObjectReference machineObjectReference, Vector calibration, int referencePointId)
		{
			if (!(robotResource == RobotResources.LeftHead || robotResource == RobotResources.RightHead))
			{
				throw new ArgumentException("robotResource");
			}
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			_remoteConfigurationDataService.SetToolCalibration(robotResource, machineObjectReference, calibration, referencePointId);
		}

		public void ExecuteToolTeachingAdapterAction(MachineObjectReference machineObjectReference, ToolTeachingAdapterAction action)
		{
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			_remoteConfigurationDataService.ExecuteToolTeachingAdapterAction(machineObjectReference, action);
		}

		public TeachPositionsData Teach(RobotResources robotResource, MachineObjectReference machineObjectReference, IEnumerable<Vector> teachPoints)
		{
			if (!(robotResource == RobotResources.LeftHead || robotResource == RobotResources.RightHead))
			{
				throw new ArgumentException("robotResource");
			}
			if (machineObjectReference == null)
			{
				throw new ArgumentNullException("machineObjectReference");
			}
			if (teachPoints == null)
			{
				throw new ArgumentNullException("teachPoints");
			}
			return _remoteConfigurationDataService.Teach(robotResource, machineObjectReference, teachPoints);
		}

		public IEnumerable<ISystemMessage> GetSystemMessages()
		{
			return _remoteConfigurationDataService.GetSystemMessages();
		}

		public void PersistMachineConfiguration()
		{
			_remoteConfigurationDataService.PersistMachineConfiguration();
		}
		#endregion Service Implementation

		#region Interface Implementation

		/// <summary>
		/// The axis and part switches pass each supported value through unchanged and reject any
		/// other value with ArgumentException before a request is sent. The position is sent as its
		/// SI value.
		/// </summary>
		public void MoveToPosition(Guid clientId, MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart, Quantity position, bool waitForTermination)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			RobotAxis robotAxisArgument;
			RobotPart robotPartArgument;

			switch (robotAxis)
			{
				case RobotAxis.X:
					{
						robotAxisArgument = RobotAxis.X;
						break;
					}
				case RobotAxis.Y:
					{
						robotAxisArgument = RobotAxis.Y;
						break;
					}
				case RobotAxis.Z:
					{
						robotAxisArgument = RobotAxis.Z;
						break;
					}
				case RobotAxis.V:
					{
						robotAxisArgument = RobotAxis.V;
						break;
					}
				case RobotAxis.W:
					{
						robotAxisArgument = RobotAxis.W;
						break;
					}
				default:
					throw new ArgumentException("invalid robotAxis specified");
			}

			switch (robotPart)
			{
				case RobotPart.None:
					{
						// RobotPart.None is sent as the webservice value None.
						robotPartArgument = RobotPart.None;
						break;
					}
				case RobotPart.Tool:
					{
						robotPartArgument = RobotPart.Tool;
						break;
					}
				case RobotPart.Head:
					{
						robotPartArgument = RobotPart.Head;
						break;
					}
				case RobotPart.ToolTip:
					{
						robotPartArgument = RobotPart.ToolTip;
						break;
					}
				default:
					throw new ArgumentException("invalid robotPart specified");
			}

			Call(() => soapClient.MoveToPosition(clientId, XmlObjectFactory.CreateMachineObjectReference(reference), robotAxisArgument, robotPartArgument, position.ValueSI, waitForTermination));
		}

		/// <summary>
		/// Both axes go through GetWebserviceRobotAxis, which allows the same axes as
		/// MoveToPosition.
		/// </summary>
		public void MoveToPositionSynchronized(Guid clientId, MachineObjectReference reference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, Quantity position)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			var firstAxisArgument = GetWebserviceRobotAxis(firstAxis);
			var secondAxisArgument = GetWebserviceRobotAxis(secondAxis);
			RobotPart robotPartArgument;

			switch (robotPart)
			{
				case RobotPart.None:
					{
						robotPartArgument = RobotPart.None;
						break;
					}
				case RobotPart.Tool:
					{
						robotPartArgument = RobotPart.Tool;
						break;
					}
				case RobotPart.Head:
					{
						robotPartArgument = RobotPart.Head;
						break;
					}
				case RobotPart.ToolTip:
					{
						robotPartArgument = RobotPart.ToolTip;
						break;
					}
				default:
					throw new ArgumentException("invalid robotPart specified");
			}

			Call(() => soapClient.MoveToPositionSynchronized(clientId, XmlObjectFactory.CreateMachineObjectReference(reference), firstAxisArgument, secondAxisArgument, robotPartArgument, position.ValueSI));
		}

		/// <summary>
		/// Returns the axis unchanged and rejects any axis other than X, Y, Z, V and W.
		/// </summary>
		private RobotAxis GetWebserviceRobotAxis(RobotAxis robotAxis)
		{
			switch (robotAxis)
			{
				case RobotAxis.X:
					return RobotAxis.X;
				case RobotAxis.Y:
					return RobotAxis.Y;
				case RobotAxis.Z:
					return RobotAxis.Z;
				case RobotAxis.V:
					return RobotAxis.V;
				case RobotAxis.W:
					return RobotAxis.W;
				default:
					throw new ArgumentException("invalid robotAxis specified");
			}
		}

		/// <summary>
		/// Description references are rejected. The reference is built field by field, with the
		/// object id in its string form. The server's number is wrapped as a Quantity in metres.
		/// </summary>
		public Quantity GetPosition(MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			if (reference.IsDescriptionReference)
			{
				throw new PalInvalidResourceException("specified reference is not a reference to a MachineObject but to a MachineObjectDescription");
			}

			ReferenceType referenceObject = new ReferenceType();
			referenceObject.name = reference.ObjectName;
			referenceObject.descriptionName = reference.DescriptionName;
			referenceObject.objectId = reference.ObjectId.ToString();

			RobotAxis robotAxisArgument;
			RobotPart robotPartArgument;

			switch (robotAxis)
			{
				case RobotAxis.X:
					{
						robotAxisArgument = RobotAxis.X;
						break;
					}
				case RobotAxis.Y:
					{
						robotAxisArgument = RobotAxis.Y;
						break;
					}
				case RobotAxis.Z:
					{
						robotAxisArgument = RobotAxis.Z;
						break;
					}
				case RobotAxis.V:
					{
						robotAxisArgument = RobotAxis.V;
						break;
					}
				case RobotAxis.W:
					{
						robotAxisArgument = RobotAxis.W;
						break;
					}
				default:
					throw new ArgumentException("invalid robotAxis specified");
			}

			switch (robotPart)
			{
				case RobotPart.None:
					{
						robotPartArgument = RobotPart.None;
						break;
					}
				case RobotPart.Tool:
					{
						robotPartArgument = RobotPart.Tool;
						break;
					}
				case RobotPart.Head:
					{
						robotPartArgument = RobotPart.Head;
						break;
					}
				case RobotPart.ToolTip:
					{
						robotPartArgument = RobotPart.ToolTip;
						break;
					}
				default:
					throw new ArgumentException("invalid robotPart specified");
			}

			return Call(() => new Quantity(soapClient.GetPosition(referenceObject, robotAxisArgument, robotPartArgument), "m"));
		}

		public void DisableTeaching(Guid clientId, MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			ReferenceType referenceObject = XmlObjectFactory.CreateMachineObjectReference(reference);

			Call(() => soapClient.DisableTeaching(clientId, referenceObject));
		}

		public void EnableTeaching(Guid clientId, TeachingMode mode, MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			// PenetrationDepth and Released pass through; every other mode is sent as Axes.
			TeachingMode xmlTeachingMode;
			if (mode == TeachingMode.PenetrationDepth)
			{
				xmlTeachingMode = TeachingMode.PenetrationDepth;
			}
			else
				if (mode == TeachingMode.Released)
				{
					xmlTeachingMode = TeachingMode.Released;
				}
				else
				{
					xmlTeachingMode = TeachingMode.Axes;
				}

			ReferenceType referenceObject = XmlObjectFactory.CreateMachineObjectReference(reference);

			Call(() => soapClient.EnableTeaching(clientId, xmlTeachingMode, referenceObject));
		}

		/// <summary>
		/// Only None, LeftHead and RightHead are accepted. Each running activity is paired with its
		/// description, looked up by activity name.
		/// </summary>
		public IEnumerable<IActivityData> GetRunningActivities(RobotResources resource)
		{
			RobotResources xmlRobotResource;

			CheckConnected();

			switch (resource)
			{
				case RobotResources.None:
					{
						xmlRobotResource = RobotResources.None;
						break;
					}
				case RobotResources.LeftHead:
					{
						xmlRobotResource = RobotResources.LeftHead;
						break;
					}
				case RobotResources.RightHead:
					{
						xmlRobotResource = RobotResources.RightHead;
						break;
					}
				default:
					throw new PalInvalidResourceException("unsupported robot resource");
			}

			List<IActivityData> results = new List<IActivityData>();

			foreach (PalPlusWebservice.ActivityType activityType in Call(() => soapClient.GetRunningActivities(xmlRobotResource)))
			{
				results.Add(DataObjectFactory.CreateActivity(GetActivityDescription(activityType.activityName), activityType));
			}

			return results;
		}

		public IActivitySession BeginActivitySession(Guid clientId, RobotResources resource, string scopeName)
		{
			CheckConnected();
			return new ActivitySession(this, this, this, clientId, resource, scopeName);
		}

		/// <summary>
		/// Interrupts every pending activity call under the list lock, and empties the list even if
		/// an interrupt throws. EndExecuteActivities later rejects the interrupted results.
		/// </summary>
		internal void InterruptAllWaitingActivityExecuteAsyncCalls()
		{
			lock (activeExecuteActivityAsyncResults)
			{
				try
				{
					foreach (var asyncResult in activeExecuteActivityAsyncResults)
					{
						(asyncResult as InterruptableAsyncResult).Interrupt();
					}
				}
				finally
				{
					activeExecuteActivityAsyncResults.Clear();
				}
			}
		}

		/// <summary>
		/// Converts the activities once into an array, used both for the request and for error
		/// logs. It then starts the call on activityCallChannel, which carries
		/// ActivityOperationTimeout. The wrapped result is registered so a server disconnect
		/// request can interrupt it; EndExecuteActivities removes it again.
		/// </summary>
		public IAsyncResult BeginExecuteActivities(Guid clientId, RobotResources resource, IEnumerable<IActivityData> activities, uint sessionId, AsyncCallback callback)
		{
			if (activities == null)
			{
				throw new ArgumentNullException("activities");
			}

			CheckConnected();

			var activityDatas = activities.ToArray();
			InterruptableAsyncResult interruptableAsyncResult = null;
			Exception exc = null;
			try
			{
				AsyncActivityExecutionDataType asyncCallObject = new AsyncActivityExecutionDataType();
				ActivityType[] data = new ActivityType[activityDatas.Length];
				for (int i = 0; i < activityDatas.Length; i++)
				{
					data[i] = XmlObjectFactory.CreateActivity(activityDatas[i]);
				}
				asyncCallObject.Activity = data;

				asyncCallObject.clientId = clientId.ToString();
				// The resource travels as its integer value and the client id as a string.
				asyncCallObject.resource = (int)resource;
				asyncCallObject.sessionId = sessionId;
				// The wrapper is added to the list only after Begin has returned, so a call that
				// fails to start is never registered.
				interruptableAsyncResult = new InterruptableAsyncResult(
					Call(() => activityCallChannel.BeginExecuteActivityAsync(new ExecuteActivityAsyncRequest(asyncCallObject), callback, null)),
					activityDatas);
				lock (activeExecuteActivityAsyncResults)
				{
					activeExecuteActivityAsyncResults.Add(interruptableAsyncResult);
				}
				return interruptableAsyncResult;
			}
			catch (FaultException faultEx)
			{
				// FaultException derives from CommunicationException, so it must be caught first.
				// Other CommunicationExceptions become PalOperationFailedException.
				exc = faultEx;
				logger.ErrorException("Error BeginExecuteActivities [" + ToActivityString(activityDatas) + "] " + faultEx.Message, exc);
				ResurrectInnerException(faultEx);
				throw;
			}
			catch (CommunicationException commEx)
			{
				exc = commEx;
				logger.ErrorException("Error BeginExecuteActivities [" + ToActivityString(activityDatas) + "] " + commEx.Message, exc);
				var baseException = commEx.GetBaseException();
				if (baseException != null)
				{
					logger.TraceException("Error BeginExecuteActivities base exception:" + baseException.Message, baseException);
				}
				throw new PalOperationFailedException("Communication interrupted while executing activities");
			}
			finally
			{
				
				if ((exc != null) && (interruptableAsyncResult != null))
				{
					lock (activeExecuteActivityAsyncResults)
					{
						activeExecuteActivityAsyncResults.Remove(interruptableAsyncResult);
					}	
				}
			}
		}

		private string ToActivityString(IEnumerable<IActivityData> activities)
		{
			return string.Join(",", activities.Select(a => a.ActivityName).ToArray());
		}

		/// <summary>
		/// The result must be the wrapper returned by BeginExecuteActivities, or the cast fails.
		/// The call waits on the inner result. With throwOnError, the first failed activity's
		/// RuntimeError is thrown, and the results gathered before it are not returned. The result
		/// is unregistered in every case.
		/// </summary>
		public IEnumerable<IActivityResultData> EndExecuteActivities(IAsyncResult result, bool throwOnError)
		{
			if (result == null)
			{
				throw new ArgumentNullException("result");
			}

			CheckConnected();

			List<IActivityResultData> results = new List<IActivityResultData>();
			InterruptableAsyncResult interruptableAsyncResult = null;
			try
			{
				interruptableAsyncResult = (InterruptableAsyncResult)result;
				ExecuteActivityAsyncResponse response = activityCallChannel.EndExecuteActivityAsync(interruptableAsyncResult.InnerDecoratedResult);
				if (interruptableAsyncResult.IsInterrupted || response == null)
				{
					// The CommunicationException handler below catches this and rethrows it with
					// the prefix 'Communication interrupted while executing activities.'.
					throw new CommunicationException("Communication Channel has been interrupted.");
				}
				foreach (PalPlusWebservice.ActivityResultType activityResultType in response.ExecuteActivityAsyncResult)
				{
					var singleResult = DataObjectFactory.CreateActivityResult(GetActivityDescription(activityResultType.activityName), activityResultType);

					results.Add(singleResult);

					if (throwOnError && singleResult.HasFailed)
					{
						throw singleResult.RuntimeError;
					}
				}
			}
			catch (FaultException faultEx)
			{
				if (interruptableAsyncResult != null)
				{
					logger.ErrorException("Error EndExecuteActivities [" + ToActivityString(interruptableAsyncResult.ActivityDatas) + "] " + faultEx.Message, faultEx);
				}
				ResurrectInnerException(faultEx);
			}
			catch (CommunicationException commEx)
			{
				if (interruptableAsyncResult != null)
				{
					logger.ErrorException("Error EndExecuteActivities [" + ToActivityString(interruptableAsyncResult.ActivityDatas) + "] " + commEx.Message, commEx);
				}
				var baseException = commEx.GetBaseException();
				if (baseException != null)
				{
					logger.TraceException("Error EndExecuteActivities base exception:" + baseException.Message, baseException);
				}
				throw new CommunicationException(string.Format("Communication interrupted while executing activities. {0}", commEx.Message));
			}
			finally
			{
				lock (activeExecuteActivityAsyncResults)
				{
					activeExecuteActivityAsyncResults.Remove(result);
				}
			}

			return results;
		}

		public void ExecutePlausibilityChecks()
		{
			CheckConnected();
			Call(() => soapClient.ExecutePlausibilityChecks());
		}

		/// <summary>
		/// Returns the id the server assigns; BeginExecuteActivities and CloseActivitySession take
		/// this id.
		/// </summary>
		public uint CreateActivitySession(Guid clientId, string sessionName)
		{
			CheckConnected();

			logger.Info(string.Format("Creating Activity Session: Client Id: {0}; Session Name: {1}", clientId, sessionName));

			uint sessionId = Call(() => soapClient.CreateActivitySession(clientId, sessionName));

			logger.Info(string.Format("Activity Session created: Session Id: {0}; Client Id: {1}; Session Name: {2}", sessionId, clientId, sessionName));

			return sessionId;
		}

		public void CloseActivitySession(uint scopeId)
		{
			CheckConnected();

			logger.Info(string.Format("Closing Activity Session Id: {0}", scopeId));

			Call(() => soapClient.CloseActivitySession(scopeId));
		}

		/// <summary>
		/// Builds the argument array by position, with index i holding the i-th argument's name and
		/// value.
		/// </summary>
		public void EmitActivityEvent(uint scopeId, ActivityEventData activityEvent)
		{
			CheckConnected();

			ActivityEventDataType activityEventType = new ActivityEventDataType();
			activityEventType.eventName = activityEvent.EventName;
			activityEventType.timeStamp = activityEvent.TimeStamp;

			activityEventType.EventArguments = new ActivityEventArgumentDataType[activityEvent.EventArguments.Count()];
			for (int i = 0; i < activityEvent.EventArguments.Count(); i++)
			{
				ActivityEventArgumentData eventArg = activityEvent.EventArguments.ElementAt(i);
				ActivityEventArgumentDataType eventArgDataType = new ActivityEventArgumentDataType();
				eventArgDataType.name = eventArg.Name;
				eventArgDataType.value = eventArg.Value;
				activityEventType.EventArguments[i] = eventArgDataType;
			}

			Call(() => soapClient.EmitActivityEvent(scopeId, activityEventType));
		}

		public IEnumerable<ActivityEventData> GetActivityEvents(uint scopeId)
		{
			CheckConnected();

			var results = new List<ActivityEventData>();

			foreach (ActivityEventDataType activityEvent in Call(() => soapClient.GetActivityEvents(scopeId)))
			{
				var eventArgs = new List<ActivityEventArgumentData>();
				foreach (ActivityEventArgumentDataType argument in activityEvent.EventArguments)
				{
					eventArgs.Add(new ActivityEventArgumentData(argument.name, argument.value));
				}
				results.Add(new ActivityEventData(activityEvent.eventName, eventArgs, activityEvent.timeStamp));
			}

			return results;
		}

		/// <summary>
		/// Coordinates are copied without conversion, together with the unit symbol; a null symbol
		/// is sent as an empty string.
		/// </summary>
		public void MoveToolToPosition(Guid clientId, MachineObjectReference reference, Vector position)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			PalPlusWebservice.Vector xmlVector = new PalPlusWebservice.Vector();
			xmlVector.x = position.X;
			xmlVector.y = position.Y;
			xmlVector.z = position.Z;
			xmlVector.unit = position.Unit.UnitSymbol ?? string.Empty;

			Call(() => soapClient.MoveToolToPosition(clientId, XmlObjectFactory.CreateMachineObjectReference(reference), xmlVector));
		}

		public void MoveHeadToPosition(Guid clientId, MachineObjectReference reference, Vector position)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			PalPlusWebservice.Vector xmlVector = new PalPlusWebservice.Vector();
			xmlVector.x = position.X;
			xmlVector.y = position.Y;
			xmlVector.z = position.Z;
			xmlVector.unit = position.Unit.UnitSymbol ?? string.Empty;

			Call(() => soapClient.MoveHeadToPosition(clientId, XmlObjectFactory.CreateMachineObjectReference(reference), xmlVector));
		}

		/// <summary>
		/// A null vector from the server is reported as an XmlException.
		/// </summary>
		public Vector GetToolPosition(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			if (reference.IsDescriptionReference)
			{
				throw new PalInvalidResourceException("specified reference is not a reference to a MachineObject but to a MachineObjectDescription");
			}

			// Built field by field instead of through XmlObjectFactory, with the object id in its
			// string form.
			ReferenceType referenceObject = new ReferenceType();
			referenceObject.name = reference.ObjectName;
			referenceObject.descriptionName = reference.DescriptionName;
			referenceObject.objectId = reference.ObjectId.ToString();

			PalPlusWebservice.Vector xmlVector = Call(() => soapClient.GetToolPosition(referenceObject));
			if (xmlVector != null)
			{
				return new Vector(xmlVector.x, xmlVector.y, xmlVector.z, xmlVector.unit);
			}

			throw new System.Xml.XmlException("invalid tool position received from server");
		}

		public Vector GetToolTipPosition(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			if (reference.IsDescriptionReference)
			{
				throw new PalInvalidResourceException("specified reference is not a reference to a MachineObject but to a MachineObjectDescription");
			}

			ReferenceType referenceObject = new ReferenceType();
			referenceObject.name = reference.ObjectName;
			referenceObject.descriptionName = reference.DescriptionName;
			referenceObject.objectId = reference.ObjectId.ToString();

			PalPlusWebservice.Vector xmlVector = Call(() => soapClient.GetToolTipPosition(referenceObject));
			if (xmlVector != null)
			{
				return new Vector(xmlVector.x, xmlVector.y, xmlVector.z, xmlVector.unit);
			}

			throw new System.Xml.XmlException("invalid tool tip position received from server");
		}

		public Vector GetHeadPosition(MachineObjectReference reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}

			CheckConnected();

			if (reference.IsDescriptionReference)
			{
				throw new PalInvalidResourceException("specified reference is not a reference to a MachineObject but to a MachineObjectDescription");
			}

			ReferenceType referenceObject = new ReferenceType();
			referenceObject.name = reference.ObjectName;
			referenceObject.descriptionName = reference.DescriptionName;
			referenceObject.objectId = reference.ObjectId.ToString();

			PalPlusWebservice.Vector xmlVector = Call(() => soapClient.GetHeadPosition(referenceObject));
			if (xmlVector != null)
			{
				return new Vector(xmlVector.x, xmlVector.y, xmlVector.z, xmlVector.unit);
			}

			throw new System.Xml.XmlException("invalid head position received from server");
		}

		public void ResetAll(Guid clientId)
		{
			CheckConnected();

			Call(() => soapClient.ResetAll(clientId));
		}

		public void ExecuteActivity(Guid clientId, IActivityData activityData)
		{
			if (activityData == null)
			{
				throw new ArgumentNullException("activityData");
			}

			CheckConnected();

			ActivityType xmlData = XmlObjectFactory.CreateActivity(activityData);

			Call(() => soapClient.ExecuteActivity(clientId, xmlData));
		}

		public void PauseActivityExecution(Guid clientId)
		{
			CheckConnected();

			Call(() => soapClient.PauseActivityExecution(clientId));
		}

		public void AbortActivity(Guid clientId)
		{
			CheckConnected();

			Call(() => soapClient.AbortActivity(clientId));
		}

		public void RegisterDhBothActivitySessions(uint sessionIdLeft, uint sessionIdRight)
		{
			throw new NotSupportedException("The web service offers no registration of dual head sessions.");
		}

		public void AbortActivitySession(Guid clientId, uint sessionId)
		{
			CheckConnected();

			Call(() => soapClient.AbortActivitySession(clientId, sessionId));
		}

		public void ResumeActivityExecution(Guid clientId)
		{
			CheckConnected();
			Call(() => soapClient.ResumeActivityExecution(clientId));
		}

		public void SuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures)
		{
			CheckConnected();

			Call(() => soapClient.SuspendSystemFeatures(sessionId, systemFeatures));
		}

		public void ResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures)
		{
			CheckConnected();

			Call(() => soapClient.ResumeSystemFeatures(sessionId, systemFeatures));
		}

		public bool GetStorageDeviceState()
		{
			return Call(() => soapClient.GetStorageDeviceState());
		}

		public void ResetConfiguration(string configurationName)
		{
			Call(() => soapClient.ResetConfiguration(configurationName));
		}

		public IEnumerable<string> GetConfigurations()
		{
			return Call(() => soapClient.GetConfigurations());
		}

		/// <summary>
		/// Error and Warning map to themselves; every other severity is sent as Info.
		/// </summary>
		public void EmitSystemMessage(ISystemMessage systemMessage)
		{
			if (systemMessage == null)
			{
				throw new ArgumentNullException("systemMessage");
			}

			SystemMessageSeverityType xmlSeverity;
			switch (systemMessage.MessageSeverity)
			{
				case SystemMessageSeverity.Error:
					xmlSeverity = SystemMessageSeverityType.Error;
					break;
				case SystemMessageSeverity.Warning:
					xmlSeverity = SystemMessageSeverityType.Warning;
					break;
				default:
					xmlSeverity = SystemMessageSeverityType.Info;
					break;
			}
			Call(() => soapClient.EmitSystemMessage(systemMessage.Id, systemMessage.LocalizationKey, xmlSeverity));
		}

		public IEnumerable<PalBusDeviceData> GetPalBusDevices()
		{
			IList<PalBusDeviceData> resultList = new List<PalBusDeviceData>();
			foreach (PalPlusWebservice.PalBusDeviceType palBusDevice in Call(() => soapClient.GetPalBusDevices()))
			{
				resultList.Add(DataObjectFactory.CreatePalBusDeviceObject(palBusDevice));
			}
			return resultList;
		}

		/// <summary>
		/// Each device's identification is built from the first four entries of its Identification
		/// array plus an empty Guid. Only devices for which match returns true are returned.
		/// </summary>
		public IEnumerable<PalBusDeviceData> SelectPalBusDevices(Predicate<DeviceIdentification> match)
		{
			IList<PalBusDeviceData> resultList = new List<PalBusDeviceData>();
			foreach (var deviceWithIdentification in Call(() => soapClient.GetPalBusDevicesWithIdentification()))
			{
				PalBusDeviceData device = DataObjectFactory.CreatePalBusDeviceObject(deviceWithIdentification.PalBusDevice);
				var identification = new DeviceIdentification(
						deviceWithIdentification.Identification[0],
						deviceWithIdentification.Identification[1],
						deviceWithIdentification.Identification[2],
						deviceWithIdentification.Identification[3],
						Guid.Empty);

				if (match(identification))
				{
					resultList.Add(device);
				}
			}
			return resultList;
		}

		public IEnumerable<MachineObjectReference> GetIncompleteComposites()
		{
			List<MachineObjectReference> results = new List<MachineObjectReference>();

			foreach (PalPlusWebservice.ReferenceType referenceData in
					Call(() =>
							soapClient.GetIncompleteComposites()))
			{
				results.Add(DataObjectFactory.CreateMachineObjectReference(referenceData));
			}

			return results;
		}

		public IEnumerable<string> GetIncompleteDeviceFunctions(MachineObjectReference composite)
		{
			List<string> results = new List<string>();

			foreach (string deviceFunction in
					Call(() =>
							soapClient.GetIncompleteDeviceFunctions(XmlObjectFactory.CreateMachineObjectReference(composite))))
			{
				results.Add(deviceFunction);
			}

			return results;
		}

		public IEnumerable<MachineObjectReference> GetCandidatesForDeviceFunction(MachineObjectReference composite, string deviceFunction)
		{
			List<MachineObjectReference> results = new List<MachineObjectReference>();

			foreach (PalPlusWebservice.ReferenceType referenceData in
					Call(() =>
							soapClient.GetCandidatesForDeviceFunction(XmlObjectFactory.CreateMachineObjectReference(composite), deviceFunction)))
			{
				results.Add(DataObjectFactory.CreateMachineObjectReference(referenceData));
			}

			return results;
		}

		public void AddToComposite(MachineObjectReference compositeMachineObject, MachineObjectReference child)
		{
			Call(() => soapClient.AddToComposite(XmlObjectFactory.CreateMachineObjectReference(compositeMachineObject), XmlObjectFactory.CreateMachineObjectReference(child)));
		}

		public void RemoveFromComposite(MachineObjectReference child)
		{
			Call(() => soapClient.RemoveFromComposite(XmlObjectFactory.CreateMachineObjectReference(child)));
		}

		public IEnumerable<MachineObjectReference> GetMissingDevices()
		{
			List<MachineObjectReference> results = new List<MachineObjectReference>();

			foreach (PalPlusWebservice.ReferenceType referenceData in
					Call(() =>
							soapClient.GetMissingDevices()))
			{
				results.Add(DataObjectFactory.CreateMachineObjectReference(referenceData));
			}

			return results;
		}

		public IEnumerable<MachineObjectReference> GetUnavailTools()
		{
			return Call(() => soapClient.GetUnavailableTools()).Select(referenceData => DataObjectFactory.CreateMachineObjectReference(referenceData)).ToList();
		}

		public IEnumerable<MachineObjectReference> GetCandidatesForMissingDevice(MachineObjectReference missingDevice)
		{
			List<MachineObjectReference> results = new List<MachineObjectReference>();

			foreach (PalPlusWebservice.ReferenceType referenceData in
					Call(() =>
							soapClient.GetCandidatesForMissingDevice(XmlObjectFactory.CreateMachineObjectReference(missingDevice))))
			{
				results.Add(DataObjectFactory.CreateMachineObjectReference(referenceData));
			}

			return results;
		}

		public void ReplaceMissingDevice(MachineObjectReference oldMachineObject, MachineObjectReference newMachineObject)
		{
			Call(() => soapClient.ReplaceMissingDevice(XmlObjectFactory.CreateMachineObjectReference(oldMachineObject),
					XmlObjectFactory.CreateMachineObjectReference(newMachineObject)));
		}

		public void ChangeRobotType(MachineObjectReference oldRobotArm)
		{
			Call(() => soapClient.ChangeRobotType(XmlObjectFactory.CreateMachineObjectReference(oldRobotArm)));
		}

		/// <summary>
		/// Only the two heads are accepted, and the conditional passes the same value on.
		/// </summary>
		public void ChangeRobotArmType(RobotResources moduleIdentification)
		{
			if (!(moduleIdentification == RobotResources.LeftHead || moduleIdentification == RobotResources.RightHead))
			{
				throw new ArgumentException("moduleIdentification");
			}

			Call(() => soapClient.ChangeRobotArmType(moduleIdentification == RobotResources.LeftHead ? RobotResources.LeftHead : RobotResources.RightHead));
		}

		public void RebrandModuleIdentification(RobotResources moduleIdentification)
		{
			if (!(moduleIdentification == RobotResources.LeftHead || moduleIdentification == RobotResources.RightHead))
			{
				throw new ArgumentException("moduleIdentification");
			}

			Call(() => soapClient.RebrandModuleIdentification(moduleIdentification == RobotResources.LeftHead ? RobotResources.LeftHead : RobotResources.RightHead));
		}

		/// <summary>
		/// Requires the V24GetMachineObjectByGuid feature. Without it, or when the server call
		/// fails for any reason, the answer is false.
		/// </summary>
		public bool CanRename(MachineObjectReference machineObject)
		{
			if (machineObject == null)
			{
				throw new ArgumentNullException("machineObject");
			}

			if (Features.IsActive(ProtocolFeatures.V24GetMachineObjectByGuid))
			{
				try
				{
					return Call(() => soapClient.CanRename(XmlObjectFactory.CreateMachineObjectReference(machineObject)));
				}
				catch (Exception)
				{
				}
			}

			return false;
		}

		/// <summary>
		/// Requires the V41DualHeadScheduler feature. Without it, or on any failure, the answer is
		/// Renameable.
		/// </summary>
		public RenameMode GetRenameMode(MachineObjectReference machineObject)
		{
			if (machineObject == null)
			{
				throw new ArgumentNullException("machineObject");
			}

			if (Features.IsActive(ProtocolFeatures.V41DualHeadScheduler))
			{
				try
				{
					return Call(() => soapClient.GetRenameMode(XmlObjectFactory.CreateMachineObjectReference(machineObject)));
				}
				catch (Exception)
				{
				}
			}

			// old behaviour
			return RenameMode.Renameable;
		}

		/// <summary>
		/// When the server renames the object and mirroring is active, the mirror is renamed too,
		/// and its result is returned. An ArgumentException whose message is exactly
		/// RenameMachineObject is reported as NotSupportedException.
		/// </summary>
		public bool RenameMachineObject(MachineObjectReference machineObject, string newName)
		{
			if (!Features.IsActive(ProtocolFeatures.V24GetMachineObjectByGuid))
			{
				throw new NotSupportedException("The RenameMachineObject function is not supported by the connected Firmware!");
			}
			if (machineObject == null)
			{
				throw new ArgumentNullException("machineObject");
			}

			if (newName == null)
			{
				throw new ArgumentNullException("newName");
			}

			try
			{
				var retval = Call(() => soapClient.RenameMachineObject(XmlObjectFactory.CreateMachineObjectReference(machineObject), newName));
				if (retval && UseConfigurationMirroring)
				{
					return _configurationMirrorObjectCache.RenameMachineObject(machineObject, newName);
				}
				else
				{
					return retval;
				}
			}
			catch (ArgumentException argumentException)
			{
				if (argumentException.Message == "RenameMachineObject")
				{
					throw new NotSupportedException("The RenameMachineObject function is not supported by the connected Firmware!");
				}
				throw;
			}
		}

		/// <summary>
		/// Uses its own channel with BackupRestoreOperationTimeout, disposed after the call,
		/// instead of the main proxy. A timeout becomes PalOperationFailedException, and a
		/// FaultException goes to ResurrectInnerException.
		/// </summary>
		public void CreateDiagnosticsBackup(Guid clientId)
		{
			try
			{
				var backupChannel = CreateChannelWithTimeout(ConnectionSettings.BackupRestoreOperationTimeout);
				using ((backupChannel) as IDisposable)
				{
					backupChannel.CreateDiagnosticsBackup(clientId);
				}
			}
			catch (TimeoutException)
			{
				throw new PalOperationFailedException("The backup operation timed out.");
			}
			catch (FaultException faultException)
			{
				ResurrectInnerException(faultException);
			}
		}

		public void PurgeMachineObject(MachineObjectReference oldMachineObject)
		{
			Call(() => soapClient.PurgeMachineObject(XmlObjectFactory.CreateMachineObjectReference(oldMachineObject)));
		}

		/// <summary>
		/// A null comment is sent as an empty string; timeouts and faults are handled as in
		/// CreateDiagnosticsBackup.
		/// </summary>
		public void CreateUserBackup(Guid clientId, string comment)
		{
			try
			{
				var backupChannel = CreateChannelWithTimeout(ConnectionSettings.BackupRestoreOperationTimeout);
				using ((backupChannel) as IDisposable)
				{
					backupChannel.CreateUserBackup(clientId, comment ?? string.Empty);
				}
			}
			catch (TimeoutException)
			{
				throw new PalOperationFailedException("The backup operation timed out.");
			}
			catch (FaultException faultEx)
			{
				ResurrectInnerException(faultEx);
			}
		}

		/// <summary>
		/// Each call creates a new channel from the main proxy's factory. The backup methods
		/// dispose theirs after one call, while activityCallChannel is kept until OpenProxy
		/// replaces it.
		/// </summary>
		protected PalPlusMachineWebserviceSoap CreateChannelWithTimeout(TimeSpan timeout)
		{
			var chan = soapClient.ChannelFactory.CreateChannel();
			((IContextChannel)chan).OperationTimeout = timeout;
			return chan;
		}

		public bool IsBackupRunning()
		{
			return Call(() => soapClient.IsBackupRunning());
		}

		public IEnumerable<BackupArchiveData> GetBackupArchives()
		{
			List<BackupArchiveData> results = new List<BackupArchiveData>();

			foreach (PalPlusWebservice.BackupArchiveType backupArchiveType in
					Call(() =>
							soapClient.GetBackupArchives()))
			{
				results.Add(DataObjectFactory.CreateBackupArchive(backupArchiveType));
			}

			return results;
		}

		public void RestoreBackup(Guid clientId, BackupArchiveData backup)
		{
			if (backup == null)
			{
				throw new ArgumentNullException("backup");
			}

			// Restore and copy identify the archive by its file name only.
			Call(() => soapClient.RestoreBackup(clientId, backup.FileName));
		}

		public void CopyBackup(Guid clientId, BackupArchiveData backup)
		{
			if (backup == null)
			{
				throw new ArgumentNullException("backup");
			}

			Call(() => soapClient.CopyBackup(clientId, backup.FileName));
		}

		public int GetNumberOfChunksForBackup(Guid clientId, BackupArchiveData backup)
		{
			if (backup == null)
			{
				throw new ArgumentNullException("backup");
			}

			return Call(() => soapClient.GetNumberOfChunksForBackup(clientId, backup.FileName));
		}

		/// <summary>
		/// Fetches one chunk of a backup archive over its own timed channel;
		/// GetNumberOfChunksForBackup reports how many chunks exist. If ResurrectInnerException
		/// returns instead of throwing, the method returns null.
		/// </summary>
		public byte[] GetBackup(Guid clientId, BackupArchiveData backup, int requestedChunk)
		{
			try
			{
				var backupChannel = CreateChannelWithTimeout(ConnectionSettings.BackupRestoreOperationTimeout);
				using ((backupChannel) as IDisposable)
				{
					GetBackupRequest request = new GetBackupRequest();
					request.clientId = clientId;
					request.backupFilePath = backup.FileName;
					request.requestedChunk = requestedChunk;

					return backupChannel.GetBackup(request).GetBackupResult;
				}
			}
			catch (System.TimeoutException)
			{
				throw new PalOperationFailedException("The backup operation timed out.");
			}
			catch (FaultException faultEx)
			{
				ResurrectInnerException(faultEx);
			}
			return null;
		}

		public DateTime GetDateTime()
		{
			return Call(() => soapClient.GetDateTime());
		}

		public void SetDateTime(DateTime newDateTime)
		{
			Call(() => soapClient.SetDateTime(newDateTime));
		}

		/// <summary>
		/// Each server entry is one '|'-separated record, returned as its fields; for 'a|b|c' the
		/// array is [a, b, c].
		/// </summary>
		public IEnumerable<string[]> GetSupportedTimeZones()
		{
			List<string[]> results = new List<string[]>();
			string[] data = Call(() => soapClient.GetSupportedTimeZones());
			foreach (string timeZoneData in data)
			{
				results.Add(timeZoneData.Split('|'));
			}
			return results;
		}

		public IEnumerable<string> GetSupportedCultures()
		{
			return Call(() => soapClient.GetSupportedCultures());
		}

		public IEnumerable<string> GetSupportedUICultures()
		{
			return Call(() => soapClient.GetSupportedUICultures());
		}

		/// <summary>
		/// Uses the mirror only when mirroring was chosen, a mirror exists and
		/// DoNotUseSystemSettingsCache is false. A null answer from the server gives null.
		/// </summary>
		public SystemSettings GetSystemSettings()
		{
			if (!DoNotUseSystemSettingsCache && _useConfigurationMirroring && _configurationMirrorObjectCache != null)
			{
				return _configurationMirrorObjectCache.GetSystemSettings();
			}

			var webServiceResult = Call(() => soapClient.GetSystemSettings());
			if (webServiceResult != null)
			{
				return DataObjectFactory.CreateSystemSettings(webServiceResult);
			}

			return null;
		}

		public void SetSystemSettings(SystemSettings settings)
		{
			Call(() => soapClient.SetSystemSettings(XmlObjectFactory.CreateSystemSettings(settings)));
		}

		/// <summary>
		/// Starts the restart asynchronously without a callback and returns without waiting; the
		/// IAsyncResult is discarded.
		/// </summary>
		public void RestartSystem(Guid clientId)
		{
			Call(() => soapClient.BeginRestartSystem(clientId, null, null));
		}

		public void ShutdownSystem(Guid clientId)
		{
			Call(() => soapClient.ShutdownSystem(clientId));
		}

		/// <summary>
		/// installTimeout is always reported as 10, whatever the server does.
		/// </summary>
		public void AllowFwWebDownload(out int installTimeout)
		{
			Call(() => soapClient.AllowFwWebDownload());
			installTimeout = 10;
		}

		public void DisallowFwWebDownload()
		{
			Call(() => soapClient.DisallowFwWebDownload());
		}

		/// <summary>
		/// Also started asynchronously with no callback, and its completion is not observed.
		/// </summary>
		public void PrepareSystemForDowngradeToSeries1()
		{
			Call(() => soapClient.BeginPrepareSystemForDowngradeToSeries1(null, null));
		}

		public bool ExchangeNeedle(Guid toolId, Guid templateId)
		{
			return Call(() => soapClient.ExchangeNeedle(toolId, templateId));
		}

		public IEnumerable<MachineObjectReference> GetCandidatesForNeedleExchange(Guid toolId)
		{
			IList<MachineObjectReference> results = new List<MachineObjectReference>();

			foreach (ReferenceType referenceData in Call(() => soapClient.GetCandidatesForNeedleExchange(toolId)))
			{
				results.Add(DataObjectFactory.CreateMachineObjectReference(referenceData));
			}

			return results;
		}

		public bool ModifyProductNumber(Guid toolId, string newProductNumber)
		{
			return Call(() => soapClient.ModifyProductNumber(toolId, newProductNumber));
		}

		public bool SetSerialNumber(Guid clientId, string serialNumber)
		{
			return Call(() => soapClient.SetSerialNumber(clientId, serialNumber));
		}

		public void PushSmartSyringeData(Guid toolId)
		{
			Call(() => soapClient.PushSmartSyringeData(toolId));
		}

		public bool ReplacePlunger(Guid toolId)
		{
			return Call(() => soapClient.ReplacePlunger(toolId));
		}

		/// <summary>
		/// Connecting and disconnecting share one server operation: (true, false) connects, and
		/// (false, disable) disconnects.
		/// </summary>
		public bool ConnectPluginLightAdapter(MachineObjectReference machineObject)
		{
			return Call(() => soapClient.ConnectDisconnectPluginLightAdapter(XmlObjectFactory.CreateMachineObjectReference(machineObject), true, false));
		}

		public bool DisconnectPluginLightAdapter(MachineObjectReference machineObject, bool disable)
		{
			return Call(() => soapClient.ConnectDisconnectPluginLightAdapter(XmlObjectFactory.CreateMachineObjectReference(machineObject), false, disable));
		}

		/// <summary>
		/// An iterator: the server call runs only when the sequence is enumerated, and again on
		/// every new enumeration.
		/// </summary>
		public IEnumerable<LantronixAdapterInfo> GetAvailableLantronixAdapters(MachineObjectReference machineObject)
		{
			foreach (var adapterInfoWebservice in Call(() => soapClient.GetAvailableLantronixAdapters(XmlObjectFactory.CreateMachineObjectReference(machineObject))))
			{
				var newAdapterInfo = new LantronixAdapterInfo(adapterInfoWebservice.AdapterId);
				newAdapterInfo.Name = adapterInfoWebservice.Name;
				newAdapterInfo.UseDHCP = adapterInfoWebservice.UseDHCP;
				newAdapterInfo.Address = adapterInfoWebservice.Address;
				newAdapterInfo.Port = adapterInfoWebservice.Port;
				newAdapterInfo.SubnetMask = adapterInfoWebservice.SubnetMask;
				newAdapterInfo.DefaultGateway = adapterInfoWebservice.DefaultGateway;
				newAdapterInfo.MacAddress = adapterInfoWebservice.MacAddress;
				newAdapterInfo.Info = adapterInfoWebservice.Info;
				newAdapterInfo.MustBeConfigured = adapterInfoWebservice.MustBeConfigured;

				yield return newAdapterInfo;
			}

		}

		/// <summary>
		/// Null strings are sent as empty strings; the other fields are copied as they are.
		/// </summary>
		public void UpdateLantronixAdapter(MachineObjectReference machineObjectReference, LantronixAdapterInfo adapterInfo)
		{
			var adapterInfoWebService = new LantronixAdapterInfoType();
			adapterInfoWebService.AdapterId = adapterInfo.AdapterId;
			adapterInfoWebService.Name = adapterInfo.Name ?? string.Empty;
			adapterInfoWebService.UseDHCP = adapterInfo.UseDHCP;
			adapterInfoWebService.Address = adapterInfo.Address ?? string.Empty;
			adapterInfoWebService.Port = adapterInfo.Port;
			adapterInfoWebService.SubnetMask = adapterInfo.SubnetMask ?? string.Empty;
			adapterInfoWebService.DefaultGateway = adapterInfo.DefaultGateway ?? string.Empty;
			adapterInfoWebService.MacAddress = adapterInfo.MacAddress ?? string.Empty;
			adapterInfoWebService.Info = adapterInfo.Info ?? string.Empty;
			adapterInfoWebService.MustBeConfigured = adapterInfo.MustBeConfigured;

			Call(() => soapClient.UpdateLantronixAdapter(XmlObjectFactory.CreateMachineObjectReference(machineObjectReference), adapterInfoWebService));
		}

		#endregion Interface Implementation

		public IProtocolFeatures Features { get { return _featureManager; } }



		internal RemoteSettings Settings { get { return _settings; } }

		// add subscription for logs
		public int AddDataLoggingSubscription(Guid clientId, StatusSubscriptionData subscription)
		{
			if (subscription == null) throw new ArgumentNullException("subscription");

			// A local handler is registered only for a non-negative id; a negative id is returned
			// to the caller as it is. The clientId argument is not used, since ApplySubscription
			// sends this object's ClientId.
			return Call(() =>
			{
				Uri address;
				var subscriptionId = ApplySubscription(subscription, out address);
				if (subscriptionId >= 0)
				{
					statusDispatcher.AddSubscriptionHandler(subscriptionId, address, subscription);
				}
				return subscriptionId;
			});
		}

		/// <summary>
		/// Tries the TCP receiver first. If one is registered, the server is asked to push data to
		/// a tcp address on the connected host at the receiver's data-logging port. If that request
		/// is refused with a negative id, or no TCP receiver exists, it asks again with a polling
		/// address. For example, a TCP answer of -1 leaves the id to the second request, and the id
		/// stays negative if both are refused.
		/// </summary>
		private int ApplySubscription(StatusSubscriptionData subscription, out Uri address)
		{
			int subscriptionId = -1;
			address = null;
			if (statusDispatcher.Receivers.FirstOrDefault(candidate => candidate is TcpStatusSubscriptionReceiver) is TcpStatusSubscriptionReceiver)
			{
				address = new UriBuilder {Scheme = "tcp", Host = connectionEndpoint.Host, Port = TcpStatusSubscriptionReceiver.DataLoggingPort, Path = "dataLogging/receiver"}.Uri;
				var requestObject = new StatusSubscriptionType {address = address.ToString(), topicId = (int) subscription.Topic};
				subscriptionId = soapClient.AddDataLoggingSubscription(ClientId, requestObject);
			}

			if (subscriptionId < 0)
			{
				// The fallback address uses the scheme soap, the connection's own port and the
				// polling path.
				address = new UriBuilder { Scheme = "soap", Port = connectionEndpoint.Port, Host = ConnectedEndpoint.Host, Path = "dataLogging/polling" }.Uri;
				var requestObject = new StatusSubscriptionType { address = address.ToString(), topicId = (int) subscription.Topic };
				subscriptionId = soapClient.AddDataLoggingSubscription(ClientId, requestObject);
			}
			return subscriptionId;
		}

		/// <summary>
		/// The local handler is removed before the server is told, so it is gone even when the
		/// server call fails.
		/// </summary>
		public void RemoveDataLoggingSubscription(int subscriptionId)
		{
			statusDispatcher.RemoveSubscriptionHandler(subscriptionId);
			Call(() => soapClient.RemoveDataLoggingSubscription(subscriptionId));
		}



		public event EventHandler<DataLogMachineObjectEventArgs> MachineObjectChangedDataLogReceive;

		/// <summary>
		/// The mirror is updated before subscribers are called, so handlers that read through this
		/// service already see the change.
		/// </summary>
		void _dataLogsMediator_MachineObjectChangedDataLogReceive(object sender, DataLogMachineObjectEventArgs args)
		{
			if (UseConfigurationMirroring)
			{
				_configurationMirrorObjectCache.UpdateCacheWithDataLogChange(this, args);
			}
			if (MachineObjectChangedDataLogReceive != null)
			{
				MachineObjectChangedDataLogReceive(this, args);
			}
		}

		/// <summary>
		/// As with data-log changes, the mirror is updated before MachineObjectChanged is raised.
		/// </summary>
		private void OnMachineObjectChanged(MachineObjectEventArgs args)
		{
			if (UseConfigurationMirroring)
			{
				_configurationMirrorObjectCache.UpdateCacheWithMachineObjectChange(this, args);
			}
			if (MachineObjectChanged != null)
			{

				MachineObjectChanged(this, args);
			}
		}

		private void OnActivityChanged(ActivityEventArgs args)
		{
			if (ActivityChanged != null)
			{

				ActivityChanged(this, args);
			}
		}

		public void EmitStatusMessage(uint activitySessionId, StatusMessage statusMessage)
		{
			if (statusMessage == null) throw new ArgumentNullException("statusMessage");
			CheckConnected();
			Call(() => soapClient.EmitStatusMessage(activitySessionId, XmlObjectFactory.CreateStatusMessage(statusMessage)));
		}

		public IEnumerable<IMessageListener> GetErrorMessageListeners()
		{
			// DEPRECATED
			return Enumerable.Empty<IMessageListener>();
		}

		private void OnStatusMessageChanged(StatusEventArgs args)
		{
			if (StatusMessageChanged != null)
			{

				StatusMessageChanged(this, args);
			}
		}

		/// <summary>
		/// Sends the server this machine's IPv4 address in a udp URI with port 0 and returns the
		/// endpoints the server offers. A null list counts as empty, and one malformed entry makes
		/// the whole result empty.
		/// </summary>
		public IEnumerable<Uri> GetSupportedStatusEndpoints(StatusSubscriptionData subscription)
		{
			if (subscription == null) throw new ArgumentNullException("subscription");
			CheckConnected();
			try
			{
				IPAddress localAddress = GetLocalAddress();
				var uri = new UriBuilder { Scheme = "udp", Host = localAddress.ToString(), Port = 0, Path = "dataLogging/receiver" }.Uri;

				var requestObject = new StatusSubscriptionType { address = uri.ToString(), topicId = (int)subscription.Topic };

				var endpoints = new List<Uri>();
				foreach (string endpoint in Call(() => soapClient.GetSupportedStatusEndpoints(requestObject) ?? new string[] { }))
				{
					endpoints.Add(new Uri(endpoint));
				}
				return endpoints;
			}
			catch (UriFormatException)
			{
				return new Uri[0];
			}
		}


		/// <summary>
		/// An ArgumentException from the name round trip or from the call is reported as
		/// PalOperationFailedException.
		/// </summary>
		public void Notify(Notification notificationEvent)
		{
			try
			{
				// Translation between Console and webservice notification
				var notificationValue = (Notification)(Enum.Parse(typeof(Notification), notificationEvent.ToString()));
				Call(() => soapClient.NotifyTopic(notificationValue));
			}
			catch (ArgumentException)
			{
				throw new PalOperationFailedException("Could not notify clients with the specified notification arguments.");
			}
		}

		/// <summary>
		/// Finds the local IPv4 address that routes to the server by opening a TCP connection to
		/// the connected endpoint and reading its local end. If that fails, it falls back to the
		/// first IPv4 address of this host's name, or null if there is none.
		/// </summary>
		private IPAddress GetLocalAddress()
		{
			try
			{
				var test = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				test.Connect(ConnectedEndpoint.Host, ConnectedEndpoint.Port);
				test.Disconnect(false);
				return ((IPEndPoint)test.LocalEndPoint).Address;
			}
			catch
			{
			}
			return Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(candidate => candidate.AddressFamily == AddressFamily.InterNetwork);
		}
	}
}
