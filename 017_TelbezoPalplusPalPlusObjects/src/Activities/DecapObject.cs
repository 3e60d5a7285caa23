/*
 * Typed wrapper for the DecapObject activity: a Target machine object, a Decapper machine object
 * and an int DecapperIndex. Each is exposed as a ParameterAccessor whose key is the same text as
 * the property name, and TypeName comes from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DecapObject")]
    public class DecapObject : ActivityData
    {
        internal DecapObject(ActivityData dataObject) : base(dataObject) { }
        public DecapObject() : base() { }
        /// <summary>
        /// The name associated with the DecapObject activity.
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
                return (typeof(DecapObject).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }

        public ParameterAccessor<MachineObjectReference> Decapper
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Decapper");
            }
        }

        /// <summary>
        /// DecapperIndex is an int stored beside the Decapper reference. Nothing in this class
        /// links the two or checks the range of the index, so any int value is passed through as
        /// given.
        /// </summary>
        public ParameterAccessor<int> DecapperIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "DecapperIndex");
            }
        }
    }
}
