/*
 * Exposes the MoveToExchangePosition activity over ActivityData with one machine-object parameter
 * under the key "machineObject". TypeName is read from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveToExchangePosition")]
    public class MoveToExchangePosition : ActivityData
    {
        #region Construction

        /// <summary>
        /// This internal constructor wraps an existing ActivityData record from inside this
        /// assembly.
        /// </summary>
        internal MoveToExchangePosition(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveToExchangePosition()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveToExchangePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// Each property read returns a fresh accessor rather than a cached one.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
