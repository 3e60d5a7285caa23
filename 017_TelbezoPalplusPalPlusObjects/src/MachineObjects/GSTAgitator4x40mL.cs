/*
 * Typed view over MachineObjectData for an agitating, rotating, temperature-controlled container
 * with four positions. It exposes its device, axis, temperature and per-position settings as keyed
 * parameters. The internal constructor wraps existing data, and CreateUpdateObject returns a
 * changeable copy of the same type. The class holds no fields, and every property builds a new
 * ParameterAccessor from this object and a literal key, so the string, not the property name,
 * decides which stored parameter is reached. The class implements the temperature-control,
 * homeable, axis and bus interfaces, but it contains no logic of its own for them; any checks or
 * conversions between these values lie outside this class.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GSTAgitator4x40mL :
        MachineObjectData,
        IAgitator,
        IRotator,
        IObjectContainer,
        IMoveTarget,
        IHomeable,
        IAxis,
        ICalibratableTemperatureControl,
        ITemperatureControl,
        IComposite,
        IDataPublisher,
        IIncubator,
        IVialContainer,
        IObstacle,
        IPalBusObject,
        ITeachable,
        ITeachTarget,
        IVolatileObjectFactory
    {
        #region |  TypeName  |  
        /// <summary>
        /// Because this is a const, it is copied into calling assemblies when they are compiled,
        /// and it is the name the ModelObject attribute registers.
        /// </summary>
        public const string TypeName = "GSTAgitator4x40mLDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        /// <summary>
        /// Internal, so wrapping data as this type is possible only from within this assembly; the
        /// data object is handed straight to the base constructor.
        /// </summary>
        internal GSTAgitator4x40mL(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GSTAgitator4x40mL" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GSTAgitator4x40mL" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GSTAgitator4x40mL CreateUpdateObject()
        {
            // Hides the base method with a typed result. ToModelObject turns the untyped update
            // object into this class so the Pos and temperature accessors can be used on it.
            return base.CreateUpdateObject().ToModelObject<GSTAgitator4x40mL>();
        }
        #endregion

        #region |  Metadata  |  
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Runs reflection on each get without caching, ignoring inherited attributes;
                // indexing [0] needs the ModelObject attribute on this class.
                return typeof(GSTAgitator4x40mL).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// An int stored separately from DeviceErrorName, which is a string, and this class keeps
        /// no link between the two keys.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        /// <summary>
        /// DeviceState and DeviceWriteMapId are both plain ints, stored under their own keys.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        public ParameterAccessor<double> DynRedFactor
        {
            get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
        }

        /// <summary>
        /// A bool parameter in this object's data; the class implements IHomeable but shows no code
        /// that sets it.
        /// </summary>
        public ParameterAccessor<bool> IsHomed
        {
            get { return new ParameterAccessor<bool>(this, "IsHomed"); }
        }

        public ParameterAccessor<double> ActualPosition
        {
            get { return new ParameterAccessor<double>(this, "ActualPosition"); }
        }

        /// <summary>
        /// MaxTemperature and MinTemperature are separate doubles. Nothing in this class keeps
        /// TemperatureSetpoint or StandbyTemperature between them.
        /// </summary>
        public ParameterAccessor<double> MaxTemperature
        {
            get { return new ParameterAccessor<double>(this, "MaxTemperature"); }
        }

        public ParameterAccessor<double> MinTemperature
        {
            get { return new ParameterAccessor<double>(this, "MinTemperature"); }
        }

        public ParameterAccessor<double> StandbyTemperature
        {
            get { return new ParameterAccessor<double>(this, "StandbyTemperature"); }
        }

        public ParameterAccessor<double> TemperatureSetpoint
        {
            get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); }
        }

        public ParameterAccessor<double> ActualTemperature
        {
            get { return new ParameterAccessor<double>(this, "ActualTemperature"); }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        /// <summary>
        /// The two calibration temperatures, TemperatureSensorOffset and TemperatureSensorGain, are
        /// four independent parameters. The class implements ICalibratableTemperatureControl, but
        /// any calculation with these values happens elsewhere.
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature1
        {
            get { return new ParameterAccessor<double>(this, "CalibrationTemperature1"); }
        }

        public ParameterAccessor<double> CalibrationTemperature2
        {
            get { return new ParameterAccessor<double>(this, "CalibrationTemperature2"); }
        }

        public ParameterAccessor<double> TemperatureSensorOffset
        {
            get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); }
        }

        public ParameterAccessor<double> TemperatureSensorGain
        {
            get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); }
        }

        /// <summary>
        /// A bool flag stored apart from StandbyTemperature, which holds the double value.
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl
        {
            get { return new ParameterAccessor<bool>(this, "StandbyTempControl"); }
        }

        /// <summary>
        /// GearTransmissionRatio and the length, velocity and acceleration conversion factors are
        /// plain doubles. This class stores them but applies none of them.
        /// </summary>
        public ParameterAccessor<double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
        }

        public ParameterAccessor<double> HomeSpd
        {
            get { return new ParameterAccessor<double>(this, "HomeSpd"); }
        }

        public ParameterAccessor<double> LengthConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        public ParameterAccessor<double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
        }

        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
        }

        /// <summary>
        /// PositionCount and MaxIndex are separate ints, and this class does not tie either one to
        /// the four Pos key groups below.
        /// </summary>
        public ParameterAccessor<int> PositionCount
        {
            get { return new ParameterAccessor<int>(this, "PositionCount"); }
        }

        /// <summary>
        /// BeltState is an int and ActualBeltSlip below is a double; both are stored without any
        /// conversion here.
        /// </summary>
        public ParameterAccessor<int> BeltState
        {
            get { return new ParameterAccessor<int>(this, "BeltState"); }
        }

        public ParameterAccessor<double> ActualBeltSlip
        {
            get { return new ParameterAccessor<double>(this, "ActualBeltSlip"); }
        }

        /// <summary>
        /// Each of the four positions has the same three keys, VialType, Reserved and Config, which
        /// differ only in the digit. Adding a position means adding all three properties with
        /// matching strings.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Pos1VialType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Pos1VialType"); }
        }

        public ParameterAccessor<bool> Pos1Reserved
        {
            get { return new ParameterAccessor<bool>(this, "Pos1Reserved"); }
        }

        /// <summary>
        /// A string parameter; this class does not parse or check its content.
        /// </summary>
        public ParameterAccessor<string> Pos1Config
        {
            get { return new ParameterAccessor<string>(this, "Pos1Config"); }
        }

        public ParameterAccessor<MachineObjectReference> Pos2VialType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Pos2VialType"); }
        }

        public ParameterAccessor<bool> Pos2Reserved
        {
            get { return new ParameterAccessor<bool>(this, "Pos2Reserved"); }
        }

        public ParameterAccessor<string> Pos2Config
        {
            get { return new ParameterAccessor<string>(this, "Pos2Config"); }
        }

        public ParameterAccessor<MachineObjectReference> Pos3VialType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Pos3VialType"); }
        }

        public ParameterAccessor<bool> Pos3Reserved
        {
            get { return new ParameterAccessor<bool>(this, "Pos3Reserved"); }
        }

        public ParameterAccessor<string> Pos3Config
        {
            get { return new ParameterAccessor<string>(this, "Pos3Config"); }
        }

        public ParameterAccessor<MachineObjectReference> Pos4VialType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Pos4VialType"); }
        }

        public ParameterAccessor<bool> Pos4Reserved
        {
            get { return new ParameterAccessor<bool>(this, "Pos4Reserved"); }
        }

        public ParameterAccessor<string> Pos4Config
        {
            get { return new ParameterAccessor<string>(this, "Pos4Config"); }
        }

        /// <summary>
        /// CoverPlateType and CoverPlateOpenStrategy are ints; this class defines no names for
        /// their values.
        /// </summary>
        public ParameterAccessor<int> CoverPlateType
        {
            get { return new ParameterAccessor<int>(this, "CoverPlateType"); }
        }

        public ParameterAccessor<int> CoverPlateOpenStrategy
        {
            get { return new ParameterAccessor<int>(this, "CoverPlateOpenStrategy"); }
        }
        #endregion
    }
}
