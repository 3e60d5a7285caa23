/*
 * Typed view over MachineObjectData for a machine object that implements both capper and decapper
 * roles along with container and teaching interfaces. The internal constructor wraps existing
 * data, and CreateUpdateObject returns a changeable copy of the same type. The six properties each
 * return a new ParameterAccessor whose string key selects the stored parameter.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GLSLinexCDCS :
        MachineObjectData,
        ICapContainer,
        ICapper,
        IObjectContainer,
        IMoveTarget,
        IComposite,
        ICopyable,
        ICreatable,
        IDecapper,
        IObstacle,
        ITeachable,
        ITeachTarget,
        IVolatileObjectFactory
    {
        #region |  TypeName  |  
        /// <summary>
        /// Registered through the ModelObject attribute; since this is a const, callers in other
        /// assemblies keep the old value until they are recompiled.
        /// </summary>
        public const string TypeName = "GLSLinexCDCSDescription";
        #endregion

        #region |  Construction / Descruction  |  

        #region |  Construction  |  
        internal GLSLinexCDCS(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion

        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GLSLinexCDCS" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GLSLinexCDCS" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GLSLinexCDCS CreateUpdateObject()
        {
            // Converts the base update object into this type, so changes can be made through the
            // typed accessors before it is passed to Update.
            return base.CreateUpdateObject().ToModelObject<GLSLinexCDCS>();
        }
        #endregion

        #region |  Metadata  |  
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Looks the attribute up by reflection on each call, with inherited attributes
                // excluded.
                return typeof(GLSLinexCDCS).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// Holds a reference to another machine object, not a value; the injector classes below use
        /// the same LinerType key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> LinerType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "LinerType"); }
        }

        /// <summary>
        /// DecapSeqSignal, CapSeqSignal and ReadySignal are all MachineObjectReference parameters,
        /// so each one names a separate object.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> DecapSeqSignal
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "DecapSeqSignal"); }
        }

        public ParameterAccessor<MachineObjectReference> CapSeqSignal
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "CapSeqSignal"); }
        }

        public ParameterAccessor<MachineObjectReference> ReadySignal
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "ReadySignal"); }
        }

        /// <summary>
        /// A bool stored in this object's own data. It is a different parameter from ReadySignal,
        /// which references another object, and this class does not keep the two in step.
        /// </summary>
        public ParameterAccessor<bool> Ready
        {
            get { return new ParameterAccessor<bool>(this, "Ready"); }
        }

        /// <summary>
        /// An int parameter; the class shows no check that ties it to any count of held objects.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }
        #endregion

    }
}
