using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Use this activity to command RelativeTorqueModeMoveCurrent scaled response.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SampleRelativeTorqueModeMoveCurrent")]
    public class SampleRelativeTorqueModeMoveCurrent : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SampleRelativeTorqueModeMoveCurrent"/> object is instantiated.
        /// </summary>
        internal SampleRelativeTorqueModeMoveCurrent(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SampleRelativeTorqueModeMoveCurrent() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // The type name is taken from the attribute,
                // "SampleRelativeTorqueModeMoveCurrent".
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection is limited to this type. Index 0 throws when the attribute is absent.
                return (ModelObjectAttribute) typeof(SampleRelativeTorqueModeMoveCurrent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Axis (grip)
        /// </summary>
        [Library("AxisGrip")]
        [Parameter(DirectionType.In, false, "(Object)1", 0)]
        public ParameterAccessor<int> Axis
        {
            // The Library attribute ties this value to "AxisGrip". The default text "(Object)1"
            // applies, and the key is "Axis".
            get {return new ParameterAccessor<int>(this, "Axis");}
        }

        /// <summary>
        /// Velocity
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<double> Velocity
        {
            // The velocity is a double, but its default text "(Object)1" is written without a
            // decimal point.
            get {return new ParameterAccessor<double>(this, "Velocity");}
        }
    }
}
