/*
 * Gives named access to the tools in the configuration and to the park stations and slots used by
 * xy-attached tools. Each query is passed to the configuration service inherited from
 * RobotBaseHelper.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    // Use this to have named access to attached tools (like the retable needle)
    // and park slot / park station information which is used for xy-attached
    // tools

    public class ToolsHelper 
        : RobotBaseHelper<ITool>
    {
        public ToolsHelper(RobotHelper robot)
            : base(robot)
        {
        }

        public override IEnumerator<ITool> GetEnumerator()
        {
            return ConfigurationService.QueryModules<ITool>().GetEnumerator();
        }

        /// <summary>
        /// Returns whatever tool the configuration service reports as mounted on the given head;
        /// LeftHeadTool and RightHeadTool are shortcuts for the two heads.
        /// </summary>
        public ITool GetMountedToolForHead(PalPlusResourceType head)
        {
            return ConfigurationService.GetMountedToolForHead(head);
        }

        public ITool LeftHeadTool
        {
            get { return ConfigurationService.GetMountedToolForHead(PalPlusResourceType.LeftHead); }
        }

        public ITool RightHeadTool
        {
            get { return ConfigurationService.GetMountedToolForHead(PalPlusResourceType.RightHead); }
        }

        public IEnumerable<string> GetParkStationNames()
        {
            return ConfigurationService.GetParkStationNames();
        }

        /// <summary>
        /// Park slots are looked up by station name, such as a name returned by
        /// GetParkStationNames.
        /// </summary>
        public IEnumerable<IParkSlot> GetParkSlotsForStationName(string parkStationName)
        {
            return ConfigurationService.GetParkSlotsForStationName(parkStationName);
        }
    }
}
