/*
 * Exposes the CleanSyringe activity as a typed view over ActivityData. The ModelObject attribute
 * holds the activity's type name, and TypeName reads that name back through reflection. Each
 * parameter property hands out a ParameterAccessor bound to this instance and a fixed string key.
 * The parameters fall into three groups: a wash source with its index and penetration depth, a
 * waste target with its index and penetration depth, and shared flow-rate, delay, volume and cycle
 * settings.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// TypeName returns the second argument here, so renaming the class still reports
    /// "CleanSyringe" until this string is changed as well.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CleanSyringe")]
    public class CleanSyringe : ActivityData
    {
        /// <summary>
        /// Passes an existing ActivityData to the base constructor. Because it is internal, only
        /// code in this assembly can build the typed view this way.
        /// </summary>
        internal CleanSyringe(ActivityData dataObject) : base(dataObject) { }
        public CleanSyringe() : base() { }
        /// <summary>
        /// The name associated with the CleanSyringe activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reads the attribute again on every call. Inherit is false, so only the attribute
                // on this class counts. If the attribute were removed, indexing [0] on the empty
                // array would throw.
                return (typeof(CleanSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> WashSource
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "WashSource");
            }
        }

        public ParameterAccessor<int> WashIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "WashIndex");
            }
        }

        public ParameterAccessor<double> WashPenetrationDepth
        {
            get
            {
                return new ParameterAccessor<double>(this, "WashPenetrationDepth");
            }
        }

        public ParameterAccessor<double> AspirateFlowRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "AspirateFlowRate");
            }
        }

        public ParameterAccessor<double> PullupDelay
        {
            get
            {
                return new ParameterAccessor<double>(this, "PullupDelay");
            }
        }

        public ParameterAccessor<MachineObjectReference> WasteTarget
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "WasteTarget");
            }
        }

        public ParameterAccessor<int> WasteIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "WasteIndex");
            }
        }

        public ParameterAccessor<double> WastePenetrationDepth
        {
            get
            {
                return new ParameterAccessor<double>(this, "WastePenetrationDepth");
            }
        }

        public ParameterAccessor<double> DispenseFlowRate
        {
            get
            {
                return new ParameterAccessor<double>(this, "DispenseFlowRate");
            }
        }

        public ParameterAccessor<double> WashVolume {
            get
            {
                return new ParameterAccessor<double>(this, "WashVolume");
            }
        }

        public ParameterAccessor<double> WashAirGapVolume {
            get {
                return new ParameterAccessor<double>(this, "WashAirGapVolume");
            }
        }

        public ParameterAccessor<int> Cycles {
            get {
                return new ParameterAccessor<int>(this, "Cycles");
            }
        }
    }
}
