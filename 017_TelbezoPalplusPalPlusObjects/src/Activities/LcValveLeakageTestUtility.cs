/*
 * Exposes the LcValveLeakageTestUtility activity over ActivityData. It has the same shape as the
 * LcP leakage variant: a single machine-object parameter plus a TypeName read from its ModelObject
 * attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LcValveLeakageTestUtility")]
    public class LcValveLeakageTestUtility : ActivityData
    {
        #region Construction

        internal LcValveLeakageTestUtility(ActivityData dataObject) : base(dataObject)
        {
        }

        public LcValveLeakageTestUtility()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Indexing [0] needs the ModelObject attribute on this exact class, since inherit is false
        /// and the array is empty otherwise.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(LcValveLeakageTestUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
