/*
 * Gives typed access to a rotative drive machine object by wrapping a MachineObjectData, tagged as
 * a machine object under TypeName and declaring calibratable drive, axis and bus interfaces.
 * Instances come from the internal constructor around an existing data object. Every parameter,
 * from device status through motion limits, conversion factors and homing values, is read or
 * written through a ParameterAccessor that its property creates on each get with a literal name.
 * CreateUpdateObject converts the base update object back to this type. Nothing is stored in
 * fields here.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Metadata finds this attribute by reflection on this exact class, so removing it would break
    /// that lookup.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CentrifugeCombiDrive : MachineObjectData, IAxis, ICalibratableDrive,  IPalBusObject,  IPalDrive,  IPalDriveRotative
    {
        /// <summary>
        /// Constant handed to the attribute, making it the type name the class is tagged with.
        /// </summary>
        public const string TypeName = "CentrifugeCombiDriveDescription";

        /// <summary>
        /// Internal, so wrapping a data object as this drive is limited to this assembly; the
        /// argument is passed directly to the base.
        /// </summary>
        internal CentrifugeCombiDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method with new; only calls made on this type get the ToModelObject
        /// conversion.
        /// </summary>
        public new CentrifugeCombiDrive CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CentrifugeCombiDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reads the non-inherited ModelObjectAttribute array and casts its first element; an
            // empty array would throw on index 0.
            get { return ((ModelObjectAttribute)(typeof(CentrifugeCombiDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Each get creates a new accessor for the named parameter, so two reads of the same
        /// property return distinct accessor objects.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceError
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceError"); }

        }
        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }

        }
        public ParameterAccessor<System.Int32> DeviceState
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceState"); }

        }
        public ParameterAccessor<System.Int32> DeviceWriteMapId
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceWriteMapId"); }

        }
        public ParameterAccessor<System.Double> DynRedFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "DynRedFactor"); }

        }
        /// <summary>
        /// IsCalibrated and IsHomed are separate Boolean accessors with their own names.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsCalibrated
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsCalibrated"); }

        }
        public ParameterAccessor<System.Boolean> IsHomed
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsHomed"); }

        }
        public ParameterAccessor<System.Double> ActualPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualPosition"); }

        }
        public ParameterAccessor<System.Double> VelocityMax
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityMax"); }

        }
        public ParameterAccessor<System.Double> AccelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationMax"); }

        }
        public ParameterAccessor<System.Double> DecelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "DecelerationMax"); }

        }
        public ParameterAccessor<System.Double> JerkMax
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkMax"); }

        }
        /// <summary>
        /// Conversion factors are exposed as Double accessors only; no conversion happens in this
        /// class.
        /// </summary>
        public ParameterAccessor<System.Double> LengthConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "LengthConversionFactor"); }

        }
        public ParameterAccessor<System.Double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationConversionFactor"); }

        }
        public ParameterAccessor<System.Double> JerkConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkConversionFactor"); }

        }
        public ParameterAccessor<System.Double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityConversionFactor"); }

        }
        public ParameterAccessor<System.Double> ActualSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualSpeed"); }

        }
        public ParameterAccessor<System.Double> HomeSpd
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeSpd"); }

        }
        public ParameterAccessor<System.Double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<System.Double>(this, "GearTransmissionRatio"); }

        }
        public ParameterAccessor<System.Double> ReferencePosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ReferencePosition"); }

        }
    }
}
