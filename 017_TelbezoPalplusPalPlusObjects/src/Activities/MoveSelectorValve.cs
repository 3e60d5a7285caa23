/*
 * Exposes the MoveSelectorValve activity over ActivityData with a Target machine object and an int
 * DestinationPort. TypeName is read back from the ModelObject attribute on the class.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveSelectorValve")]
    public class MoveSelectorValve : ActivityData
    {
        #region Construction

        internal MoveSelectorValve(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveSelectorValve()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The attribute is looked up by reflection on each read.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MoveSelectorValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        /// <summary>
        /// DestinationPort is a plain int, and this class applies no range check to it.
        /// </summary>
        public ParameterAccessor<int> DestinationPort => new ParameterAccessor<int>(this, "DestinationPort");
        #endregion
    }
}
