/*
 * Gives typed access to a rotative drive machine object by wrapping a MachineObjectData, tagged by
 * the ModelObject attribute as a machine object under the TypeName string. Code in this assembly
 * builds an instance from an existing data object. Callers then read or write each drive parameter
 * through a ParameterAccessor that the matching property creates on every get, bound to this
 * instance and a literal parameter name. CreateUpdateObject converts the base update object back
 * to this type, so the typed properties stay available. The class declares no fields of its own.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Metadata reads this attribute back by reflection and takes the first match, so the class
    /// depends on it staying here.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class Centrifuge8x2mLDrive : MachineObjectData, IAxis,  ICalibratableDrive,  IPalBusObject,  IPalDrive,  IPalDriveRotative
    {
        /// <summary>
        /// Constant passed to the attribute above, making it the type name this class is tagged
        /// with.
        /// </summary>
        public const string TypeName = "Centrifuge8x2mLDriveDescription";

        /// <summary>
        /// Internal, so only code in this assembly can wrap a MachineObjectData as this drive; the
        /// object goes straight to the base constructor.
        /// </summary>
        internal Centrifuge8x2mLDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// The new modifier hides the base method. A call through a MachineObjectData reference
        /// gets the base result, while a call on this type gets that result converted by
        /// ToModelObject.
        /// </summary>
        public new Centrifuge8x2mLDrive CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x2mLDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Looks only at attributes declared on this class, not inherited ones, and casts the
            // first entry. With no ModelObject attribute the array would be empty and index 0
            // would throw.
            get { return ((ModelObjectAttribute)(typeof(Centrifuge8x2mLDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Each get returns a new accessor; the literal string, not the property name, is what
        /// identifies the parameter to it.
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
        /// The four conversion factors are handed out as Double accessors; this class applies none
        /// of them itself.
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
