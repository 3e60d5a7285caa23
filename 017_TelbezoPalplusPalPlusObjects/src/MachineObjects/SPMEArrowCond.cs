using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for SPMEArrowCond
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "SPMEArrowCondDescription")]
    public partial class SPMEArrowCond : MachineObjectData, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IConditioningStation, IPenetratable, IMoveTarget, IDataPublisher, IGasValve, IObstacle, IPalBusObject, ITeachable, ITeachTarget
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "SPMEArrowCondDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper around an existing data object. All
        /// temperature, calibration, penetration and gas valve values are read and written through
        /// named parameters on that data object, not through fields.
        /// </summary>
        internal SPMEArrowCond(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public SPMEArrowCond CreateUpdateObject()
        {
            // The base builds the update copy, and ToModelObject types it as SPMEArrowCond. Values
            // such as TemperatureSetpoint or GasValveOpened can then be set on the copy by the
            // same parameter names before it is transferred.
            return base.CreateUpdateObject()
                   .ToModelObject<SPMEArrowCond>();
        }

        /// <summary>
        /// Exposes the ModelObject attribute of this class. Its element name must match TypeName,
        /// "SPMEArrowCondDescription".
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The attribute is fetched from this class alone and taken at index 0. This throws
                // if the attribute is missing, and the lookup is repeated on every access.
                return typeof(SPMEArrowCond).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }


    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for SPMEArrowCond
    /// </summary>
    public partial class SPMEArrowCond
    {

        /// <summary>
        /// parameter accessor for DeviceError
        /// </summary>
        public ParameterAccessor<int> DeviceError { get { return new ParameterAccessor<int>(this, "DeviceError"); } }

        /// <summary>
        /// parameter accessor for DeviceErrorName
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName { get { return new ParameterAccessor<string>(this, "DeviceErrorName"); } }

        /// <summary>
        /// parameter accessor for DeviceState
        /// </summary>
        public ParameterAccessor<int> DeviceState { get { return new ParameterAccessor<int>(this, "DeviceState"); } }

        /// <summary>
        /// parameter accessor for DeviceWriteMapId
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId { get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }

        /// <summary>
        /// parameter accessor for ActualTemperature
        /// </summary>
        public ParameterAccessor<double> ActualTemperature { get { return new ParameterAccessor<double>(this, "ActualTemperature"); } }

        /// <summary>
        /// parameter accessor for TemperatureSetpoint
        /// </summary>
        public ParameterAccessor<double> TemperatureSetpoint { get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); } }

        /// <summary>
        /// parameter accessor for MaxTemperature
        /// </summary>
        public ParameterAccessor<double> MaxTemperature { get { return new ParameterAccessor<double>(this, "MaxTemperature"); } }

        /// <summary>
        /// parameter accessor for MinTemperature
        /// </summary>
        public ParameterAccessor<double> MinTemperature { get { return new ParameterAccessor<double>(this, "MinTemperature"); } }

        /// <summary>
        /// parameter accessor for StandbyTemperature
        /// </summary>
        public ParameterAccessor<double> StandbyTemperature { get { return new ParameterAccessor<double>(this, "StandbyTemperature"); } }

        /// <summary>
        /// parameter accessor for CalibrationTemperature1
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature1 { get { return new ParameterAccessor<double>(this, "CalibrationTemperature1"); } }

        /// <summary>
        /// parameter accessor for CalibrationTemperature2
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature2 { get { return new ParameterAccessor<double>(this, "CalibrationTemperature2"); } }

        /// <summary>
        /// parameter accessor for TemperatureSensorOffset
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorOffset { get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); } }

        /// <summary>
        /// parameter accessor for TemperatureSensorGain
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorGain { get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); } }

        /// <summary>
        /// parameter accessor for StandbyTempControl
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl { get { return new ParameterAccessor<bool>(this, "StandbyTempControl"); } }

        /// <summary>
        /// parameter accessor for PenetrationSpeed
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }

        /// <summary>
        /// parameter accessor for DepenetrationSpeed
        /// </summary>
        public ParameterAccessor<double> DepenetrationSpeed { get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }

        /// <summary>
        /// parameter accessor for DefNdlPenetrDepth
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }

        /// <summary>
        /// parameter accessor for MaxNdlPenetrDepth
        /// </summary>
        public ParameterAccessor<double> MaxNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }

        /// <summary>
        /// parameter accessor for MaxIndex
        /// </summary>
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }

        /// <summary>
        /// parameter accessor for GasValveOpened
        /// </summary>
        public ParameterAccessor<bool> GasValveOpened { get { return new ParameterAccessor<bool>(this, "GasValveOpened"); } }
    }
    #endregion
}
