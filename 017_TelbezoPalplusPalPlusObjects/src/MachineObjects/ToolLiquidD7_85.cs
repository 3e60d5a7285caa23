/*
 * Provides the same typed parameter surface as the other liquid tool classes, registered under its
 * own TypeName. No member holds state. Construction goes through the base class, update objects
 * are converted back to this type, and parameter values are reached through accessors created on
 * each property read, each keyed by a string name.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ToolLiquidD7_85 : MachineObjectData, ICalibratable, IMachineObjectData,
        IParameterContainer, IXmlSerializable, IClipHolder, IComposite, IHasToolTipType,
        IMountable, ITool, IToolFluid, IToolLiquid, IToolWithSmartInterface
    {
        /// <summary>
        /// This is a const, so other assemblies compile the value into their own code and keep the
        /// old text after a change here until they are rebuilt.
        /// </summary>
        public const string TypeName = "ToolLiquidD7_85Description";

        /// <summary>
        /// Only the interface-typed base constructor is called. This class adds no checks of its
        /// own on dataObject.
        /// </summary>
        internal ToolLiquidD7_85(MachineObjectData dataObject) : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Keeps the base's update logic and only changes the static type.
        /// ToModelObject&lt;ToolLiquidD7_85&gt; is what turns the result into this class.
        /// </summary>
        public ToolLiquidD7_85 CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<ToolLiquidD7_85>(base.CreateUpdateObject());
        }
        #region

        /// <summary>
        /// Reads the class's own ModelObjectAttribute through GetCustomAttributes. The as cast
        /// gives that attribute because the array holds only ModelObjectAttribute entries.
        /// </summary>
        private static ModelObjectAttribute Metadata { get { return (typeof(ToolLiquidD7_85).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute); } }

        /// <summary>
        /// Each get returns a new accessor object, so two reads give two distinct instances tied to
        /// the same object and the name "CalibrationLeftHead".
        /// </summary>
        public ParameterAccessor<Vector> CalibrationLeftHead { get { return new ParameterAccessor<Vector>(this, "CalibrationLeftHead"); } }

        public ParameterAccessor<Vector> CalibrationRightHead { get { return new ParameterAccessor<Vector>(this, "CalibrationRightHead"); } }

        public ParameterAccessor<int> ReferencePointIdLeftHead { get { return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead"); } }

        public ParameterAccessor<int> ReferencePointIdRightHead { get { return new ParameterAccessor<int>(this, "ReferencePointIdRightHead"); } }

        public ParameterAccessor<string> Location { get { return new ParameterAccessor<string>(this, "Location"); } }

        public ParameterAccessor<string> DisplayLocation { get { return new ParameterAccessor<string>(this, "DisplayLocation"); } }

        public ParameterAccessor<double> Length { get { return new ParameterAccessor<double>(this, "Length"); } }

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

        /// <summary>
        /// FirstUsageDate is typed as string, not as a date, and this class does no date parsing or
        /// checking.
        /// </summary>
        public ParameterAccessor<string> FirstUsageDate { get { return new ParameterAccessor<string>(this, "FirstUsageDate"); } }

        public ParameterAccessor<string> UserDescription1 { get { return new ParameterAccessor<string>(this, "UserDescription1"); } }

        public ParameterAccessor<string> UserDescription2 { get { return new ParameterAccessor<string>(this, "UserDescription2"); } }

        public ParameterAccessor<bool> IsNeedleExchangeable { get { return new ParameterAccessor<bool>(this, "IsNeedleExchangeable"); } }

        public ParameterAccessor<double> WearLevel { get { return new ParameterAccessor<double>(this, "WearLevel"); } }

        public ParameterAccessor<MachineObjectReference> SyringeType { get { return new ParameterAccessor<MachineObjectReference>(this, "SyringeType"); } }

        /// <summary>
        /// Like every accessor above, this adds no range check or default of its own and only pairs
        /// the name with the double type.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength { get { return new ParameterAccessor<double>(this, "InstrumentLength"); } }

        #endregion
    }
}
