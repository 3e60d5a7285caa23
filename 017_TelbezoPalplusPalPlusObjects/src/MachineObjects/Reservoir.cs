/*
 * Typed view of a reservoir record. It exposes volume, size, needle-penetration depths and speeds,
 * a Z tolerance, a maximum index and a reference to a vial type as parameter accessors. Nothing is
 * cached here: each property wraps this instance and a literal key, and updates come from the base
 * object converted back to Reservoir.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class Reservoir : MachineObjectData, ICopyable, ICreatable, IEditChildrenProhibited, IMoveTarget, IObstacle, IPenetratable, ITeachable, ITeachTarget, IVial
    {

        /// <summary>
        /// Displayed type name for the Reservoir machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "ReservoirDescription";


        /// <summary>
        /// Accessible only within this assembly; the data record goes unchanged to the base.
        /// </summary>
        internal Reservoir (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public Reservoir CreateUpdateObject ()
        {
            // The cast to MachineObjectData is needed to call the base method that new hides; a
            // plain call would recurse into this one.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<Reservoir> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Takes the first ModelObject attribute declared directly on Reservoir, reading it
            // again on every access.
            get { return typeof (Reservoir).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<double> Volume
        {
            get { return new ParameterAccessor<double> (this, "Volume"); }
        }


        /// <summary>
        /// The maximum and default penetration depths are independent keys; this class does not
        /// check that the default stays within the maximum.
        /// </summary>
        public ParameterAccessor<double> MaxNdlPenetrDepth
        {
            get { return new ParameterAccessor<double> (this, "MaxNdlPenetrDepth"); }
        }


        public ParameterAccessor<double> DefNdlPenetrDepth
        {
            get { return new ParameterAccessor<double> (this, "DefNdlPenetrDepth"); }
        }


        /// <summary>
        /// Penetration and depenetration speeds are stored under separate keys and may differ.
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed
        {
            get { return new ParameterAccessor<double> (this, "PenetrationSpeed"); }
        }


        public ParameterAccessor<double> DepenetrationSpeed
        {
            get { return new ParameterAccessor<double> (this, "DepenetrationSpeed"); }
        }


        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int> (this, "MaxIndex"); }
        }


        public ParameterAccessor<double> ZTolerance
        {
            get { return new ParameterAccessor<double> (this, "ZTolerance"); }
        }


        public ParameterAccessor<double> Diameter
        {
            get { return new ParameterAccessor<double> (this, "Diameter"); }
        }


        public ParameterAccessor<double> Height
        {
            get { return new ParameterAccessor<double> (this, "Height"); }
        }


        /// <summary>
        /// VialType refers to another machine object through MachineObjectReference and does not
        /// copy its parameters.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> VialType
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "VialType"); }
        }
    }
}
