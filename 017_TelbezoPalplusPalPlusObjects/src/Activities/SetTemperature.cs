/*
 * Activity model object with five parameters: a machine object reference Target, doubles
 * Temperature and Tolerance, and bools MonitorTemperature and Wait. Its registered name comes from
 * the ModelObject attribute through reflection in Metadata, and every parameter is exposed as a
 * typed accessor keyed by a string equal to the property name.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetTemperature")]
    public class SetTemperature : ActivityData
    {
        #region Constructors

        /// <summary>
        /// Internal, so only code inside this assembly can build this type from another
        /// ActivityData; the argument goes straight to the base constructor.
        /// </summary>
        internal SetTemperature(ActivityData dataObject) : base(dataObject) { }

        public SetTemperature() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                // Taken from the attribute on each call rather than from the class name, so
                // renaming the class alone leaves the reported name as it is.
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(SetTemperature).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<double> Temperature
        {
            get { return new ParameterAccessor<double>(this, "Temperature"); }
        }

        public ParameterAccessor<double> Tolerance
        {
            get { return new ParameterAccessor<double>(this, "Tolerance"); }
        }

        public ParameterAccessor<bool> MonitorTemperature
        {
            get { return new ParameterAccessor<bool>(this, "MonitorTemperature"); }
        }

        public ParameterAccessor<bool> Wait
        {
            get { return new ParameterAccessor<bool>(this, "Wait"); }
        }

        #endregion
    }
}
