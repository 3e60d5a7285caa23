/*
 * Activity model object with one parameter, a machine object reference under the lower-case key
 * "machineObject", the same key used by the centrifuge start activities. TypeName returns the name
 * stored in the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StopCentrifugeUtility")]
    public class StopCentrifugeUtility : ActivityData
    {
        #region Constructors

        internal StopCentrifugeUtility(ActivityData dataObject) : base(dataObject) { }

        public StopCentrifugeUtility() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on each call; the [0] index throws if the ModelObject attribute
                // is removed.
                return typeof(StopCentrifugeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }

        #endregion
    }
}
