/*
 * Typed wrapper over MachineObjectData for a permanent object holding collision avoidance
 * settings: a timeout, a shared-space switch, left and right boundaries and a strict-boundaries
 * flag. Values are reached through ParameterAccessor instances built on each get, and
 * CreateUpdateObject converts the base update object to this class.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CollisionAvoidanceSystem : MachineObjectData,  IPermanent
    {
        public const string TypeName = "CollisionAvoidanceSystemDescription";

        internal CollisionAvoidanceSystem(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new CollisionAvoidanceSystem CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CollisionAvoidanceSystem>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(CollisionAvoidanceSystem).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Double accessor; the class attaches no unit or range to it.
        /// </summary>
        public ParameterAccessor<System.Double> Timeout
        {
            get { return new ParameterAccessor<System.Double>(this, "Timeout"); }

        }
        public ParameterAccessor<System.Boolean> UseSharedSpace
        {
            get { return new ParameterAccessor<System.Boolean>(this, "UseSharedSpace"); }

        }
        /// <summary>
        /// Left and right boundaries are independent Double accessors; this class does not check
        /// that one lies below the other.
        /// </summary>
        public ParameterAccessor<System.Double> LeftBoundary
        {
            get { return new ParameterAccessor<System.Double>(this, "LeftBoundary"); }

        }
        public ParameterAccessor<System.Double> RightBoundary
        {
            get { return new ParameterAccessor<System.Double>(this, "RightBoundary"); }

        }
        public ParameterAccessor<System.Boolean> StrictBoundaries
        {
            get { return new ParameterAccessor<System.Boolean>(this, "StrictBoundaries"); }

        }
    }
}
