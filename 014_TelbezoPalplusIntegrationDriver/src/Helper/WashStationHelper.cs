/*
 * Enumerates wash stations from the configuration service and exposes three subsets typed by
 * concrete class. Every enumeration and property access makes a new QueryModules call on the
 * configuration service.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    // A helper allowing named access to all wash stations in the run
    // configuration.

    public class WashstationHelper
        : RobotBaseHelper<IWashStation>
    {
        public WashstationHelper(RobotHelper robot) : base(robot)
        {
        }

        public override IEnumerator<IWashStation> GetEnumerator()
        {
            return ConfigurationService.QueryModules<IWashStation>().GetEnumerator();
        }

        /// <summary>
        /// Standard, Large and Solvent filter by concrete class, so a station of any other
        /// IWashStation type shows up only in the full enumeration.
        /// </summary>
        public IEnumerable<StandardWashStation> Standard
        {
            get
            {
                return ConfigurationService.QueryModules<StandardWashStation>();
            }
        }

        public IEnumerable<LargeVolumeWashStation> Large
        {
            get
            {
                return ConfigurationService.QueryModules<LargeVolumeWashStation>();
            }
        }

        public IEnumerable<LargeVolumeSolventStation> Solvent
        {
            get
            {
                return ConfigurationService.QueryModules<LargeVolumeSolventStation>();
            }
        }
    }
}
