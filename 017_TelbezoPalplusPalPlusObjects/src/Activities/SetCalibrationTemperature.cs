using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Set the calibration function to a specific temperature point for a Capper
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetCalibrationTemperature")]
    public class SetCalibrationTemperature : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetCalibrationTemperature"/> object is instantiated.
        /// </summary>
        internal SetCalibrationTemperature(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetCalibrationTemperature() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (ModelObjectAttribute) typeof(SetCalibrationTemperature).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the Target from the Machine Configuration
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// 0 = Temperature Calibration 1 = Fail Temperature Calibration 2 = Med Temperature Calibration 3 = High Temperature Cali
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<int> CalibrationPoint
        {
            get {return new ParameterAccessor<int>(this, "CalibrationPoint");}
        }
    }
}
