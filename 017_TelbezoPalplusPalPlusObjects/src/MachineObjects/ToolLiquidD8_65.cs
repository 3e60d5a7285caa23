/*
 * Defines the liquid tool machine object for the ToolLiquidD8_65 type name as a typed wrapper that
 * keeps no fields of its own. The constructor hands the record to the base. CreateUpdateObject
 * converts the base's update object back into this class. Each property returns a new
 * ParameterAccessor that pairs this instance with a literal parameter name and a value type, so
 * the string literals are the real keys.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ToolLiquidD8_65 : MachineObjectData, ICalibratable, IMachineObjectData,
        IParameterContainer, IXmlSerializable, IClipHolder, IComposite, IHasToolTipType,
        IMountable, ITool, IToolFluid, IToolLiquid, IToolWithSmartInterface
    {
        /// <summary>
        /// This compile-time constant is copied into calling assemblies, so changing it affects
        /// callers only after they are rebuilt.
        /// </summary>
        public const string TypeName = "ToolLiquidD8_65Description";

        /// <summary>
        /// The explicit interface cast decides which base constructor overload runs. Being internal
        /// limits creation to this assembly.
        /// </summary>
        internal ToolLiquidD8_65(MachineObjectData dataObject) : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Returns the base's update object converted by ToModelObject&lt;ToolLiquidD8_65&gt;, so
        /// callers can use this class's accessors on it directly.
        /// </summary>
        public ToolLiquidD8_65 CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<ToolLiquidD8_65>(base.CreateUpdateObject());
        }

        #region

        /// <summary>
        /// Each read repeats GetCustomAttributes with inherit false and takes element 0. That
        /// element exists because of the attribute declared on this class.
        /// </summary>
        private static ModelObjectAttribute Metadata { get { return (typeof(ToolLiquidD8_65).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute); } }

        /// <summary>
        /// Vector-typed, as is CalibrationRightHead. Left and right heads use separately named
        /// parameters.
        /// </summary>
        public ParameterAccessor<Vector> CalibrationLeftHead { get { return new ParameterAccessor<Vector>(this, "CalibrationLeftHead"); } }

        public ParameterAccessor<Vector> CalibrationRightHead { get { return new ParameterAccessor<Vector>(this, "CalibrationRightHead"); } }

        public ParameterAccessor<int> ReferencePointIdLeftHead { get { return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead"); } }

        public ParameterAccessor<int> ReferencePointIdRightHead { get { return new ParameterAccessor<int>(this, "ReferencePointIdRightHead"); } }

        public ParameterAccessor<string> Location { get { return new ParameterAccessor<string>(this, "Location"); } }

        public ParameterAccessor<string> DisplayLocation { get { return new ParameterAccessor<string>(this, "DisplayLocation"); } }

        public ParameterAccessor<double> Length { get { return new ParameterAccessor<double>(this, "Length"); } }

        /// <summary>
        /// ReservedParkSlot is held as a string, while ToolMapId and CouplingCount next to it are
        /// ints.
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness { get { return new ParameterAccessor<double>(this, "MountingPlateThickness"); } }

        public ParameterAccessor<int> ToolMapId { get { return new ParameterAccessor<int>(this, "ToolMapId"); } }

        public ParameterAccessor<int> CouplingCount { get { return new ParameterAccessor<int>(this, "CouplingCount"); } }

        public ParameterAccessor<string> ReservedParkSlot { get { return new ParameterAccessor<string>(this, "ReservedParkSlot"); } }

        public ParameterAccessor<double> Volume { get { return new ParameterAccessor<double>(this, "Volume"); } }

        public ParameterAccessor<string> Gauge { get { return new ParameterAccessor<string>(this, "Gauge"); } }

        public ParameterAccessor<double> NeedleLength { get { return new ParameterAccessor<double>(this, "NeedleLength"); } }

        public ParameterAccessor<string> PointStyle { get { return new ParameterAccessor<string>(this, "PointStyle"); } }

        public ParameterAccessor<double> ScaleLength { get { return new ParameterAccessor<double>(this, "ScaleLength"); } }

        public ParameterAccessor<int> NeedleGuideType { get { return new ParameterAccessor<int>(this, "NeedleGuideType"); } }

        public ParameterAccessor<string> ProductNumber { get { return new ParameterAccessor<string>(this, "ProductNumber"); } }

        public ParameterAccessor<int> SyringeStatus { get { return new ParameterAccessor<int>(this, "SyringeStatus"); } }

        public ParameterAccessor<string> PlungerTip { get { return new ParameterAccessor<string>(this, "PlungerTip"); } }

        public ParameterAccessor<int> BodyType { get { return new ParameterAccessor<int>(this, "BodyType"); } }

        public ParameterAccessor<int> StrokesCount { get { return new ParameterAccessor<int>(this, "StrokesCount"); } }

        public ParameterAccessor<int> MaximumStrokesCount { get { return new ParameterAccessor<int>(this, "MaximumStrokesCount"); } }

        public ParameterAccessor<int> RemainingStrokes { get { return new ParameterAccessor<int>(this, "RemainingStrokes"); } }

        public ParameterAccessor<int> StrokesAboveMaximum { get { return new ParameterAccessor<int>(this, "StrokesAboveMaximum"); } }

        public ParameterAccessor<int> ExpiryDuration { get { return new ParameterAccessor<int>(this, "ExpiryDuration"); } }

        public ParameterAccessor<int> DaysTillExpiry { get { return new ParameterAccessor<int>(this, "DaysTillExpiry"); } }

        public ParameterAccessor<int> ExpiredDays { get { return new ParameterAccessor<int>(this, "ExpiredDays"); } }

        public ParameterAccessor<string> FirstUsageDate { get { return new ParameterAccessor<string>(this, "FirstUsageDate"); } }

        public ParameterAccessor<string> UserDescription1 { get { return new ParameterAccessor<string>(this, "UserDescription1"); } }

        public ParameterAccessor<string> UserDescription2 { get { return new ParameterAccessor<string>(this, "UserDescription2"); } }

        public ParameterAccessor<bool> IsNeedleExchangeable { get { return new ParameterAccessor<bool>(this, "IsNeedleExchangeable"); } }

        /// <summary>
        /// WearLevel is a double. This class applies no scale or limits to it.
        /// </summary>
        public ParameterAccessor<double> WearLevel { get { return new ParameterAccessor<double>(this, "WearLevel"); } }

        public ParameterAccessor<MachineObjectReference> SyringeType { get { return new ParameterAccessor<MachineObjectReference>(this, "SyringeType"); } }

        /// <summary>
        /// The final accessor. Reading it twice yields two separate accessor objects bound to
        /// "InstrumentLength".
        /// </summary>
        public ParameterAccessor<double> InstrumentLength { get { return new ParameterAccessor<double>(this, "InstrumentLength"); } }

        #endregion
    }
}
