/*
 * Typed view over MachineObjectData for a template-based gripper adapter type that also implements
 * IToolTipType. The internal constructor wraps existing data, CreateUpdateObject returns a typed
 * changeable copy, and each property returns a new ParameterAccessor keyed by a literal parameter
 * name. Offsets, distances, grip defaults and the teaching flag all live in the wrapped data
 * rather than in fields.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GenericGripperAdapterType :
        MachineObjectData,
        IComposite,
        ICopyable,
        ICreatable,
        ITemplateBasedMachineObject,
        ITemplateBasedMachineObjectType,
        IToolTipType
    {
        #region |  TypeName  |  
        /// <summary>
        /// This const names the type in the ModelObject attribute; callers compiled against an
        /// older value keep it until they are rebuilt.
        /// </summary>
        public const string TypeName = "GenericGripperAdapterTypeDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GenericGripperAdapterType(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GenericGripperAdapterType" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GenericGripperAdapterType" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GenericGripperAdapterType CreateUpdateObject()
        {
            // The untyped base update object is converted into this class so that the Default
            // parameters can be changed before the update is applied.
            return base.CreateUpdateObject().ToModelObject<GenericGripperAdapterType>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Looks up the attribute again on each access, on this type only; removing the
                // attribute would make [0] throw.
                return typeof(GenericGripperAdapterType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        public ParameterAccessor<bool> IsImmutable
        {
            get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
        }

        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
        }

        /// <summary>
        /// A Vector from Base.Mathematics, whereas GenericCapProperties stores a double under the
        /// same Offset key.
        /// </summary>
        public ParameterAccessor<Vector> Offset
        {
            get { return new ParameterAccessor<Vector>(this, "Offset"); }
        }

        /// <summary>
        /// RestDistance and PreloadDistance are independent doubles, and this class does not relate
        /// them.
        /// </summary>
        public ParameterAccessor<double> RestDistance
        {
            get { return new ParameterAccessor<double>(this, "RestDistance"); }
        }

        public ParameterAccessor<double> PreloadDistance
        {
            get { return new ParameterAccessor<double>(this, "PreloadDistance"); }
        }

        public ParameterAccessor<bool> MagneticAttachment
        {
            get { return new ParameterAccessor<bool>(this, "MagneticAttachment"); }
        }

        /// <summary>
        /// The four Default values are only stored here: the grab distance, the grip force, the
        /// grip direction as an int, and the relative release distance. Nothing in this class
        /// applies them.
        /// </summary>
        public ParameterAccessor<double> DefaultGrabDistance
        {
            get { return new ParameterAccessor<double>(this, "DefaultGrabDistance"); }
        }

        public ParameterAccessor<double> DefaultGripForce
        {
            get { return new ParameterAccessor<double>(this, "DefaultGripForce"); }
        }

        public ParameterAccessor<int> DefaultGripDirection
        {
            get { return new ParameterAccessor<int>(this, "DefaultGripDirection"); }
        }

        public ParameterAccessor<double> DefaultRelReleaseDistance
        {
            get { return new ParameterAccessor<double>(this, "DefaultRelReleaseDistance"); }
        }

        /// <summary>
        /// A bool stored like any other parameter; this class does not check it before any teaching
        /// step.
        /// </summary>
        public ParameterAccessor<bool> TeachingAllowed
        {
            get { return new ParameterAccessor<bool>(this, "TeachingAllowed"); }
        }
        #endregion

    }
}
