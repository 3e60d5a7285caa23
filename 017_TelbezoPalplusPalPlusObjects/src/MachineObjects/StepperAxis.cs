using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for StepperAxis
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "StepperAxisDescription")]
    public partial class StepperAxis : MachineObjectData, IAxis, IComposite
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "StepperAxisDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper. All homing, limit, motion and motor
        /// values of the axis are parameters of the wrapped data object, with doubles for physical
        /// values and ints only for MotorNumberOfPolePairs.
        /// </summary>
        internal StepperAxis(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public StepperAxis CreateUpdateObject()
        {
            // The base builds the lightweight copy, and ToModelObject types it as StepperAxis.
            // Limits such as PositionMin and PositionMax, or motor currents, can then be set on
            // the copy by parameter name and sent to update this axis.
            return base.CreateUpdateObject()
                   .ToModelObject<StepperAxis>();
        }

        /// <summary>
        /// Gives the ModelObject attribute of StepperAxis. The element name
        /// "StepperAxisDescription" in the attribute and TypeName are separate literals and must
        /// match.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 of the attributes declared directly on StepperAxis is used. This throws
                // if there are none, and the result is not cached.
                return typeof(StepperAxis).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for StepperAxis
    /// </summary>
    public partial class StepperAxis
    {

        /// <summary>
        /// parameter accessor for IsHomed
        /// </summary>
        public ParameterAccessor<bool> IsHomed { get { return new ParameterAccessor<bool>(this, "IsHomed"); } }

        /// <summary>
        /// parameter accessor for HomeSpd
        /// </summary>
        public ParameterAccessor<double> HomeSpd { get { return new ParameterAccessor<double>(this, "HomeSpd"); } }

        /// <summary>
        /// parameter accessor for HomePosition
        /// </summary>
        public ParameterAccessor<double> HomePosition { get { return new ParameterAccessor<double>(this, "HomePosition"); } }

        /// <summary>
        /// parameter accessor for HomeDirectionPositive
        /// </summary>
        public ParameterAccessor<bool> HomeDirectionPositive { get { return new ParameterAccessor<bool>(this, "HomeDirectionPositive"); } }

        /// <summary>
        /// parameter accessor for ConversionFactor
        /// </summary>
        public ParameterAccessor<double> ConversionFactor { get { return new ParameterAccessor<double>(this, "ConversionFactor"); } }

        /// <summary>
        /// parameter accessor for ActualPosition
        /// </summary>
        public ParameterAccessor<double> ActualPosition { get { return new ParameterAccessor<double>(this, "ActualPosition"); } }

        /// <summary>
        /// parameter accessor for PositionMin
        /// </summary>
        public ParameterAccessor<double> PositionMin { get { return new ParameterAccessor<double>(this, "PositionMin"); } }

        /// <summary>
        /// parameter accessor for PositionMax
        /// </summary>
        public ParameterAccessor<double> PositionMax { get { return new ParameterAccessor<double>(this, "PositionMax"); } }

        /// <summary>
        /// parameter accessor for ModuloPositionMin
        /// </summary>
        public ParameterAccessor<double> ModuloPositionMin { get { return new ParameterAccessor<double>(this, "ModuloPositionMin"); } }

        /// <summary>
        /// parameter accessor for ModuloPositionMax
        /// </summary>
        public ParameterAccessor<double> ModuloPositionMax { get { return new ParameterAccessor<double>(this, "ModuloPositionMax"); } }

        /// <summary>
        /// parameter accessor for VelocityMax
        /// </summary>
        public ParameterAccessor<double> VelocityMax { get { return new ParameterAccessor<double>(this, "VelocityMax"); } }

        /// <summary>
        /// parameter accessor for AccelerationMax
        /// </summary>
        public ParameterAccessor<double> AccelerationMax { get { return new ParameterAccessor<double>(this, "AccelerationMax"); } }

        /// <summary>
        /// parameter accessor for DecelerationMax
        /// </summary>
        public ParameterAccessor<double> DecelerationMax { get { return new ParameterAccessor<double>(this, "DecelerationMax"); } }

        /// <summary>
        /// parameter accessor for FullStepSpeed
        /// </summary>
        public ParameterAccessor<double> FullStepSpeed { get { return new ParameterAccessor<double>(this, "FullStepSpeed"); } }

        /// <summary>
        /// parameter accessor for AccelerationCurrent
        /// </summary>
        public ParameterAccessor<double> AccelerationCurrent { get { return new ParameterAccessor<double>(this, "AccelerationCurrent"); } }

        /// <summary>
        /// parameter accessor for DecelerationCurrent
        /// </summary>
        public ParameterAccessor<double> DecelerationCurrent { get { return new ParameterAccessor<double>(this, "DecelerationCurrent"); } }

        /// <summary>
        /// parameter accessor for MotorNumberOfPolePairs
        /// </summary>
        public ParameterAccessor<int> MotorNumberOfPolePairs { get { return new ParameterAccessor<int>(this, "MotorNumberOfPolePairs"); } }

        /// <summary>
        /// parameter accessor for MotorInvertDirection
        /// </summary>
        public ParameterAccessor<bool> MotorInvertDirection { get { return new ParameterAccessor<bool>(this, "MotorInvertDirection"); } }

        /// <summary>
        /// parameter accessor for MotorMoveCurrent
        /// </summary>
        public ParameterAccessor<double> MotorMoveCurrent { get { return new ParameterAccessor<double>(this, "MotorMoveCurrent"); } }

        /// <summary>
        /// parameter accessor for MotorStandstillCurrent
        /// </summary>
        public ParameterAccessor<double> MotorStandstillCurrent { get { return new ParameterAccessor<double>(this, "MotorStandstillCurrent"); } }

        /// <summary>
        /// parameter accessor for PhaseResistanceRm
        /// </summary>
        public ParameterAccessor<double> PhaseResistanceRm { get { return new ParameterAccessor<double>(this, "PhaseResistanceRm"); } }

        /// <summary>
        /// parameter accessor for PhaseInductanceLm
        /// </summary>
        public ParameterAccessor<double> PhaseInductanceLm { get { return new ParameterAccessor<double>(this, "PhaseInductanceLm"); } }

        /// <summary>
        /// parameter accessor for ElectricalConstantKe
        /// </summary>
        public ParameterAccessor<double> ElectricalConstantKe { get { return new ParameterAccessor<double>(this, "ElectricalConstantKe"); } }

        /// <summary>
        /// parameter accessor for KThermal
        /// </summary>
        public ParameterAccessor<double> KThermal { get { return new ParameterAccessor<double>(this, "KThermal"); } }

        /// <summary>
        /// parameter accessor for OverCurrentThreshold
        /// </summary>
        public ParameterAccessor<double> OverCurrentThreshold { get { return new ParameterAccessor<double>(this, "OverCurrentThreshold"); } }

        /// <summary>
        /// parameter accessor for StallThreshold
        /// </summary>
        public ParameterAccessor<double> StallThreshold { get { return new ParameterAccessor<double>(this, "StallThreshold"); } }

        /// <summary>
        /// parameter accessor for MechanicalSettlingTime
        /// </summary>
        public ParameterAccessor<double> MechanicalSettlingTime { get { return new ParameterAccessor<double>(this, "MechanicalSettlingTime"); } }
    }
    #endregion
}
