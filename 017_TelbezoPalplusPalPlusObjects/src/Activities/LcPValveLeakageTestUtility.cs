/*
 * Exposes the LcPValveLeakageTestUtility activity as a typed view over ActivityData with a single
 * machine-object parameter. TypeName comes from the class's own ModelObject attribute, which is
 * found by reflection each time it is read.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LcPValveLeakageTestUtility")]
    public class LcPValveLeakageTestUtility : ActivityData
    {
        #region Construction

        internal LcPValveLeakageTestUtility(ActivityData dataObject) : base(dataObject)
        {
        }

        public LcPValveLeakageTestUtility()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(LcPValveLeakageTestUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// Each read returns a new accessor bound to this instance under the key "machineObject".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
