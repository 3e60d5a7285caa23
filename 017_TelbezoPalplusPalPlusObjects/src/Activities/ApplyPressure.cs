/*
 * Typed wrapper for the "ApplyPressure" activity. It holds a machine-object target, a pressurize
 * time, a penetration depth and speed, and a flag to leave the object. Each property builds a new
 * accessor from this object and a string key, and the accessor receives the key, not the property
 * name.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "ApplyPressure")]
    public class ApplyPressure : ActivityData
    {
        /// <summary>
        /// The internal constructor hands an existing ActivityData to the base constructor so it
        /// can be read as this type. The public parameterless one relies on the base's default
        /// construction.
        /// </summary>
        internal ApplyPressure(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public ApplyPressure()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ApplyPressure).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<Double> PressurizeTime
        {
            get { return new ParameterAccessor<Double>(this, "PressurizeTime"); }
        }

        public ParameterAccessor<Double> PenetrationDepth
        {
            get { return new ParameterAccessor<Double>(this, "PenetrationDepth"); }
        }

        public ParameterAccessor<Double> PenetrationSpeed
        {
            get { return new ParameterAccessor<Double>(this, "PenetrationSpeed"); }
        }

        public ParameterAccessor<bool> LeaveObject
        {
            get { return new ParameterAccessor<bool>(this, "LeaveObject"); }
        }
    }
}
