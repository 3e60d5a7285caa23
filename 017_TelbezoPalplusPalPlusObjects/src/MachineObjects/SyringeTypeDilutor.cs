using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for SyringeTypeDilutor
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "SyringeTypeDilutorDescription")]
    public partial class SyringeTypeDilutor : MachineObjectData, IComposite, ICopyable, ICreatable, ISyringeTypeDilutor, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "SyringeTypeDilutorDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper. The volume, scale length and
        /// aspirate and dispense limits and defaults of this syringe type are parameters of the
        /// wrapped data object.
        /// </summary>
        internal SyringeTypeDilutor(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public SyringeTypeDilutor CreateUpdateObject()
        {
            // The base builds the update copy, and ToModelObject types it as SyringeTypeDilutor.
            // IsImmutable and IsEmbeddedResource are exposed as ordinary parameters, and this
            // method does not check either one before making the copy.
            return base.CreateUpdateObject()
                   .ToModelObject<SyringeTypeDilutor>();
        }

        /// <summary>
        /// Reads the ModelObject attribute on this class. Its element name and TypeName must be
        /// kept identical.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Attributes are searched on SyringeTypeDilutor only, and the first one is taken.
                // This throws if none is declared.
                return typeof(SyringeTypeDilutor).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for SyringeTypeDilutor
    /// </summary>
    public partial class SyringeTypeDilutor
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
        /// parameter accessor for ScaleLength
        /// </summary>
        public ParameterAccessor<double> ScaleLength { get { return new ParameterAccessor<double>(this, "ScaleLength"); } }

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
        public ParameterAccessor<double> DispenseAccDef { get { return new ParameterAccessor<double>(this, "DispenseAccDef"); } }

        /// <summary>
        /// parameter accessor for DispenseDelayDef
        /// </summary>
        public ParameterAccessor<double> DispenseDelayDef { get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); } }

        /// <summary>
        /// parameter accessor for HomeDetCurr
        /// </summary>
        public ParameterAccessor<double> HomeDetCurr { get { return new ParameterAccessor<double>(this, "HomeDetCurr"); } }

        /// <summary>
        /// parameter accessor for HomeSpd
        /// </summary>
        public ParameterAccessor<double> HomeSpd { get { return new ParameterAccessor<double>(this, "HomeSpd"); } }
    }
    #endregion
}
