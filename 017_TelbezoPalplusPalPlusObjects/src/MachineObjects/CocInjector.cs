/*
 * Typed wrapper over MachineObjectData for an injector object that declares conditioning station,
 * penetratable, move-target, teach and minimum penetration depth interfaces. The internal
 * constructor wraps an existing data object, and CreateUpdateObject converts the base update
 * object to this class. Speeds, tolerances, penetration depths and the maximum index are reached
 * through ParameterAccessor instances created on each get with a literal name.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CocInjector : MachineObjectData,  IConditioningStation,  IPenetratable,  IMoveTarget,  ICopyable,  ICreatable,  IInjector,  IMinPenetrationDepthTarget,  ITeachable,  ITeachTarget
    {
        public const string TypeName = "CocInjectorDescription";

        internal CocInjector(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new CocInjector CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CocInjector>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(CocInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Penetration and depenetration speeds are separate Double parameters, read and written
        /// independently.
        /// </summary>
        public ParameterAccessor<System.Double> PenetrationSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "PenetrationSpeed"); }

        }
        public ParameterAccessor<System.Double> DepenetrationSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "DepenetrationSpeed"); }

        }
        /// <summary>
        /// ZTolerance and PositionTolerance are distinct Double accessors under their own names.
        /// </summary>
        public ParameterAccessor<System.Double> ZTolerance
        {
            get { return new ParameterAccessor<System.Double>(this, "ZTolerance"); }

        }
        public ParameterAccessor<System.Double> PositionTolerance
        {
            get { return new ParameterAccessor<System.Double>(this, "PositionTolerance"); }

        }
        /// <summary>
        /// Default, maximum and minimum depths are three independent Double accessors; no ordering
        /// among them is enforced in this class.
        /// </summary>
        public ParameterAccessor<System.Double> DefNdlPenetrDepth
        {
            get { return new ParameterAccessor<System.Double>(this, "DefNdlPenetrDepth"); }

        }
        public ParameterAccessor<System.Double> MaxNdlPenetrDepth
        {
            get { return new ParameterAccessor<System.Double>(this, "MaxNdlPenetrDepth"); }

        }
        public ParameterAccessor<System.Double> MinNdlPenetrDepth
        {
            get { return new ParameterAccessor<System.Double>(this, "MinNdlPenetrDepth"); }

        }
        /// <summary>
        /// Int32 accessor with no bounds check here.
        /// </summary>
        public ParameterAccessor<System.Int32> MaxIndex
        {
            get { return new ParameterAccessor<System.Int32>(this, "MaxIndex"); }

        }
    }
}
