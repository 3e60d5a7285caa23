/*
 * Wraps one machine-object description, registered under "AgitatorDescription", as a typed view
 * whose properties each hand out a ParameterAccessor bound to a parameter key. The class has no
 * fields of its own. Every accessor is built on demand against this instance, so reads and writes
 * through it reach the state held by the MachineObjectData base. CreateUpdateObject turns the
 * base's update object back into this wrapper type, and Metadata recovers the registration
 * attribute by reflection. Slot data comes as six parallel groups of a config string, a vial-type
 * reference and a reserved flag.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// The registration name here and TypeName are separate literals with the same text, so editing
  /// one leaves them out of step.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "AgitatorDescription")]
  public class Agitator : MachineObjectData, IAgitator, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IRotator, IObjectContainer, IMoveTarget, IHomeable, IAxis, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher, IIncubator, IVialContainer, IObstacle, IPalBusObject, ITeachable, ITeachTarget, IVolatileObjectFactory, IVolatileVialFactory
  {
    /// <summary>
    /// As a constant, this copy of the registration name can be used in switch labels and attribute
    /// arguments, where a reflected value cannot.
    /// </summary>
    public const string TypeName = "AgitatorDescription";

    /// <summary>
    /// The constructor is internal, so only this assembly can wrap a data object in this type. The
    /// cast makes the argument bind to a base constructor parameter of type IMachineObjectData.
    /// </summary>
    internal Agitator(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Callers holding an Agitator get an Agitator back without casting. The base method does the
    /// work, and ToModelObject&lt;Agitator&gt; converts its result.
    /// </summary>
    public Agitator CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<Agitator>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          // Passing false for inherit limits the search to attributes declared on Agitator itself.
          // Index 0 finds an element only because the class carries a ModelObject attribute;
          // removing it would make this throw IndexOutOfRangeException. The lookup repeats on
          // every get.
          return (ModelObjectAttribute)typeof(Agitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Each parameter property builds a fresh ParameterAccessor on every get from this instance and
    /// a literal key, and nothing is cached. The key literal equals the property name on every line
    /// here, and renaming a property does not rename its key.
    /// </summary>
    public ParameterAccessor<int> DeviceError { get{ return new ParameterAccessor<int>(this, "DeviceError"); } }
    public ParameterAccessor<string> DeviceErrorName { get{ return new ParameterAccessor<string>(this, "DeviceErrorName"); } }
    public ParameterAccessor<int> DeviceState { get{ return new ParameterAccessor<int>(this, "DeviceState"); } }
    public ParameterAccessor<int> DeviceWriteMapId { get{ return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }
    public ParameterAccessor<double> DynRedFactor { get{ return new ParameterAccessor<double>(this, "DynRedFactor"); } }
    public ParameterAccessor<bool> IsHomed { get{ return new ParameterAccessor<bool>(this, "IsHomed"); } }
    public ParameterAccessor<double> ActualPosition { get{ return new ParameterAccessor<double>(this, "ActualPosition"); } }
    /// <summary>
    /// The temperature limits and setpoint are independent doubles. Nothing in this class checks
    /// that MinTemperature is below MaxTemperature or that TemperatureSetpoint lies between them.
    /// </summary>
    public ParameterAccessor<double> MaxTemperature { get{ return new ParameterAccessor<double>(this, "MaxTemperature"); } }
    public ParameterAccessor<double> MinTemperature { get{ return new ParameterAccessor<double>(this, "MinTemperature"); } }
    public ParameterAccessor<double> StandbyTemperature { get{ return new ParameterAccessor<double>(this, "StandbyTemperature"); } }
    public ParameterAccessor<double> TemperatureSetpoint { get{ return new ParameterAccessor<double>(this, "TemperatureSetpoint"); } }
    public ParameterAccessor<double> ActualTemperature { get{ return new ParameterAccessor<double>(this, "ActualTemperature"); } }
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    /// <summary>
    /// The two calibration temperatures, the sensor offset and the sensor gain are four separate
    /// doubles, and this class computes nothing from them.
    /// </summary>
    public ParameterAccessor<double> CalibrationTemperature1 { get{ return new ParameterAccessor<double>(this, "CalibrationTemperature1"); } }
    public ParameterAccessor<double> CalibrationTemperature2 { get{ return new ParameterAccessor<double>(this, "CalibrationTemperature2"); } }
    public ParameterAccessor<double> TemperatureSensorOffset { get{ return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); } }
    public ParameterAccessor<double> TemperatureSensorGain { get{ return new ParameterAccessor<double>(this, "TemperatureSensorGain"); } }
    public ParameterAccessor<bool> StandbyTempControl { get{ return new ParameterAccessor<bool>(this, "StandbyTempControl"); } }
    /// <summary>
    /// The gear ratio and the three conversion factors are plain doubles. This class applies none
    /// of them to ActualPosition or to any other value.
    /// </summary>
    public ParameterAccessor<double> GearTransmissionRatio { get{ return new ParameterAccessor<double>(this, "GearTransmissionRatio"); } }
    public ParameterAccessor<double> HomeSpd { get{ return new ParameterAccessor<double>(this, "HomeSpd"); } }
    public ParameterAccessor<double> LengthConversionFactor { get{ return new ParameterAccessor<double>(this, "LengthConversionFactor"); } }
    public ParameterAccessor<double> VelocityConversionFactor { get{ return new ParameterAccessor<double>(this, "VelocityConversionFactor"); } }
    public ParameterAccessor<double> AccelerationConversionFactor { get{ return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); } }
    /// <summary>
    /// PositionCount is an int independent of the fixed Pos1 to Pos6 groups below, so a count above
    /// 6 still has only six groups of accessors here.
    /// </summary>
    public ParameterAccessor<int> PositionCount { get{ return new ParameterAccessor<int>(this, "PositionCount"); } }
    public ParameterAccessor<int> BeltState { get{ return new ParameterAccessor<int>(this, "BeltState"); } }
    public ParameterAccessor<double> ActualBeltSlip { get{ return new ParameterAccessor<double>(this, "ActualBeltSlip"); } }
    public ParameterAccessor<int> CoverPlateType { get{ return new ParameterAccessor<int>(this, "CoverPlateType"); } }
    public ParameterAccessor<int> CoverPlateOpenStrategy { get{ return new ParameterAccessor<int>(this, "CoverPlateOpenStrategy"); } }
    /// <summary>
    /// This is the first of six identical groups, with keys following the pattern "Pos1Config",
    /// "Pos1VialType" and "Pos1Reserved". Adding a seventh position means adding three properties
    /// with the same pattern.
    /// </summary>
    public ParameterAccessor<string> Pos1Config { get{ return new ParameterAccessor<string>(this, "Pos1Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos1VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos1VialType"); } }
    public ParameterAccessor<bool> Pos1Reserved { get{ return new ParameterAccessor<bool>(this, "Pos1Reserved"); } }
    public ParameterAccessor<string> Pos2Config { get{ return new ParameterAccessor<string>(this, "Pos2Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos2VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos2VialType"); } }
    public ParameterAccessor<bool> Pos2Reserved { get{ return new ParameterAccessor<bool>(this, "Pos2Reserved"); } }
    public ParameterAccessor<string> Pos3Config { get{ return new ParameterAccessor<string>(this, "Pos3Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos3VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos3VialType"); } }
    public ParameterAccessor<bool> Pos3Reserved { get{ return new ParameterAccessor<bool>(this, "Pos3Reserved"); } }
    public ParameterAccessor<string> Pos4Config { get{ return new ParameterAccessor<string>(this, "Pos4Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos4VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos4VialType"); } }
    public ParameterAccessor<bool> Pos4Reserved { get{ return new ParameterAccessor<bool>(this, "Pos4Reserved"); } }
    public ParameterAccessor<string> Pos5Config { get{ return new ParameterAccessor<string>(this, "Pos5Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos5VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos5VialType"); } }
    public ParameterAccessor<bool> Pos5Reserved { get{ return new ParameterAccessor<bool>(this, "Pos5Reserved"); } }
    public ParameterAccessor<string> Pos6Config { get{ return new ParameterAccessor<string>(this, "Pos6Config"); } }
    public ParameterAccessor<Base.MachineObjectReference> Pos6VialType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Pos6VialType"); } }
    public ParameterAccessor<bool> Pos6Reserved { get{ return new ParameterAccessor<bool>(this, "Pos6Reserved"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
