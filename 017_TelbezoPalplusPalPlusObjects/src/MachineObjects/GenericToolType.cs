/*
 * Typed view over MachineObjectData for a template-based tool type. The internal constructor wraps
 * existing data, and CreateUpdateObject returns a changeable copy typed as GenericToolType. The
 * properties expose length, drive position, homing current and direction, and plunger settings,
 * each through a new ParameterAccessor keyed by a literal name.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GenericToolType :
        MachineObjectData,
        IComposite,
        ICopyable,
        ICreatable,
        ITemplateBasedMachineObject,
        ITemplateBasedMachineObjectType
    {
        #region |  TypeName  |  
        /// <summary>
        /// This const is the registered name in the ModelObject attribute, and it is fixed into
        /// other assemblies when they are compiled.
        /// </summary>
        public const string TypeName = "GenericToolTypeDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GenericToolType(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GenericToolType" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GenericToolType" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GenericToolType CreateUpdateObject()
        {
            // Converts the untyped base update object into this class; the new modifier hides the
            // base method instead of overriding it.
            return base.CreateUpdateObject().ToModelObject<GenericToolType>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every get and ignores inherited attributes; [0] depends on
                // this class keeping its ModelObject attribute.
                return typeof(GenericToolType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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

        public ParameterAccessor<double> InstrumentLength
        {
            get { return new ParameterAccessor<double>(this, "InstrumentLength"); }
        }

        /// <summary>
        /// The drive parameters come in V and W groups, each a separate double key, and this class
        /// does not relate the groups to each other.
        /// </summary>
        public ParameterAccessor<double> DriveVParkPosition
        {
            get { return new ParameterAccessor<double>(this, "DriveVParkPosition"); }
        }

        public ParameterAccessor<double> DriveVIdlePosition
        {
            get { return new ParameterAccessor<double>(this, "DriveVIdlePosition"); }
        }

        public ParameterAccessor<double> DriveWParkPosition
        {
            get { return new ParameterAccessor<double>(this, "DriveWParkPosition"); }
        }

        public ParameterAccessor<double> DriveVHomingCurrent
        {
            get { return new ParameterAccessor<double>(this, "DriveVHomingCurrent"); }
        }

        public ParameterAccessor<double> DriveWHomingCurrent
        {
            get { return new ParameterAccessor<double>(this, "DriveWHomingCurrent"); }
        }

        /// <summary>
        /// A bool for drive W only; this class has no matching direction key for drive V.
        /// </summary>
        public ParameterAccessor<bool> DriveWHomingDirection
        {
            get { return new ParameterAccessor<bool>(this, "DriveWHomingDirection"); }
        }

        /// <summary>
        /// A bool parameter stored in the wrapped data; no other member here reads it.
        /// </summary>
        public ParameterAccessor<bool> PlungerPresent
        {
            get { return new ParameterAccessor<bool>(this, "PlungerPresent"); }
        }
        #endregion


    }
}
