/*
 * Wraps an inherited MachineObjectData as the gas tool model object named by TypeName and exposes
 * its parameters through typed accessors. The ModelObject attribute ties the class to that name.
 * CreateUpdateObject converts the base update object back to ToolGas1000, so edits use the same
 * properties. Besides the shared tool, calibration and needle parameters, it carries volume and
 * scale settings, a group of stroke counters, expiry counters and free-text user descriptions. The
 * class has no fields of its own, so all of these live in the inherited data. It computes none of
 * them from the others. The internal constructor restricts creation to this assembly.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using System.Xml.Serialization;
    
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    
    /// <summary>
    /// ToolGas1000.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ToolGas1000 : MachineObjectData, ICalibratable, IToolGas, ITool, IMountable, IComposite, IToolFluid, IPurgeable, IClipHolder, IToolWithSmartInterface, IXmlSerializable, IParameterContainer, IHasToolTipType
    {
        /// <summary>
        /// Name of the model object type that this class represents.
        /// </summary>
        public const string TypeName = "ToolGas1000Description";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolGas1000"/> class.
        /// </summary>
        /// <param name="dataObject">The underlying <see cref="MachineObjectData"/>.</param>
        internal ToolGas1000(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates the update object and converts it into a <see cref="ToolGas1000"/>.
        /// </summary>
        /// <returns>The update object as <see cref="ToolGas1000"/>.</returns>
        public new ToolGas1000 CreateUpdateObject()
        {
            // Hidden with new rather than overridden, so only calls made through ToolGas1000 get
            // the typed conversion; a MachineObjectData reference gets the base result.
            return base.CreateUpdateObject().ToModelObject<ToolGas1000>();
        }

        /// <summary>
        /// Gets metadata as attribute
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Reflection runs again on every access.
            get
            {
                // Inherit is false, so only this class's own attribute is found. Without the
                // ModelObject attribute on the class, the array would be empty and [0] would throw
                // IndexOutOfRangeException.
                return typeof(ToolGas1000).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        // custom properties
        public ParameterAccessor<System.String> Location { get { return new ParameterAccessor<System.String>(this, "Location"); } }
        /// <summary>
        /// Each read creates a new accessor keyed by the string literal. The literal alone decides
        /// which parameter is reached, and the compiler does not check it.
        /// </summary>
        public ParameterAccessor<System.String> DisplayLocation { get { return new ParameterAccessor<System.String>(this, "DisplayLocation"); } }
        public ParameterAccessor<System.Double> Length { get { return new ParameterAccessor<System.Double>(this, "Length"); } }
        public ParameterAccessor<System.Double> MountingPlateThickness { get { return new ParameterAccessor<System.Double>(this, "MountingPlateThickness"); } }
        public ParameterAccessor<System.Int32> ToolMapId { get { return new ParameterAccessor<System.Int32>(this, "ToolMapId"); } }
        public ParameterAccessor<System.Int32> CouplingCount { get { return new ParameterAccessor<System.Int32>(this, "CouplingCount"); } }
        public ParameterAccessor<System.String> ReservedParkSlot { get { return new ParameterAccessor<System.String>(this, "ReservedParkSlot"); } }
        /// <summary>
        /// A Double parameter held alongside the needle and length values, with no unit fixed by
        /// this class.
        /// </summary>
        public ParameterAccessor<System.Double> Volume { get { return new ParameterAccessor<System.Double>(this, "Volume"); } }
        /// <summary>
        /// Separate calibration Vectors and reference point ids are kept for the left and right
        /// heads.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead { get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationLeftHead"); } }
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationRightHead { get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationRightHead"); } }
        public ParameterAccessor<System.Int32> ReferencePointIdLeftHead { get { return new ParameterAccessor<System.Int32>(this, "ReferencePointIdLeftHead"); } }
        public ParameterAccessor<System.Int32> ReferencePointIdRightHead { get { return new ParameterAccessor<System.Int32>(this, "ReferencePointIdRightHead"); } }
        public ParameterAccessor<System.String> Gauge { get { return new ParameterAccessor<System.String>(this, "Gauge"); } }
        public ParameterAccessor<System.Double> NeedleLength { get { return new ParameterAccessor<System.Double>(this, "NeedleLength"); } }
        /// <summary>
        /// Typed as String here, whereas the dilutor tool classes in this namespace type a
        /// parameter of the same name as Int32.
        /// </summary>
        public ParameterAccessor<System.String> PointStyle { get { return new ParameterAccessor<System.String>(this, "PointStyle"); } }
        public ParameterAccessor<System.Double> ScaleLength { get { return new ParameterAccessor<System.Double>(this, "ScaleLength"); } }
        public ParameterAccessor<System.Int32> NeedleGuideType { get { return new ParameterAccessor<System.Int32>(this, "NeedleGuideType"); } }
        public ParameterAccessor<System.String> ProductNumber { get { return new ParameterAccessor<System.String>(this, "ProductNumber"); } }
        public ParameterAccessor<System.Int32> SyringeStatus { get { return new ParameterAccessor<System.Int32>(this, "SyringeStatus"); } }
        public ParameterAccessor<System.String> PlungerTip { get { return new ParameterAccessor<System.String>(this, "PlungerTip"); } }
        public ParameterAccessor<System.Int32> BodyType { get { return new ParameterAccessor<System.Int32>(this, "BodyType"); } }
        /// <summary>
        /// StrokesCount, MaximumStrokesCount, RemainingStrokes and StrokesAboveMaximum are four
        /// independent Int32 parameters. This class derives none of them from the others; any
        /// arithmetic between them is done by whatever code writes them.
        /// </summary>
        public ParameterAccessor<System.Int32> StrokesCount { get { return new ParameterAccessor<System.Int32>(this, "StrokesCount"); } }
        public ParameterAccessor<System.Int32> MaximumStrokesCount { get { return new ParameterAccessor<System.Int32>(this, "MaximumStrokesCount"); } }
        public ParameterAccessor<System.Int32> RemainingStrokes { get { return new ParameterAccessor<System.Int32>(this, "RemainingStrokes"); } }
        public ParameterAccessor<System.Int32> StrokesAboveMaximum { get { return new ParameterAccessor<System.Int32>(this, "StrokesAboveMaximum"); } }
        /// <summary>
        /// ExpiryDuration, DaysTillExpiry and ExpiredDays are likewise stored values, not computed
        /// here from a date.
        /// </summary>
        public ParameterAccessor<System.Int32> ExpiryDuration { get { return new ParameterAccessor<System.Int32>(this, "ExpiryDuration"); } }
        public ParameterAccessor<System.Int32> DaysTillExpiry { get { return new ParameterAccessor<System.Int32>(this, "DaysTillExpiry"); } }
        public ParameterAccessor<System.Int32> ExpiredDays { get { return new ParameterAccessor<System.Int32>(this, "ExpiredDays"); } }
        /// <summary>
        /// Held as a String, so any date parsing or formatting happens where the value is read or
        /// written.
        /// </summary>
        public ParameterAccessor<System.String> FirstUsageDate { get { return new ParameterAccessor<System.String>(this, "FirstUsageDate"); } }
        /// <summary>
        /// Two numbered free-text parameters, each reached by its own key.
        /// </summary>
        public ParameterAccessor<System.String> UserDescription1 { get { return new ParameterAccessor<System.String>(this, "UserDescription1"); } }
        public ParameterAccessor<System.String> UserDescription2 { get { return new ParameterAccessor<System.String>(this, "UserDescription2"); } }
        public ParameterAccessor<System.Boolean> IsNeedleExchangeable { get { return new ParameterAccessor<System.Boolean>(this, "IsNeedleExchangeable"); } }
        /// <summary>
        /// A Double with no range enforced by this class.
        /// </summary>
        public ParameterAccessor<System.Double> WearLevel { get { return new ParameterAccessor<System.Double>(this, "WearLevel"); } }
        public ParameterAccessor<System.Boolean> EmptySyringeOnReset { get { return new ParameterAccessor<System.Boolean>(this, "EmptySyringeOnReset"); } }
        /// <summary>
        /// Typed as MachineObjectReference, so the syringe type is held as a reference value rather
        /// than as inline parameters.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SyringeType { get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SyringeType"); } }
        /// <summary>
        /// New parameters are added as further accessor lines like this one, with the exact
        /// parameter name as the key.
        /// </summary>
        public ParameterAccessor<System.Double> InstrumentLength { get { return new ParameterAccessor<System.Double>(this, "InstrumentLength"); } }
    }
}
