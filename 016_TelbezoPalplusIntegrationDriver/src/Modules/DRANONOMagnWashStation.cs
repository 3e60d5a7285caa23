/*
 * Maps a wash station module onto typed getters for a type label and two counts, each read by key
 * from the DynamicModule base and null when TryGetValue finds nothing. The class declares several
 * role interfaces but adds no members of its own for them.
 */
using System;
using System.Linq;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;

using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    [DriverModelObject(DriverModelObjectType.Module, "DRANONOMagnWashStationDescription")]
    public class DRANONOMagnWashStation : DynamicModule, IWashStation, IMoveTarget, IWashSource, IWasteTarget, ITeachTarget
    {
        internal DRANONOMagnWashStation()
        {
        }

        public static string TypeName { get { return "DRANONOMagnWashStationDescription"; } }

        static DriverModelObjectAttribute Metadata { get { return typeof(DRANONOMagnWashStation).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        /// <summary>
        /// A string read from the base store, not computed from TypeName or from the C# class.
        /// </summary>
        public string Type { get { string value_; if (TryGetValue("Type", out value_)) return value_; else return null; } }

        public int? WashVialCount { get { int value_; if (TryGetValue("WashVialCount", out value_)) return value_; else return null; } }

        public int? MaxIndex { get { int value_; if (TryGetValue("MaxIndex", out value_)) return value_; else return null; } }

    }
}
