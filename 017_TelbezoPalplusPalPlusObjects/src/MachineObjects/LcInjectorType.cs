/*
 * Wraps an LcInjectorTypeDescription machine object that holds injector settings as parameters:
 * the IsImmutable and IsEmbeddedResource flags, tolerances, speeds, penetration depths,
 * SealingForce and MaxIndex. LcInjector has no LcInjectorType accessor, but InjectorLcStandAlone
 * and LcInjectorValve each hold one as a MachineObjectReference. Construction and
 * CreateUpdateObject follow the pattern of the other wrappers.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LcInjectorTypeDescription")]
    public class LcInjectorType : MachineObjectData,
            IComposite,
            ICopyable,
            ICreatable,
            ITemplateBasedMachineObject,
            ITemplateBasedMachineObjectType
    {
        public const string TypeName = "LcInjectorTypeDescription";

        internal LcInjectorType(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LcInjectorType CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LcInjectorType>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LcInjectorType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        /// <summary>
        /// IsImmutable and IsEmbeddedResource are exposed only as bool accessors. No code in this
        /// class reads either flag.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable { get { return new ParameterAccessor<bool>(this, "IsImmutable"); } }
        public ParameterAccessor<bool> IsEmbeddedResource { get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); } }
        /// <summary>
        /// ZTolerance and PositionTolerance also appear on Injector but not on LcInjector.
        /// </summary>
        public ParameterAccessor<double> ZTolerance { get { return new ParameterAccessor<double>(this, "ZTolerance"); } }
        public ParameterAccessor<double> PositionTolerance { get { return new ParameterAccessor<double>(this, "PositionTolerance"); } }
        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }
        public ParameterAccessor<double> DepenetrationSpeed { get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }
        public ParameterAccessor<double> DefNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }
        public ParameterAccessor<double> MaxNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }
        public ParameterAccessor<double> SealingForce { get { return new ParameterAccessor<double>(this, "SealingForce"); } }
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
    };
}
