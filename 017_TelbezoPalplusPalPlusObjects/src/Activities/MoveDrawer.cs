/*
 * Exposes the MoveDrawer activity over ActivityData with a StackDrawer machine object and a
 * RequestedState string. TypeName is read from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveDrawer")]
    public class MoveDrawer : ActivityData
    {
        #region Construction

        internal MoveDrawer(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveDrawer()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The attribute is looked up by reflection on every read rather than cached.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MoveDrawer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> StackDrawer => new ParameterAccessor<MachineObjectReference>(this, "StackDrawer");
        /// <summary>
        /// RequestedState is a free string, and this class checks it against no set of allowed
        /// values.
        /// </summary>
        public ParameterAccessor<string> RequestedState => new ParameterAccessor<string>(this, "RequestedState");
        #endregion
    }
}
