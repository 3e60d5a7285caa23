/*
 * Wraps a machine object of the InjectorDescription model type and exposes its speeds, tolerances,
 * needle penetration depths and MaxIndex as typed parameter accessors. The internal constructor
 * adopts existing data, and CreateUpdateObject returns the base update object converted into an
 * Injector.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "InjectorDescription")]
    public class Injector : MachineObjectData,
            IComposite,
            IConditioningStation,
            IPenetratable,
            IMoveTarget,
            ICopyable,
            ICreatable,
            IInjector,
            IMinPenetrationDepthTarget,
            ITeachable,
            ITeachTarget
    {
        public const string TypeName = "InjectorDescription";

        internal Injector(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// This calls the base CreateUpdateObject first and hands its result to
        /// ToModelObject&lt;Injector&gt;. Because this method hides rather than overrides the base
        /// one, the base method still runs when the object is held as a MachineObjectData.
        /// </summary>
        public Injector CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Injector>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(Injector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }
        public ParameterAccessor<double> DepenetrationSpeed { get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }
        public ParameterAccessor<double> ZTolerance { get { return new ParameterAccessor<double>(this, "ZTolerance"); } }
        public ParameterAccessor<double> PositionTolerance { get { return new ParameterAccessor<double>(this, "PositionTolerance"); } }
        /// <summary>
        /// The default, maximum and minimum penetration depths are three independent parameters.
        /// Nothing in this class checks that the default lies between the other two.
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }
        public ParameterAccessor<double> MaxNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }
        public ParameterAccessor<double> MinNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MinNdlPenetrDepth"); } }
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
    };
}
