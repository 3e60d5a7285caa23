/*
 * Typed view over MachineObjectData for a template-based cap properties object. The internal
 * constructor wraps existing data, CreateUpdateObject returns a typed changeable copy, and six
 * properties expose parameters through ParameterAccessor instances keyed by literal names. The
 * class stores nothing itself.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GenericCapProperties :
        MachineObjectData,
        ICapProperties,
        IComposite,
        ICopyable,
        ICreatable,
        ITemplateBasedMachineObject,
        ITemplateBasedMachineObjectType
    {
        #region |  TypeName  |  
        /// <summary>
        /// The ModelObject attribute uses this constant as the registered name; a const value is
        /// fixed into callers when they are compiled.
        /// </summary>
        public const string TypeName = "GenericCapPropertiesDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GenericCapProperties(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GenericCapProperties" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GenericCapProperties" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GenericCapProperties CreateUpdateObject()
        {
            // The base result is converted with ToModelObject so the caller can set Diameter,
            // Height and the other parameters through typed accessors.
            return base.CreateUpdateObject().ToModelObject<GenericCapProperties>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection without caching or inherited attributes; relies on the attribute
                // declared on this class.
                return typeof(GenericCapProperties).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// IsImmutable and IsEmbeddedResource appear under the same keys on every template-based
        /// class in this document: FlipTubeType, GenericGripperAdapterType, GenericToolType and
        /// this one. They are ordinary parameters, and this class enforces neither flag.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable
        {
            get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
        }

        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
        }

        public ParameterAccessor<double> Diameter
        {
            get { return new ParameterAccessor<double>(this, "Diameter"); }
        }

        public ParameterAccessor<double> Height
        {
            get { return new ParameterAccessor<double>(this, "Height"); }
        }

        /// <summary>
        /// A double here, while GenericGripperAdapterType uses the same Offset key for a Vector, so
        /// the value type depends on the class.
        /// </summary>
        public ParameterAccessor<double> Offset
        {
            get { return new ParameterAccessor<double>(this, "Offset"); }
        }

        /// <summary>
        /// An int parameter; this class gives no names or range for its values.
        /// </summary>
        public ParameterAccessor<int> Closure
        {
            get { return new ParameterAccessor<int>(this, "Closure"); }
        }
        #endregion
    }
}
