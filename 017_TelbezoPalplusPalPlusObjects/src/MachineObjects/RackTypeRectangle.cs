/*
 * Typed view of a rectangular rack-type template. It exposes every parameter key that
 * RackTypeCustom exposes and adds grid-layout keys for rows, columns, total row and column
 * lengths, first and alternate sample offsets, indexing orientation, slot span and a
 * mandatory-teaching flag. Each property returns a new ParameterAccessor pairing this instance
 * with a literal key, so the values live only in the MachineObjectData base. CreateUpdateObject
 * casts to the base to reach the hidden method and converts the result back to this type.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class RackTypeRectangle : MachineObjectData, ICopyable, ICreatable, IRackType, ITrayType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {

        /// <summary>
        /// Displayed type name for the RackTypeRectangle machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RackTypeRectangleDescription";


        /// <summary>
        /// Internal constructor: a wrapper can be made only inside this assembly and only around an
        /// existing data record.
        /// </summary>
        internal RackTypeRectangle (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public RackTypeRectangle CreateUpdateObject ()
        {
            // The new modifier hides the base method, so the explicit cast is what keeps this call
            // from recursing into itself.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<RackTypeRectangle> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Reflection with inherit false finds only the attribute declared directly on this
            // class, and the lookup is repeated on every read.
            get { return typeof (RackTypeRectangle).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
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


        public ParameterAccessor<Vector> SlotOffset
        {
            get { return new ParameterAccessor<Vector> (this, "SlotOffset"); }
        }


        public ParameterAccessor<double> ZTolerance
        {
            get { return new ParameterAccessor<double> (this, "ZTolerance"); }
        }


        /// <summary>
        /// TotalRowLengthY and TotalColumnLengthX are stored as their own keys next to Rows and
        /// Columns; nothing here derives one set from the other.
        /// </summary>
        public ParameterAccessor<double> TotalRowLengthY
        {
            get { return new ParameterAccessor<double> (this, "TotalRowLengthY"); }
        }


        public ParameterAccessor<double> TotalColumnLengthX
        {
            get { return new ParameterAccessor<double> (this, "TotalColumnLengthX"); }
        }


        /// <summary>
        /// Rows and Columns are plain ints; this class applies no bounds, so a zero or negative
        /// value is passed through unchanged.
        /// </summary>
        public ParameterAccessor<int> Rows
        {
            get { return new ParameterAccessor<int> (this, "Rows"); }
        }


        public ParameterAccessor<int> Columns
        {
            get { return new ParameterAccessor<int> (this, "Columns"); }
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
        /// FirstSampleOffset and AlternateSampleOffset are separate Vector parameters, each read
        /// and written under its own key.
        /// </summary>
        public ParameterAccessor<Vector> FirstSampleOffset
        {
            get { return new ParameterAccessor<Vector> (this, "FirstSampleOffset"); }
        }


        /// <summary>
        /// Kept as a raw int code; this class does not map it to named values.
        /// </summary>
        public ParameterAccessor<int> IndexingOrientation
        {
            get { return new ParameterAccessor<int> (this, "IndexingOrientation"); }
        }


        public ParameterAccessor<int> SlotSpan
        {
            get { return new ParameterAccessor<int> (this, "SlotSpan"); }
        }


        /// <summary>
        /// Appears only in this rack-type class; RackTypeCustom has no key of this name.
        /// </summary>
        public ParameterAccessor<bool> TeachingMandatory
        {
            get { return new ParameterAccessor<bool> (this, "TeachingMandatory"); }
        }


        public ParameterAccessor<int> PenetrationItemIndex
        {
            get { return new ParameterAccessor<int> (this, "PenetrationItemIndex"); }
        }


        public ParameterAccessor<Vector> AlternateSampleOffset
        {
            get { return new ParameterAccessor<Vector> (this, "AlternateSampleOffset"); }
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
        /// A reference to another machine object, the same key that RackTypeCustom exposes.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> TrayCoverType
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "TrayCoverType"); }
        }
    }
}
