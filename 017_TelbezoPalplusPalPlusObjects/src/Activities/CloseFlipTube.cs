/*
 * Typed wrapper for the CloseFlipTube activity with two parameters, a target machine object and an
 * integer index, each reached through a fresh ParameterAccessor keyed by its name; TypeName comes
 * from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "CloseFlipTube")]
    public class CloseFlipTube : ActivityData
    {
        internal CloseFlipTube(ActivityData dataObject) : base(dataObject) { }
        public CloseFlipTube() : base() { }
        /// <summary>
        /// The name associated with the CloseFlipTube activity.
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
                // GetCustomAttributes is asked only for ModelObjectAttribute, so the as-cast on
                // element [0] yields that attribute rather than null.
                return (typeof(CloseFlipTube).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }        
        /// <summary>
        /// Index is stored as its own int parameter, separate from the Target reference, and this
        /// class applies no range check to it.
        /// </summary>
        public ParameterAccessor<int> Index
        {
            get
            {
                return new ParameterAccessor<int>(this, "Index");
            }
        }
    }
}
