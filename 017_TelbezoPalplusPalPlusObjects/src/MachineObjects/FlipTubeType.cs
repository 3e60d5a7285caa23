/*
 * Presents a flip-tube type machine object as a typed view over MachineObjectData. The internal
 * constructor wraps data that already exists, and CreateUpdateObject gives back a changeable copy
 * that is still typed as FlipTubeType. Each property returns a ParameterAccessor bound to this
 * object and to a fixed string key. The class has no fields of its own, so every value lives in
 * the wrapped data and is reached only through those keys. The ModelObject attribute ties the
 * class to TypeName, and the private Metadata property reads that attribute back through
 * reflection.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class FlipTubeType :
        MachineObjectData,
        IComposite,
        ICopyable,
        ICreatable,
        IRackItemType,
        ITemplateBasedMachineObject,
        ITemplateBasedMachineObjectType
    {
        #region |  TypeName  |  
        /// <summary>
        /// Because this is a const, its value is copied into each assembly that reads it when that
        /// assembly is compiled, so a change reaches those callers only after they are rebuilt. The
        /// attribute on the class uses this same constant.
        /// </summary>
        public const string TypeName = "FlipTubeTypeDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        /// <summary>
        /// Being internal, only code in this assembly can wrap a MachineObjectData as this type;
        /// the data object goes straight to the base constructor.
        /// </summary>
        internal FlipTubeType(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="FlipTubeType" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="FlipTubeType" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new FlipTubeType CreateUpdateObject()
        {
            // The base call returns an untyped update object, and ToModelObject converts it to
            // this class. The method hides the base member rather than overriding it, so a caller
            // holding only a MachineObjectData reference reaches the base version.
            return base.CreateUpdateObject().ToModelObject<FlipTubeType>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every read, and nothing is cached. Passing false ignores
                // attributes inherited from base classes, so only the attribute on this class
                // counts. Indexing [0] would throw if that attribute were removed.
                return typeof(FlipTubeType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        public ParameterAccessor<bool> IsImmutable
        {
            // Each get builds a new accessor. The string key, not the property name, selects the
            // parameter, so renaming the property leaves the stored parameter unchanged, while
            // editing the string points at a different one.
            get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
        }

        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
        }

        /// <summary>
        /// DefNdlPenetrDepth and MaxNdlPenetrDepth are separate keys, and nothing in this class
        /// checks one against the other.
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); }
        }

        public ParameterAccessor<double> MaxNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); }
        }

        public ParameterAccessor<double> Diameter
        {
            get { return new ParameterAccessor<double>(this, "Diameter"); }
        }

        public ParameterAccessor<double> Height
        {
            get { return new ParameterAccessor<double>(this, "Height"); }
        }

        public ParameterAccessor<double> AnchorOffset
        {
            get { return new ParameterAccessor<double>(this, "AnchorOffset"); }
        }

        public ParameterAccessor<double> Volume
        {
            get { return new ParameterAccessor<double>(this, "Volume"); }
        }

        public ParameterAccessor<double> PenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); }
        }

        public ParameterAccessor<double> DepenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); }
        }

        public ParameterAccessor<double> ZTolerance
        {
            get { return new ParameterAccessor<double>(this, "ZTolerance"); }
        }

        public ParameterAccessor<bool> DisposeInWasteContainer
        {
            get { return new ParameterAccessor<bool>(this, "DisposeInWasteContainer"); }
        }

        /// <summary>
        /// Typed as MachineObjectReference, so this parameter refers to another machine object
        /// rather than holding geometry values itself.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> InteriorGeometry
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "InteriorGeometry"); }
        }

        /// <summary>
        /// A Vector from Base.Mathematics, unlike the scalar double parameters around it;
        /// OpenFullyPositionOffset below uses the same type.
        /// </summary>
        public ParameterAccessor<Vector> UnlockPositionOffset
        {
            get { return new ParameterAccessor<Vector>(this, "UnlockPositionOffset"); }
        }

        public ParameterAccessor<double> UnlockSearchDistance
        {
            get { return new ParameterAccessor<double>(this, "UnlockSearchDistance"); }
        }

        public ParameterAccessor<Vector> OpenFullyPositionOffset
        {
            get { return new ParameterAccessor<Vector>(this, "OpenFullyPositionOffset"); }
        }

        public ParameterAccessor<double> OpenFullyDistance
        {
            get { return new ParameterAccessor<double>(this, "OpenFullyDistance"); }
        }

        public ParameterAccessor<double> CapDiameter
        {
            get { return new ParameterAccessor<double>(this, "CapDiameter"); }
        }
        #endregion
    }
}
