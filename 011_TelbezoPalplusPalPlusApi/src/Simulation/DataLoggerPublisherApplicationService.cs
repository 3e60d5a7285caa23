/*
 * Runs a data logger publisher as an application service that pumps its events on a background
 * thread. Start creates one background worker, which marks the service Running and loops on
 * WaitNextEvent until it returns false or Stop has set the state to Stopped. Stop also stops the
 * publisher. The worker clears its thread field on exit, so Start can be called again afterwards.
 */
using System;
using System.Threading;

using NLog;

using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.Threading;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
	public class DataLoggerPublisherApplicationService : Base.IApplicationService
	{
		private static readonly Logger logger = LogManager.GetLogger(typeof (DataLoggerPublisherApplicationService).FullName);
		private readonly IDataLoggerPublisher dataLoggingPublisher;
		private ThreadWorkItem dataPublisherThread;
		private Base.ServiceState serviceState = Base.ServiceState.Stopped;

		public DataLoggerPublisherApplicationService(IDataLoggerPublisher dataLoggingPublisher)
		{
			this.dataLoggingPublisher = dataLoggingPublisher;
			this.serviceState = Base.ServiceState.Stopped;
		}

		#region IApplicationService Members

		string Base.IApplicationService.Name
		{
			get { return "DataLoggerPublisher Application Service"; }
		}

		Base.ServiceState Base.IApplicationService.State
		{
			get { return this.serviceState; }
		}

		void Base.IApplicationService.Start()
		{
			if (this.dataPublisherThread != null)
			{
				throw new PalOperationFailedException("Publisher already started!");
			}

			this.dataPublisherThread = new ThreadWorkItem(this.RunDataPublisher)
			                           	{
			                           		IsBackground = true
			                           	};

			this.dataPublisherThread.Start();
		}

		void Base.IApplicationService.Stop()
		{
			// Setting Stopped first lets the loop break after its next WaitNextEvent returns,
			// because the state is only checked between events.
			this.serviceState = Base.ServiceState.Stopped;
			this.dataLoggingPublisher.Stop();
		}

		#endregion

		private void RunDataPublisher()
		{
			try
			{
				// The state becomes Running only once the worker runs, not when Start returns.
				this.serviceState = Base.ServiceState.Running;
				while (this.dataLoggingPublisher.WaitNextEvent() == true)
				{
					if (this.serviceState == Base.ServiceState.Stopped)
					{
						// Stop has been called so stop logging.
						break;
					}
				}                   
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception e)
			{
				// Other exceptions are logged and rethrown, while a thread abort is swallowed
				// silently.
				logger.ErrorException("status broker has terminated", e);
				throw;
			}
			finally
			{
				this.dataPublisherThread = null;
			}
		}
	}
}
