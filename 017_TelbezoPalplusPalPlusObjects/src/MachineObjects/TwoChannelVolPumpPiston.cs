using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// TwoChannelVolPumpPiston.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TwoChannelVolPumpPiston : MachineObjectData, IAxis, IPalDriveLinear
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TwoChannelVolPumpPistonDescription";

        /// <summary>
        /// Constructs a new  <see cref="TwoChannelVolPumpPiston" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TwoChannelVolPumpPiston(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TwoChannelVolPumpPiston update object (that is, copy) which can be use to change properties of TwoChannelVolPumpPiston object.
        /// </summary>
        /// <returns>TwoChannelVolPumpPiston update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TwoChannelVolPumpPiston CreateUpdateObject()
        {
            // The `new` modifier hides rather than overrides; the returned copy must be edited and
            // saved separately from this instance.
            return (TwoChannelVolPumpPiston)(base.CreateUpdateObject().ToModelObject<TwoChannelVolPumpPiston>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // This throws if the ModelObject attribute is removed, because element 0 is read
		        // unchecked.
		        return (typeof(TwoChannelVolPumpPiston).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the DeviceError parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceError
        {
            // DeviceError holds an Int32 code and DeviceErrorName holds text; this class keeps
            // them only as separate parameters and does not tie them together.
            get { return new ParameterAccessor<System.Int32>(this, "DeviceError"); }
        }

		/// <summary>
        /// Gets the DeviceErrorName parameter accessor.
        /// </summary>
        public ParameterAccessor<System.String> DeviceErrorName
        {
            get { return new ParameterAccessor<System.String>(this, "DeviceErrorName"); }
        }

		/// <summary>
        /// Gets the DeviceState parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceState
        {
            // DeviceState is an Int32 whose values are not defined in this class.
            get { return new ParameterAccessor<System.Int32>(this, "DeviceState"); }
        }

		/// <summary>
        /// Gets the DeviceWriteMapId parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceWriteMapId
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceWriteMapId"); }
        }

		/// <summary>
        /// Gets the DynRedFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DynRedFactor
        {
            // DynRedFactor is a raw double, and its bounds are not enforced here.
            get { return new ParameterAccessor<System.Double>(this, "DynRedFactor"); }
        }

		/// <summary>
        /// Gets the IsCalibrated parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsCalibrated
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsCalibrated"); }
        }

		/// <summary>
        /// Gets the IsHomed parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsHomed
        {
            // IsHomed and IsCalibrated are separate flags, so setting one does not set the other.
            get { return new ParameterAccessor<System.Boolean>(this, "IsHomed"); }
        }

		/// <summary>
        /// Gets the ActualPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ActualPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualPosition"); }
        }

		/// <summary>
        /// Gets the PositionErrorLimit parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PositionErrorLimit
        {
            // PositionErrorLimit is stored without a sign or range check.
            get { return new ParameterAccessor<System.Double>(this, "PositionErrorLimit"); }
        }

		/// <summary>
        /// Gets the ReferencePosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ReferencePosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ReferencePosition"); }
        }

		/// <summary>
        /// Gets the EncoderIndexPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> EncoderIndexPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "EncoderIndexPosition"); }
        }

		/// <summary>
        /// Gets the CollRetrDist parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> CollRetrDist
        {
            // CollRetrDist and CollRetrVel are only stored here; nothing in this class relates
            // them to each other.
            get { return new ParameterAccessor<System.Double>(this, "CollRetrDist"); }
        }

		/// <summary>
        /// Gets the CollRetrVel parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> CollRetrVel
        {
            get { return new ParameterAccessor<System.Double>(this, "CollRetrVel"); }
        }

		/// <summary>
        /// Gets the AxisLength parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> AxisLength
        {
            get { return new ParameterAccessor<System.Double>(this, "AxisLength"); }
        }

		/// <summary>
        /// Gets the CheckAxisLimit parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> CheckAxisLimit
        {
            // CheckAxisLimit is stored independently of UpperAxisLimit and LowerAxisLimit; this
            // class does not apply the limits.
            get { return new ParameterAccessor<System.Boolean>(this, "CheckAxisLimit"); }
        }

		/// <summary>
        /// Gets the VelocityMax parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> VelocityMax
        {
            // The maximum velocity, acceleration, deceleration and jerk values are independent
            // doubles with no check here that they are positive.
            get { return new ParameterAccessor<System.Double>(this, "VelocityMax"); }
        }

		/// <summary>
        /// Gets the AccelerationMax parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> AccelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationMax"); }
        }

		/// <summary>
        /// Gets the DecelerationMax parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DecelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "DecelerationMax"); }
        }

		/// <summary>
        /// Gets the JerkMax parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> JerkMax
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkMax"); }
        }

		/// <summary>
        /// Gets the HomeDetCurr parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> HomeDetCurr
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeDetCurr"); }
        }

		/// <summary>
        /// Gets the HomeSpd parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> HomeSpd
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeSpd"); }
        }

		/// <summary>
        /// Gets the GearTransmissionRatio parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> GearTransmissionRatio
        {
            // Gear ratio and the conversion factors are plain doubles. Nothing here prevents zero,
            // which would make any division by them in consuming code fail or give infinity.
            get { return new ParameterAccessor<System.Double>(this, "GearTransmissionRatio"); }
        }

		/// <summary>
        /// Gets the LengthConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> LengthConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "LengthConversionFactor"); }
        }

		/// <summary>
        /// Gets the VelocityConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityConversionFactor"); }
        }

		/// <summary>
        /// Gets the AccelerationConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationConversionFactor"); }
        }

		/// <summary>
        /// Gets the JerkConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> JerkConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkConversionFactor"); }
        }

		/// <summary>
        /// Gets the IdxToEdgeTol parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> IdxToEdgeTol
        {
            // IdxToEdgeTol is stored unchecked; its unit is not stated here.
            get { return new ParameterAccessor<System.Double>(this, "IdxToEdgeTol"); }
        }

		/// <summary>
        /// Gets the UpperAxisLimit parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> UpperAxisLimit
        {
            // Nothing here keeps UpperAxisLimit above LowerAxisLimit.
            get { return new ParameterAccessor<System.Double>(this, "UpperAxisLimit"); }
        }

		/// <summary>
        /// Gets the LowerAxisLimit parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> LowerAxisLimit
        {
            get { return new ParameterAccessor<System.Double>(this, "LowerAxisLimit"); }
        }

		/// <summary>
        /// Gets the TotalMoveCount parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> TotalMoveCount
        {
            // TotalMoveCount is Int32, so it cannot exceed 2,147,483,647; going past that wraps in
            // unchecked arithmetic.
            get { return new ParameterAccessor<System.Int32>(this, "TotalMoveCount"); }
        }

		/// <summary>
        /// Gets the TotalMoveDistance parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> TotalMoveDistance
        {
            // TotalMoveDistance is a double, so it does not wrap as the Int32 counters can.
            get { return new ParameterAccessor<System.Double>(this, "TotalMoveDistance"); }
        }

		/// <summary>
        /// Gets the StrokeEquivalentCount parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> StrokeEquivalentCount
        {
            // StrokeEquivalentCount has the same Int32 ceiling of 2,147,483,647 as TotalMoveCount.
            get { return new ParameterAccessor<System.Int32>(this, "StrokeEquivalentCount"); }
        }

    }
}
