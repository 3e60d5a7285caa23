/*
 * Typed view of a custom rack-type template. It exposes cavity dimensions, outer lengths, flags
 * and a reference to a tray-cover type as parameter accessors. It declares the same interfaces as
 * RackTypeRectangle, and every key used here also appears in that class, which adds grid-layout
 * keys on top. A new accessor is created on each property read, bound to this instance and a
 * literal key, and update objects come from the base and are converted back to this type.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class RackTypeCustom : MachineObjectData, ICopyable, ICreatable, IRackType, ITrayType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {

        /// <summary>
        /// Displayed type name for the RackTypeCustom machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RackTypeCustomDescription";


        /// <summary>
        /// Only this assembly can create the wrapper, and it cannot be built without an existing
        /// data record.
        /// </summary>
        internal RackTypeCustom (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public RackTypeCustom CreateUpdateObject ()
        {
            // Without the cast this call would bind to itself through the new modifier and never
            // reach the base.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<RackTypeCustom> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Reads the class-level ModelObject attribute again on each access; an `as` cast that
            // failed would yield null rather than throw.
            get { return typeof (RackTypeCustom).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<bool> IsImmutable
        {
            get { return new ParameterAccessor<bool> (this, "IsImmutable"); }
        }


        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool> (this, "IsEmbeddedResource"); }
        }


        public ParameterAccessor<double> CavityDepth
        {
            get { return new ParameterAccessor<double> (this, "CavityDepth"); }
        }


        public ParameterAccessor<double> CavityDiameter
        {
            get { return new ParameterAccessor<double> (this, "CavityDiameter"); }
        }


        /// <summary>
        /// SlotOffset is a Vector, while the cavity sizes around it are scalar doubles.
        /// </summary>
        public ParameterAccessor<Vector> SlotOffset
        {
            get { return new ParameterAccessor<Vector> (this, "SlotOffset"); }
        }


        public ParameterAccessor<double> ZTolerance
        {
            get { return new ParameterAccessor<double> (this, "ZTolerance"); }
        }


        public ParameterAccessor<double> LengthX
        {
            get { return new ParameterAccessor<double> (this, "LengthX"); }
        }


        public ParameterAccessor<double> LengthY
        {
            get { return new ParameterAccessor<double> (this, "LengthY"); }
        }


        public ParameterAccessor<double> LengthZ
        {
            get { return new ParameterAccessor<double> (this, "LengthZ"); }
        }


        /// <summary>
        /// Stored as an int key; this class places no range on it.
        /// </summary>
        public ParameterAccessor<int> PenetrationItemIndex
        {
            get { return new ParameterAccessor<int> (this, "PenetrationItemIndex"); }
        }


        public ParameterAccessor<bool> UsesAdapter
        {
            get { return new ParameterAccessor<bool> (this, "UsesAdapter"); }
        }


        public ParameterAccessor<bool> IsFindCavityAllowed
        {
            get { return new ParameterAccessor<bool> (this, "IsFindCavityAllowed"); }
        }


        /// <summary>
        /// Holds a MachineObjectReference to another object and does not embed the cover's own
        /// parameters.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> TrayCoverType
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "TrayCoverType"); }
        }
    }
}
