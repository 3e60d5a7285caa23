/*
 * Holds a machine object reference ThermalMixer, doubles Speed, OnTime and OffTime, and a bool
 * State as parameters of an Activity model object. It has the same shape as the other activity
 * classes: two constructors passing through to ActivityData, a static TypeName read from the
 * ModelObject attribute, and one accessor property per parameter key.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetThermalMixer")]
    public class SetThermalMixer : ActivityData
    {
        #region Constructors

        internal SetThermalMixer(ActivityData dataObject) : base(dataObject) { }

        public SetThermalMixer() : base() { }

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
                // With inherit set to false, only attributes placed directly on this class count;
                // the typeof is fixed, so a subclass reading TypeName would still get this class's
                // attribute.
                return typeof(SetThermalMixer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> ThermalMixer
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "ThermalMixer"); }
        }

        public ParameterAccessor<double> Speed
        {
            get { return new ParameterAccessor<double>(this, "Speed"); }
        }

        public ParameterAccessor<double> OnTime
        {
            get { return new ParameterAccessor<double>(this, "OnTime"); }
        }

        public ParameterAccessor<double> OffTime
        {
            get { return new ParameterAccessor<double>(this, "OffTime"); }
        }

        public ParameterAccessor<bool> State
        {
            // Each get returns a newly constructed accessor; the bool type argument fixes the
            // value type used with the "State" key.
            get { return new ParameterAccessor<bool>(this, "State"); }
        }

        #endregion
    }
}
