/*
 * Typed wrapper for the DisposeTip activity: a WasteTarget machine object, a double strip force
 * and a bool DropInAir flag. Each is reached through a ParameterAccessor keyed by its property
 * name, and TypeName reads the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisposeTip")]
    public class DisposeTip : ActivityData
    {
        internal DisposeTip(ActivityData dataObject) : base(dataObject) { }
        public DisposeTip() : base() { }
        /// <summary>
        /// The name associated with the DisposeTip activity.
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
                return (typeof(DisposeTip).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> WasteTarget {
            get {
                return new ParameterAccessor<MachineObjectReference>(this, "WasteTarget");
            }
        }

        /// <summary>
        /// StripForce is a plain double with no range check in this class.
        /// </summary>
        public ParameterAccessor<double> StripForce {
            get {
                return new ParameterAccessor<double>(this, "StripForce");
            }
        }

        /// <summary>
        /// DropInAir is a bool parameter independent of WasteTarget; this class does not clear one
        /// when the other is set.
        /// </summary>
        public ParameterAccessor<bool> DropInAir {
            get {
                return new ParameterAccessor<bool>(this, "DropInAir");
            }
        }
    }
}
