/*
 * Activity model object with the same three parameters as the other centrifuge start activities:
 * doubles Speed and Time and a machine object reference keyed "machineObject". TypeName reads the
 * attribute name by reflection, and each parameter is a typed accessor created on every read.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartCentrifugeCombiUtility")]
    public class StartCentrifugeCombiUtility : ActivityData
    {
        #region Constructors

        internal StartCentrifugeCombiUtility(ActivityData dataObject) : base(dataObject) { }

        public StartCentrifugeCombiUtility() : base() { }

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
                // Inherited attributes are ignored, and the [0] index throws if the ModelObject
                // attribute is removed from this class.
                return typeof(StartCentrifugeCombiUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<double> Speed
        {
            get { return new ParameterAccessor<double>(this, "Speed"); }
        }

        public ParameterAccessor<double> Time
        {
            get { return new ParameterAccessor<double>(this, "Time"); }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            // Lower-case key under an upper-case property; only the string reaches the accessor.
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }

        #endregion
    }
}
