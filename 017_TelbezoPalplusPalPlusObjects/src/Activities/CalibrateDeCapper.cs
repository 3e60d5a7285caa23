/*
 * Defines a set of activity types, each a thin ActivityData subclass tagged with a ModelObject
 * attribute of kind Activity and a registered name string. Every class follows the same pattern: a
 * public parameterless constructor creates a new activity, and an internal constructor wraps an
 * existing ActivityData. The static TypeName reads the registered name back from the attribute by
 * reflection, and each parameter property returns a ParameterAccessor bound to this instance and a
 * fixed key string. No class declares fields of its own, so the key strings are the only link
 * between a property and its stored parameter value.
 */
using Telbezo.Palplus.Base;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using ModelObjectAttribute = Telbezo.Palplus.PalPlusObjects.ModelObjectAttribute;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity registered under the name CalibrateDeCapper, whose only parameter is a Target
    /// machine object. TypeName returns the string in this attribute, not the class name, so
    /// renaming the class leaves the registered name unchanged while editing the string changes it.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CalibrateDeCapper")]
    public class CalibrateDeCapper : ActivityData
    {
        /// <summary>
        /// Wraps an existing activity by passing it to the base constructor typed as IActivityData,
        /// which selects the base overload that takes that interface. Every class in this file
        /// repeats this constructor, which lets a plain ActivityData be handled through one class's
        /// typed accessors.
        /// </summary>
        internal CalibrateDeCapper(ActivityData dataObject) : base((IActivityData)dataObject) { }
        /// <summary>
        /// Goes through Metadata on each read, so every call performs a fresh reflection lookup
        /// rather than using a cached value; with the attribute above it yields CalibrateDeCapper.
        /// </summary>
        public static string TypeName { get { return Metadata.Name; } }
        /// <summary>
        /// Looks only at attributes declared directly on this class, because inherit is false, and
        /// takes the first result. If the ModelObject attribute were removed, the returned array
        /// would be empty and the [0] index would throw, so TypeName depends on the attribute
        /// staying in place.
        /// </summary>
        private static ModelObjectAttribute Metadata { get { return typeof(CalibrateDeCapper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        /// <summary>
        /// Creates an activity with no wrapped data through the base class's parameterless
        /// constructor; its parameters are then reached through the accessor properties.
        /// </summary>
        public CalibrateDeCapper() { }
        /// <summary>
        /// Each read builds a new accessor bound to this instance and the key Target. The key
        /// string, not the property name, selects the stored parameter, and the type argument fixes
        /// its value type as MachineObjectReference.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
    }

    /// <summary>
    /// Activity registered as CalibrateHallSensor, built on the same constructor, TypeName and
    /// Metadata pattern as above, with a single integer parameter.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CalibrateHallSensor")]
    public class CalibrateHallSensor : ActivityData
    {
        internal CalibrateHallSensor(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CalibrateHallSensor).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CalibrateHallSensor() { }
        /// <summary>
        /// Integer parameter keyed CalibrationMode. CalibratePlunger declares the same key and
        /// type, so the two activities expose this setting under an identical name.
        /// </summary>
        public ParameterAccessor<int> CalibrationMode { get { return new ParameterAccessor<int>(this, "CalibrationMode"); } }
    }

    /// <summary>
    /// Activity registered as CalibratePlunger. Its only parameter is the integer CalibrationMode,
    /// which has the same key as in CalibrateHallSensor.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CalibratePlunger")]
    public class CalibratePlunger : ActivityData
    {
        internal CalibratePlunger(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CalibratePlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CalibratePlunger() { }
        public ParameterAccessor<int> CalibrationMode { get { return new ParameterAccessor<int>(this, "CalibrationMode"); } }
    }

    /// <summary>
    /// Activity registered as CalibrateRobotArmCurrent, with one integer parameter keyed Usage and
    /// no machine object reference.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CalibrateRobotArmCurrent")]
    public class CalibrateRobotArmCurrent : ActivityData
    {
        internal CalibrateRobotArmCurrent(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CalibrateRobotArmCurrent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CalibrateRobotArmCurrent() { }
        /// <summary>
        /// Usage is exposed as an int. The accessor imposes no range here, so any valid set of
        /// values is decided by whatever consumes the parameter.
        /// </summary>
        public ParameterAccessor<int> Usage { get { return new ParameterAccessor<int>(this, "Usage"); } }
    }

    /// <summary>
    /// Activity registered as CalibrateTemperature. It carries a Target reference and two numbered
    /// pairs of nominal and actual temperatures, all stored as double values.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CalibrateTemperature")]
    public class CalibrateTemperature : ActivityData
    {
        internal CalibrateTemperature(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CalibrateTemperature).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CalibrateTemperature() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// The numeric suffix is part of each key, so NominalTemperature1, ActualTemperature1,
        /// NominalTemperature2 and ActualTemperature2 are four separate parameters, each read and
        /// written on its own.
        /// </summary>
        public ParameterAccessor<double> NominalTemperature1 { get { return new ParameterAccessor<double>(this, "NominalTemperature1"); } }
        public ParameterAccessor<double> ActualTemperature1 { get { return new ParameterAccessor<double>(this, "ActualTemperature1"); } }
        public ParameterAccessor<double> NominalTemperature2 { get { return new ParameterAccessor<double>(this, "NominalTemperature2"); } }
        public ParameterAccessor<double> ActualTemperature2 { get { return new ParameterAccessor<double>(this, "ActualTemperature2"); } }
    }

    /// <summary>
    /// Activity registered as CapObject. It takes two machine object references, Target and Capper,
    /// plus an integer CapperIndex and a boolean Dispose flag.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CapObject")]
    public class CapObject : ActivityData
    {
        internal CapObject(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CapObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CapObject() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        public ParameterAccessor<MachineObjectReference> Capper { get { return new ParameterAccessor<MachineObjectReference>(this, "Capper"); } }
        /// <summary>
        /// CapperIndex is an int parameter next to the Capper reference, and nothing in this class
        /// checks it against that reference.
        /// </summary>
        public ParameterAccessor<int> CapperIndex { get { return new ParameterAccessor<int>(this, "CapperIndex"); } }
        /// <summary>
        /// The member named Dispose is a bool parameter accessor keyed Dispose; reading it only
        /// builds an accessor and performs no cleanup.
        /// </summary>
        public ParameterAccessor<bool> Dispose { get { return new ParameterAccessor<bool>(this, "Dispose"); } }
    }

    /// <summary>
    /// Activity registered as ChangeDilutorSyringe, with a single machine object parameter keyed
    /// Dilutor.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ChangeDilutorSyringe")]
    public class ChangeDilutorSyringe : ActivityData
    {
        internal ChangeDilutorSyringe(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(ChangeDilutorSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public ChangeDilutorSyringe() { }
        public ParameterAccessor<MachineObjectReference> Dilutor { get { return new ParameterAccessor<MachineObjectReference>(this, "Dilutor"); } }
    }

    /// <summary>
    /// Activity registered as ChangeTool, with a single machine object parameter keyed Tool.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ChangeTool")]
    public class ChangeTool : ActivityData
    {
        internal ChangeTool(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(ChangeTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public ChangeTool() { }
        public ParameterAccessor<MachineObjectReference> Tool { get { return new ParameterAccessor<MachineObjectReference>(this, "Tool"); } }
    }

    /// <summary>
    /// Activity registered as ChangeToolUtility. Besides Tool, it takes a machine object whose key
    /// is spelled differently from its property name.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ChangeToolUtility")]
    public class ChangeToolUtility : ActivityData
    {
        internal ChangeToolUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(ChangeToolUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public ChangeToolUtility() { }
        /// <summary>
        /// The key is machineObject with a lowercase first letter, unlike the property. Every
        /// Utility activity in this file uses this spelling, so changing the string to match the
        /// property would point the accessor at a different key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<MachineObjectReference> Tool { get { return new ParameterAccessor<MachineObjectReference>(this, "Tool"); } }
    }

    /// <summary>
    /// Activity registered as CheckAgitatorUtility. It combines a free-form string Option, a double
    /// Speed and the lowercase machineObject key.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckAgitatorUtility")]
    public class CheckAgitatorUtility : ActivityData
    {
        internal CheckAgitatorUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckAgitatorUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckAgitatorUtility() { }
        /// <summary>
        /// Option is a plain string, so this class does not limit which values are accepted;
        /// CheckOcInjectorUtility, CheckStirrerUtility and others use the same key.
        /// </summary>
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CheckMagnetAdapterMounted, with one Target machine object parameter.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckMagnetAdapterMounted")]
    public class CheckMagnetAdapterMounted : ActivityData
    {
        internal CheckMagnetAdapterMounted(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckMagnetAdapterMounted).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckMagnetAdapterMounted() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
    }

    /// <summary>
    /// Activity registered as CheckMagnetAdapterStation. Its parameter shape matches
    /// CheckMagnetAdapterMounted, a single Target reference, and only the registered name tells the
    /// two apart.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckMagnetAdapterStation")]
    public class CheckMagnetAdapterStation : ActivityData
    {
        internal CheckMagnetAdapterStation(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckMagnetAdapterStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckMagnetAdapterStation() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
    }

    /// <summary>
    /// Activity registered as CheckObstaclePositionUtility. It takes two machine object references,
    /// both with lowercase keys.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckObstaclePositionUtility")]
    public class CheckObstaclePositionUtility : ActivityData
    {
        internal CheckObstaclePositionUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckObstaclePositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckObstaclePositionUtility() { }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        /// <summary>
        /// Keyed robotArm in lowercase, like machineObject. The same pair of keys appears in the
        /// other position-check utilities in this file.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
    }

    /// <summary>
    /// Activity registered as CheckOcAlignmentUtility. It takes the machineObject and robotArm pair
    /// plus a double PenetrationDepth, whose key starts with a capital letter, unlike the two
    /// references.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckOcAlignmentUtility")]
    public class CheckOcAlignmentUtility : ActivityData
    {
        internal CheckOcAlignmentUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckOcAlignmentUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckOcAlignmentUtility() { }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
        public ParameterAccessor<double> PenetrationDepth { get { return new ParameterAccessor<double>(this, "PenetrationDepth"); } }
    }

    /// <summary>
    /// Activity registered as CheckOcInjectorUtility, with a string Option and the lowercase
    /// machineObject reference.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckOcInjectorUtility")]
    public class CheckOcInjectorUtility : ActivityData
    {
        internal CheckOcInjectorUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckOcInjectorUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckOcInjectorUtility() { }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CheckPenetrationPositionUtility. It has the same two lowercase
    /// reference keys as CheckObstaclePositionUtility and no further parameters.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckPenetrationPositionUtility")]
    public class CheckPenetrationPositionUtility : ActivityData
    {
        internal CheckPenetrationPositionUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckPenetrationPositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckPenetrationPositionUtility() { }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
    }

    /// <summary>
    /// Activity registered as CheckPlunger. Unlike most activities here it has no machine object
    /// reference, only two boolean parameters.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckPlunger")]
    public class CheckPlunger : ActivityData
    {
        internal CheckPlunger(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckPlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckPlunger() { }
        /// <summary>
        /// Two separate bool keys, PlungerMounted and TCouplingCompressed. Each accessor is
        /// independent, so setting one never touches the other.
        /// </summary>
        public ParameterAccessor<bool> PlungerMounted { get { return new ParameterAccessor<bool>(this, "PlungerMounted"); } }
        public ParameterAccessor<bool> TCouplingCompressed { get { return new ParameterAccessor<bool>(this, "TCouplingCompressed"); } }
    }

    /// <summary>
    /// Activity registered as CheckPumpFlowFactorUtility. It takes an integer PumpIndex, a string
    /// Option, double FlowFactor and Duration values, and the machineObject reference.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckPumpFlowFactorUtility")]
    public class CheckPumpFlowFactorUtility : ActivityData
    {
        internal CheckPumpFlowFactorUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckPumpFlowFactorUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckPumpFlowFactorUtility() { }
        /// <summary>
        /// PumpIndex is a plain int with no bound applied in this class. CheckPumpFlowRateUtility
        /// uses the same key, so both address a pump by this index.
        /// </summary>
        public ParameterAccessor<int> PumpIndex { get { return new ParameterAccessor<int>(this, "PumpIndex"); } }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<double> FlowFactor { get { return new ParameterAccessor<double>(this, "FlowFactor"); } }
        /// <summary>
        /// Duration is a double with no unit or range stated in this class.
        /// </summary>
        public ParameterAccessor<double> Duration { get { return new ParameterAccessor<double>(this, "Duration"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CheckPumpFlowRateUtility. It has the same PumpIndex, Option and
    /// machineObject keys as the flow factor check, but takes RunningDuration instead of FlowFactor
    /// and Duration.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckPumpFlowRateUtility")]
    public class CheckPumpFlowRateUtility : ActivityData
    {
        internal CheckPumpFlowRateUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckPumpFlowRateUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckPumpFlowRateUtility() { }
        public ParameterAccessor<int> PumpIndex { get { return new ParameterAccessor<int>(this, "PumpIndex"); } }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<double> RunningDuration { get { return new ParameterAccessor<double>(this, "RunningDuration"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CheckReferencePositionUtility, with only the lowercase machineObject
    /// and robotArm reference keys.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckReferencePositionUtility")]
    public class CheckReferencePositionUtility : ActivityData
    {
        internal CheckReferencePositionUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckReferencePositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckReferencePositionUtility() { }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
    }

    /// <summary>
    /// Activity registered as CheckSlotPositionUtility. Its parameters are identical to
    /// CheckReferencePositionUtility, so the registered name alone tells the two apart.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckSlotPositionUtility")]
    public class CheckSlotPositionUtility : ActivityData
    {
        internal CheckSlotPositionUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckSlotPositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckSlotPositionUtility() { }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
    }

    /// <summary>
    /// Activity registered as CheckStirrerUtility, with the same Option, Speed and machineObject
    /// keys as CheckAgitatorUtility and CheckVortexMixerUtility.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckStirrerUtility")]
    public class CheckStirrerUtility : ActivityData
    {
        internal CheckStirrerUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckStirrerUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckStirrerUtility() { }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CheckTeachPosition. It takes a Target reference, an integer
    /// TeachPosition and two boolean flags.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckTeachPosition")]
    public class CheckTeachPosition : ActivityData
    {
        internal CheckTeachPosition(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckTeachPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckTeachPosition() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// TeachPosition is an int parameter, and this class does not check which values are
        /// meaningful for a given Target.
        /// </summary>
        public ParameterAccessor<int> TeachPosition { get { return new ParameterAccessor<int>(this, "TeachPosition"); } }
        /// <summary>
        /// OpenCoverPlate and RetractNeedleGuide are independent bool keys, so each can be set
        /// without the other.
        /// </summary>
        public ParameterAccessor<bool> OpenCoverPlate { get { return new ParameterAccessor<bool>(this, "OpenCoverPlate"); } }
        public ParameterAccessor<bool> RetractNeedleGuide { get { return new ParameterAccessor<bool>(this, "RetractNeedleGuide"); } }
    }

    /// <summary>
    /// Activity registered as CheckThermalMixerUtility. It extends the Option, machineObject and
    /// Speed pattern with a double DutyCycle.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckThermalMixerUtility")]
    public class CheckThermalMixerUtility : ActivityData
    {
        internal CheckThermalMixerUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckThermalMixerUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckThermalMixerUtility() { }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        /// <summary>
        /// DutyCycle is stored as a double, and no range such as zero to one or zero to a hundred
        /// is enforced in this class.
        /// </summary>
        public ParameterAccessor<double> DutyCycle { get { return new ParameterAccessor<double>(this, "DutyCycle"); } }
    }

    /// <summary>
    /// Activity registered as CheckVialPositions, with one Target machine object parameter.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckVialPositions")]
    public class CheckVialPositions : ActivityData
    {
        internal CheckVialPositions(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckVialPositions).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckVialPositions() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
    }

    /// <summary>
    /// Activity registered as CheckVortexMixerUtility, with the same three parameters as
    /// CheckAgitatorUtility and CheckStirrerUtility.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CheckVortexMixerUtility")]
    public class CheckVortexMixerUtility : ActivityData
    {
        internal CheckVortexMixerUtility(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CheckVortexMixerUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CheckVortexMixerUtility() { }
        public ParameterAccessor<string> Option { get { return new ParameterAccessor<string>(this, "Option"); } }
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
    }

    /// <summary>
    /// Activity registered as CleanInjector, the largest parameter set in this file. It takes two
    /// machine object references, seven double settings, an integer WashIndex and a boolean flag.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "CleanInjector")]
    public class CleanInjector : ActivityData
    {
        internal CleanInjector(ActivityData dataObject) : base((IActivityData)dataObject) { }
        public static string TypeName { get { return Metadata.Name; } }
        private static ModelObjectAttribute Metadata { get { return typeof(CleanInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        public CleanInjector() { }
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// WashSource is a second machine object reference, separate from Target, so the two are
        /// set independently.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> WashSource { get { return new ParameterAccessor<MachineObjectReference>(this, "WashSource"); } }
        public ParameterAccessor<double> WashVolume { get { return new ParameterAccessor<double>(this, "WashVolume"); } }
        public ParameterAccessor<double> NeedleGap { get { return new ParameterAccessor<double>(this, "NeedleGap"); } }
        /// <summary>
        /// The dispense and aspirate settings come in matching pairs of flow rate and pullup delay,
        /// each under its own key.
        /// </summary>
        public ParameterAccessor<double> DispenseFlowRate { get { return new ParameterAccessor<double>(this, "DispenseFlowRate"); } }
        public ParameterAccessor<double> DispensePullupDelay { get { return new ParameterAccessor<double>(this, "DispensePullupDelay"); } }
        public ParameterAccessor<double> WashPenetrationDepth { get { return new ParameterAccessor<double>(this, "WashPenetrationDepth"); } }
        public ParameterAccessor<double> AspirateFlowRate { get { return new ParameterAccessor<double>(this, "AspirateFlowRate"); } }
        public ParameterAccessor<double> AspiratePullupDelay { get { return new ParameterAccessor<double>(this, "AspiratePullupDelay"); } }
        /// <summary>
        /// WashIndex is an int stored alongside WashSource; nothing in this class links the two or
        /// checks the index.
        /// </summary>
        public ParameterAccessor<int> WashIndex { get { return new ParameterAccessor<int>(this, "WashIndex"); } }
        /// <summary>
        /// Bool key LeaveObjectAfterClean. Like every accessor in this file, each read builds a new
        /// accessor bound to this instance.
        /// </summary>
        public ParameterAccessor<bool> LeaveObjectAfterClean { get { return new ParameterAccessor<bool>(this, "LeaveObjectAfterClean"); } }
    }
}
