/*
 * Activity model object with one parameter, a machine object reference whose key is
 * "machineObject" in lower camel case, while the property is named MachineObject. An instance
 * either starts empty or hands an existing ActivityData to the base, and TypeName reports the name
 * recorded in the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetWhiteLightUtility")]
    public class SetWhiteLightUtility : ActivityData
    {
        internal SetWhiteLightUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public SetWhiteLightUtility()
            : base()
        {
        }

        //////////////////////////////////////////////////////////////////////
        // Supporting Static ReadOnly Fields (for user convenience)
        //////////////////////////////////////////////////////////////////////


        public static string TypeName
        {
            get
            {
                // Looked up through Metadata on every call, so the result follows the attribute's
                // arguments rather than the class name.
                return Metadata.Name;
            }
        }


       //////////////////////////////////////////////////////////////////////
        // Private Properties
        //////////////////////////////////////////////////////////////////////

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(SetWhiteLightUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        //////////////////////////////////////////////////////////////////////
        // ParameterAccessors
        //////////////////////////////////////////////////////////////////////

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            // The key keeps its lower-case first letter; changing it to match the property name
            // would pass a different string to the accessor.
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }
    }

}
