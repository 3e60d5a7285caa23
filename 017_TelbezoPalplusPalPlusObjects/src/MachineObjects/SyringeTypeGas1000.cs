using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for SyringeTypeGas1000
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "SyringeTypeGas1000Description")]
    public partial class SyringeTypeGas1000 : MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "SyringeTypeGas1000Description";

        /// <summary>
        /// Only code in this assembly can create this wrapper. Needle, plunger, penetration and
        /// fill stroke settings are parameters of the wrapped data object. Gauge, PointStyle and
        /// PlungerTip are strings, and FillStrokesCountDef is the only int.
        /// </summary>
        internal SyringeTypeGas1000(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public SyringeTypeGas1000 CreateUpdateObject()
        {
            // The base produces the lightweight copy, and ToModelObject types it as
            // SyringeTypeGas1000. Accessors marked Obsolete still return working parameter handles
            // on the copy, but using them raises compiler warnings.
            return base.CreateUpdateObject()
                   .ToModelObject<SyringeTypeGas1000>();
        }

        /// <summary>
        /// Gives the attribute naming the "SyringeTypeGas1000Description" element. That name must
        /// stay equal to TypeName.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The lookup is on this type only, without inheritance, and takes index 0. This
                // throws if the attribute is removed, and the reflection runs on every access.
                return typeof(SyringeTypeGas1000).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for SyringeTypeGas1000
    /// </summary>
    public partial class SyringeTypeGas1000
    {

        /// <summary>
        /// parameter accessor for IsImmutable
        /// </summary>
        public ParameterAccessor<bool> IsImmutable { get { return new ParameterAccessor<bool>(this, "IsImmutable"); } }

        /// <summary>
        /// parameter accessor for IsEmbeddedResource
        /// </summary>
        public ParameterAccessor<bool> IsEmbeddedResource { get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); } }

        /// <summary>
        /// parameter accessor for SyringeVolume
        /// </summary>
        public ParameterAccessor<double> SyringeVolume { get { return new ParameterAccessor<double>(this, "SyringeVolume"); } }

        /// <summary>
        /// parameter accessor for NeedleLength
        /// </summary>
        public ParameterAccessor<double> NeedleLength { get { return new ParameterAccessor<double>(this, "NeedleLength"); } }

        /// <summary>
        /// parameter accessor for PointStyle
        /// </summary>
        public ParameterAccessor<string> PointStyle { get { return new ParameterAccessor<string>(this, "PointStyle"); } }

        /// <summary>
        /// parameter accessor for PlungerTip
        /// </summary>
        public ParameterAccessor<string> PlungerTip { get { return new ParameterAccessor<string>(this, "PlungerTip"); } }

        /// <summary>
        /// parameter accessor for ScaleLength
        /// </summary>
        public ParameterAccessor<double> ScaleLength { get { return new ParameterAccessor<double>(this, "ScaleLength"); } }

        /// <summary>
        /// parameter accessor for Gauge
        /// </summary>
        public ParameterAccessor<string> Gauge { get { return new ParameterAccessor<string>(this, "Gauge"); } }

        /// <summary>
        /// parameter accessor for NeedleOutDia
        /// </summary>
        public ParameterAccessor<double> NeedleOutDia { get { return new ParameterAccessor<double>(this, "NeedleOutDia"); } }

        /// <summary>
        /// parameter accessor for NeedleInnerDia
        /// </summary>
        public ParameterAccessor<double> NeedleInnerDia { get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); } }

        /// <summary>
        /// parameter accessor for PenDepthMax
        /// </summary>
        public ParameterAccessor<double> PenDepthMax { get { return new ParameterAccessor<double>(this, "PenDepthMax"); } }

        /// <summary>
        /// parameter accessor for PenVelMax
        /// </summary>
        public ParameterAccessor<double> PenVelMax { get { return new ParameterAccessor<double>(this, "PenVelMax"); } }

        /// <summary>
        /// parameter accessor for PenVelDef
        /// </summary>
        public ParameterAccessor<double> PenVelDef { get { return new ParameterAccessor<double>(this, "PenVelDef"); } }

        /// <summary>
        /// parameter accessor for PenForceMax
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> PenForceMax { get { return new ParameterAccessor<double>(this, "PenForceMax"); } }

        /// <summary>
        /// parameter accessor for BottomSense
        /// </summary>
        public ParameterAccessor<bool> BottomSense { get { return new ParameterAccessor<bool>(this, "BottomSense"); } }

        /// <summary>
        /// parameter accessor for AspirateMax
        /// </summary>
        public ParameterAccessor<double> AspirateMax { get { return new ParameterAccessor<double>(this, "AspirateMax"); } }

        /// <summary>
        /// parameter accessor for AspirateDef
        /// </summary>
        public ParameterAccessor<double> AspirateDef { get { return new ParameterAccessor<double>(this, "AspirateDef"); } }

        /// <summary>
        /// parameter accessor for AspirateAccDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> AspirateAccDef { get { return new ParameterAccessor<double>(this, "AspirateAccDef"); } }

        /// <summary>
        /// parameter accessor for AspirateDelayDef
        /// </summary>
        public ParameterAccessor<double> AspirateDelayDef { get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); } }

        /// <summary>
        /// parameter accessor for DispenseMax
        /// </summary>
        public ParameterAccessor<double> DispenseMax { get { return new ParameterAccessor<double>(this, "DispenseMax"); } }

        /// <summary>
        /// parameter accessor for DispenseDef
        /// </summary>
        public ParameterAccessor<double> DispenseDef { get { return new ParameterAccessor<double>(this, "DispenseDef"); } }

        /// <summary>
        /// parameter accessor for DispenseAccDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> DispenseAccDef { get { return new ParameterAccessor<double>(this, "DispenseAccDef"); } }

        /// <summary>
        /// parameter accessor for DispenseDelayDef
        /// </summary>
        public ParameterAccessor<double> DispenseDelayDef { get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); } }

        /// <summary>
        /// parameter accessor for FillStrokesAspMax
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesAspMax { get { return new ParameterAccessor<double>(this, "FillStrokesAspMax"); } }

        /// <summary>
        /// parameter accessor for FillStrokesAspDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesAspDef { get { return new ParameterAccessor<double>(this, "FillStrokesAspDef"); } }

        /// <summary>
        /// parameter accessor for FillStrokesDispMax
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesDispMax { get { return new ParameterAccessor<double>(this, "FillStrokesDispMax"); } }

        /// <summary>
        /// parameter accessor for FillStrokesDispDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesDispDef { get { return new ParameterAccessor<double>(this, "FillStrokesDispDef"); } }

        /// <summary>
        /// parameter accessor for FillStrokesCountDef
        /// </summary>
        public ParameterAccessor<int> FillStrokesCountDef { get { return new ParameterAccessor<int>(this, "FillStrokesCountDef"); } }

        /// <summary>
        /// parameter accessor for FillStrokesVolDef
        /// </summary>
        public ParameterAccessor<double> FillStrokesVolDef { get { return new ParameterAccessor<double>(this, "FillStrokesVolDef"); } }

        /// <summary>
        /// parameter accessor for GasInletPos
        /// </summary>
        public ParameterAccessor<double> GasInletPos { get { return new ParameterAccessor<double>(this, "GasInletPos"); } }
    }
    #endregion
}
