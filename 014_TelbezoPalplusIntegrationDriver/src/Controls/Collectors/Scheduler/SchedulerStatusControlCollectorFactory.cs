using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation;
using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors.Scheduler
{
    /// <summary>
    /// A factory to create SchedulerStatusControlCollector instances
    /// </summary>
    public static class SchedulerStatusControlCollectorFactory
    {
       /// <summary>
        /// Creates an instance of the SchedulerControlCollector
        /// </summary>
        /// <param name="driver">the driver to act on</param>
        /// <param name="activate">whether to activate the created collector</param>
        /// <returns>an instance of a SchedulerControlCollector</returns>
        internal static ControlDataCollector CreateCollector(IPalPlusDriverInternal driver, bool activate)
        {
            // The driver must be present and connected, because the collector reads its services
            // and features on creation.
            if ( driver == null )
            {
                throw new ArgumentNullException( "driver" );
            }

            if( !driver.IsConnected)
            {
                throw new DriverException(string.Format("The Driver must be connected for the use of a {0}!", "SchedulerStatusControlCollector"));
            }

            // Drivers whose run processor is the V4 one (TimeBasedCollector, as RunProcessor.Create
            // decides) get the V4 collector; all others get the V3 collector.
            if (driver.Features.IsActive(ProtocolFeatures.TimeBasedCollector))
            {
                SchedulerStatusControlCollectorV4 collector = new SchedulerStatusControlCollectorV4(driver);
                // When activate is false, the caller must call Activate itself before any status
                // is collected.
                if (activate)
                {
                    collector.Activate();
                }
                return collector;

            }
            else
            { 
                SchedulerStatusControlCollectorV3 collector = new SchedulerStatusControlCollectorV3(driver);
                if (activate)
                {
                    collector.Activate();
                }
                return collector;
            }
        }

    }
}
