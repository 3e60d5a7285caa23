using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The module of a simulated input signal event (the source of a signal). The description name here must match
    /// TypeName below.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "SimulatedInputEventDescription")]
    public class SimulatedInputEvent : DynamicModule
    {
        internal SimulatedInputEvent() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "SimulatedInputEventDescription"; } }
    }
}
