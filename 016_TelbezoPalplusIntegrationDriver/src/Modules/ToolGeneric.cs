using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The module of a generic tool (configured by its generic tool type). The description name here must match TypeName below.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ToolGenericDescription")]
    public class ToolGeneric : DynamicModule
    {
        internal ToolGeneric() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "ToolGenericDescription"; } }
    }
}
