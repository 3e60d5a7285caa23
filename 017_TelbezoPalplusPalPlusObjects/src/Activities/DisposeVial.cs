/*
 * Typed wrapper for the DisposeVial activity with a Source machine object and a double
 * needle-transport penetration depth; TypeName reads the name from the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisposeVial")]
    public class DisposeVial : ActivityData
    {
        internal DisposeVial(ActivityData dataObject) : base(dataObject) { }
        public DisposeVial() : base() { }
        /// <summary>
        /// The name associated with the DisposeVial activity.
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
                return (typeof(DisposeVial).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Source is the only machine object reference here, and the activity has no index
        /// parameter.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Source {
            get {
                return new ParameterAccessor<MachineObjectReference>(this, "Source");
            }
        }

        /// <summary>
        /// NeedleTransportPenetrationDepth is a single double key, separate from the wash and waste
        /// penetration depths of CleanSyringe.
        /// </summary>
        public ParameterAccessor<double> NeedleTransportPenetrationDepth {
            get {
                return new ParameterAccessor<double>(this, "NeedleTransportPenetrationDepth");
            }
        }
    }
}
