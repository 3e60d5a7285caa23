using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Modules;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Helper
{ 
    // A helper to allow fast named access to trays, racks, welplates.
    // Provides various helper properties and methods to allow quick
    // access to all container slots and trays in the system.
    public class TrayHelper
        : RobotBaseHelper<ITray>
    {
        public TrayHelper(RobotHelper robot)
            : base(robot)
        {
        }

        /// <summary>
        /// Each enumeration queries the configuration service again, so the set of trays reflects
        /// the configuration at that moment.
        /// </summary>
        public override IEnumerator<ITray> GetEnumerator()
        {
            return ConfigurationService.QueryModules<ITray>().GetEnumerator();
        }

        public IEnumerable<string> GetTrayContainerNames()
        {
            return ConfigurationService.GetTrayContainerNames();
        }

        public IEnumerable<ITray> GetTraysForContainerName(string trayHolderContainerName)
        {
            // The Select(f => f) hands back a projection rather than the service's own sequence,
            // so callers cannot cast the result back to it.
            return ConfigurationService.GetTraysForContainerName(trayHolderContainerName).Select(f => f);
        }

        /// <summary>
        /// The slot path addresses one tray inside a container, as opposed to the container names
        /// used by the other lookups.
        /// </summary>
        public ITray GetTrayByContainerPath(string traySlotPath)
        {
            return ConfigurationService.GetTrayByContainerPath(traySlotPath);
        }

        /// <summary>
        /// Racks and well plates come from their own module queries, so they are listed separately
        /// from the general tray enumeration.
        /// </summary>
        public IEnumerable<IRack> Racks
        {
            get { return ConfigurationService.QueryModules<IRack>(); }
        }

        public IEnumerable<IWellPlate> WellPlates
        {
            get { return ConfigurationService.QueryModules<IWellPlate>(); }
        }
    }
}
