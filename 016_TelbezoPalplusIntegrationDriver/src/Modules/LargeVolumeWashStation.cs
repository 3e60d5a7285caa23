/*
 * Module class for LargeVolumeWashStationDescription, carrying just the IWashStation capability,
 * like LargeVolumeSolventStation.
 */
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "LargeVolumeWashStationDescription")]
    public class LargeVolumeWashStation : DynamicModule, IWashStation
    {
        /// <summary>
        /// Internal constructor: only code in this assembly can create instances.
        /// </summary>
        internal LargeVolumeWashStation() : base()
        {
        }

        public static string TypeName { get { return "LargeVolumeWashStationDescription"; } }
    }
}
