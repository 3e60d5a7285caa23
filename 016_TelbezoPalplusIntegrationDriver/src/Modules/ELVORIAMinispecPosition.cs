/*
 * Describes a teachable position module by its highest index and a reference to the tube-type
 * module it takes, both read by key from the DynamicModule base and null when the lookup fails.
 */
using System.Linq;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;

using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIAMinispecPositionDescription")]
    public class ELVORIAMinispecPosition : DynamicModule, ITeachTarget
    {
        internal ELVORIAMinispecPosition()
        {
        }

        public static string TypeName { get { return "ELVORIAMinispecPositionDescription"; } }

        static DriverModelObjectAttribute Metadata { get { return typeof(ELVORIAMinispecPosition).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        public int? MaxIndex { get { int value_; if (TryGetValue("MaxIndex", out value_)) return value_; else return null; } }

        /// <summary>
        /// Returned unresolved, so whether the referenced tube-type module exists is not checked in
        /// this class.
        /// </summary>
        public IModuleReference TubeType { get { IModuleReference value_; if (TryGetValue("TubeType", out value_)) return value_; else return null; } }

    }
}
