using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The module of an output signal event read by software (the source of a signal). The description name here must match
    /// TypeName below.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "SoftwareOutputEventDescription")]
    public class SoftwareOutputEvent : DynamicModule
    {
        internal SoftwareOutputEvent() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "SoftwareOutputEventDescription"; } }
    }
}
