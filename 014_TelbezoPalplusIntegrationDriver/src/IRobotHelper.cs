using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Activities;
using Telbezo.Palplus.Integration.Driver.Helper;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver
{
	/// <summary>
	/// Will Change as time goes by
	/// </summary>
	public interface IRobotHelper
	{
		#region Configuration service

		/// <summary>
		/// Offers a convenient view of PalPlus Configuration
		/// </summary>
		IPalPlusConfigurationService Configuration { get; }

		#endregion

		#region Scheduler service

		/// <summary>
		/// Offers a convenient view ofjob scheduling
		/// </summary>
		IPalPlusSchedulerService Scheduler { get; }

		#endregion

		/// <summary>
		/// Offers a convenient view of device specific activities
		/// </summary>
		ActivityExecutionHelper Activities { get; }

        /// <summary>
        /// Closes the LC &amp; GC communication session with the method: "CloseSession"
        /// </summary>
        void ActivitiesCloseSession();
        
        /// <summary>
		/// Gets all Gas Chromatographs in the PalPlus configuration
		/// </summary>
		IEnumerable<GasChromatograph> GCs { get; }

		/// <summary>
        /// Gets all Liquid Chromatographs in the PalPlus configuration
        /// </summary>
        IEnumerable<LC> LCs { get; }

		/// <summary>
		/// Offers a convenient view over washstation configuration and activities
		/// </summary>
		WashstationHelper WashStations { get; }

		/// <summary>
		/// Offers a convenient view over tools and activities
		/// </summary>
		ToolsHelper Tools { get; }

		/// <summary>
		/// Provides access to the ULC.DRV injector
		/// </summary>
		IEnumerable<IInjector> Injectors { get; }

		/// <summary>
		/// Provides access to agitators in the PalPlus configuration
		/// </summary>
		IEnumerable<IAgitator> Agitators { get; }

		/// <summary>
		/// Trays the helper.
		/// </summary>
		/// <value>The trays.</value>
		TrayHelper Trays { get; }

		/// <summary>
        /// Each SDK version has different modules / containers / resources.
        /// This method aggregates all the ideas of Reset functions in one place.
		/// </summary>
        void Reset();

		/// <summary>
		/// returns the helper according to the resource.
		/// </summary>
		/// <param name="resource">The resource.</param>
		/// <returns></returns>
		SyringeExchangeHelper  GetSyringeExchangeHelper(PalPlusResourceType resource);

		/// <summary>
		/// shows the robot information center. The method has to be used to see issues e.g. in a loop 
		/// </summary>
		/// <returns></returns>
		void ShowsRobotInformationCenter();
	}
}
