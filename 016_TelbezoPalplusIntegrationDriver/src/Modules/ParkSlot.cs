using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description name here must match TypeName below, because both identify this object in
    /// the instrument model.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ParkSlotDescription")]
    public class ParkSlot : DynamicModule, IParkSlot
    {
        internal ParkSlot() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "ParkSlotDescription"; } }

        /// <summary>
        /// Name of the park station the slot belongs to (set when the park stations are loaded).
        /// </summary>
        public string ParkStationName
        {
            get
            {
                string value;
                return TryGetValue("ParkStationName", out value) ? value : null;
            }
        }
    }
}
