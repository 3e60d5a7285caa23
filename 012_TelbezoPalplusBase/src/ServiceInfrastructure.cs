using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace Telbezo.Palplus.Base
{
	public class ServiceInfrastructure
	{
		private readonly List<IApplicationService> applicationServices = new List<IApplicationService>();
		private static readonly Logger logger = LogManager.GetLogger (typeof(ServiceInfrastructure).FullName);

		public ServiceInfrastructure ()
		{
		}

		public IEnumerable<IApplicationService> ApplicationServices {
			get {
				return applicationServices;
			}
		}

		/// <summary>
		/// Starts all application services
		/// </summary>
		public void StartAll ()
		{
			// An exception from one service's Start stops the loop, so later services stay
			// unstarted. Registering or unregistering during this loop throws
			// InvalidOperationException.
			foreach (var applicationService in applicationServices) {
				Start (applicationService);
			}
		}

		/// <summary>
		/// Starts an application service.
		/// </summary>
		/// <param name="service">Service.</param>
		public void Start (IApplicationService service)
		{
			var startTime = DateTime.Now;
			logger.Info ("trying to start service {0}: {1}",service.Name,startTime);

			service.Start ();

			var endTime = DateTime.Now;
			logger.Info ("started service {0}: {1}, duration {2}", service.Name, endTime, endTime - startTime);
		}

		/// <summary>
		/// Starts an application service.
		/// </summary>
		/// <param name="serviceName">The service name.</param>
		public void Start (string serviceName)
		{
			if (string.IsNullOrEmpty (serviceName)) {
				throw new ArgumentException ("Invalid serviceName specified");
			}

			foreach (var applicationService in applicationServices) {
				// The name match is case-sensitive and ordinal, and only the first service with a
				// matching name is used.
				if (serviceName.Equals (applicationService.Name)) {
					Start (applicationService);
					return;
				}
			}

			throw new ArgumentException ("Unknown service specified");
		}

		/// <summary>
		/// Stops an application service
		/// </summary>
		/// <param name="service">Service.</param>
		public void Stop (IApplicationService service)
		{
			logger.Info ("trying to stop service {0}", service.Name);

			service.Stop ();

			logger.Info ("stopped service {0}", service.Name);
		}

		/// <summary>
		/// Stops an application service
		/// </summary>
		/// <param name="serviceName">Service name</param>
		public void Stop (String serviceName)
		{
			if (string.IsNullOrEmpty (serviceName)) {
				throw new ArgumentException ("Invalid serviceName specified");
			}

			foreach (var applicationService in applicationServices) {
				if (serviceName.Equals (applicationService.Name)) {
					Stop (applicationService);
					return;
				}
			}

			throw new ArgumentException ("Unknown service specified");
		}

		/// <summary>
		/// Stops all application services.
		/// </summary>
		public void StopAll ()
		{
			// AsEnumerable makes this the LINQ Reverse, which yields a reversed copy. List.Reverse
			// would flip the stored list in place and return nothing. Services registered later
			// stop first.
			foreach (var applicationService in applicationServices.AsEnumerable ().Reverse ()) {
				Stop (applicationService);
			}
		}

		/// <summary>
		/// Registers an application service.
		/// </summary>
		/// <param name="service">Service.</param>
		public void RegisterService (IApplicationService service)
		{
			// Registering the same service again is ignored, so it keeps the place of its first
			// registration in start and stop order.
			if (!applicationServices.Contains (service)) {
				applicationServices.Add (service);
			}
		} 

		/// <summary>
		/// Unregisters an application service.
		/// </summary>
		/// <param name="service">Service.</param>
		public void UnregisterService (IApplicationService service)
		{
			if (applicationServices.Contains (service)) {
				applicationServices.Remove (service);
			}
		} 
	}
}
