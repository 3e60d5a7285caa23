/*
 * Typed view of a rack machine object. It declares many capability interfaces and exposes flags,
 * integer counters and two references to other machine objects as parameter accessors. As in the
 * other model objects, construction wraps an existing MachineObjectData, CreateUpdateObject goes
 * through the base and converts the result back, and the properties keep no state of their own.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class Rack : MachineObjectData, ICreatable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, IObstacle, IRack, ITray, ITeachTarget, ITeachable, IVolatileObjectFactory, IVialContainer, IWasteContainer
    {

        /// <summary>
        /// Displayed type name for the Rack machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RackDescription";


        internal Rack (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public Rack CreateUpdateObject ()
        {
            // A plain call here would resolve to this same method because of new, so the cast is
            // what reaches the base implementation.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<Rack> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // The indexer takes the first ModelObject attribute on this type; it would throw if
            // the class lost its attribute.
            get { return typeof (Rack).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<bool> IsThreePointTaught
        {
            get { return new ParameterAccessor<bool> (this, "IsThreePointTaught"); }
        }


        public ParameterAccessor<bool> HasCover
        {
            get { return new ParameterAccessor<bool> (this, "HasCover"); }
        }


        /// <summary>
        /// Typed as MachineObjectReference, so the accessor refers to another machine object and
        /// does not hold a copy of its parameters.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RackType
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "RackType"); }
        }


        public ParameterAccessor<MachineObjectReference> RackItemType
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "RackItemType"); }
        }


        public ParameterAccessor<int> CapType
        {
            get { return new ParameterAccessor<int> (this, "CapType"); }
        }


        /// <summary>
        /// PositionCount, MaxIndex and CurrentIndex are separate keys; nothing in this class keeps
        /// them consistent with each other.
        /// </summary>
        public ParameterAccessor<int> PositionCount
        {
            get { return new ParameterAccessor<int> (this, "PositionCount"); }
        }


        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int> (this, "MaxIndex"); }
        }


        public ParameterAccessor<int> CurrentIndex
        {
            get { return new ParameterAccessor<int> (this, "CurrentIndex"); }
        }
    }
}
