/*
 * Typed view of an InjectorLcStandAloneDescription machine object. It combines injector parameters
 * such as SealingForce, speeds and penetration depths with an LcInjectorType parameter of type
 * MachineObjectReference. Construction, update-object conversion and parameter access follow the
 * shared pattern: wrap existing data, convert the base update copy with ToModelObject, and return
 * a name-bound accessor on each property read.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "InjectorLcStandAloneDescription")]
    public class InjectorLcStandAlone : MachineObjectData,
            IComposite,
            IConstForceInjector,
            IInjector,
            IPenetratable,
            IMoveTarget,
            ICopyable,
            ICreatable,
            INeedleGuideDependentTeachTarget,
            ITeachTarget,
            ITeachable,
            IObstacle
    {
        public const string TypeName = "InjectorLcStandAloneDescription";

        /// <summary>
        /// Only code in this assembly can call this constructor. It passes the given data object to
        /// the base as IMachineObjectData.
        /// </summary>
        internal InjectorLcStandAlone(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public InjectorLcStandAlone CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<InjectorLcStandAlone>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(InjectorLcStandAlone).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<double> SealingForce { get { return new ParameterAccessor<double>(this, "SealingForce"); } }
        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }
        public ParameterAccessor<double> DepenetrationSpeed { get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }
        public ParameterAccessor<double> DefNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }
        public ParameterAccessor<double> MaxNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
        /// <summary>
        /// Unlike the scalar parameters above, this accessor carries a MachineObjectReference value
        /// rather than a number.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> LcInjectorType { get { return new ParameterAccessor<MachineObjectReference>(this, "LcInjectorType"); } }
    };
}
