/*
 * Typed view over MachineObjectData for a liner-based injector that can also act as a move target,
 * container and teachable obstacle. The internal constructor wraps existing data, and
 * CreateUpdateObject returns a changeable copy of this type. Each parameter property creates a
 * ParameterAccessor on demand from this object and a literal key.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GLSLinexInjector :
        MachineObjectData,
        IComposite,
        ICopyable,
        ICreatable,
        IInjector,
        IPenetratable,
        IMoveTarget,
        ILinerInjector,
        IVolatileObjectFactory,
        IObjectContainer,
        IMinPenetrationDepthTarget,
        IObstacle,
        ITeachable,
        ITeachTarget
    {
        #region |  TypeName  |  
        /// <summary>
        /// The ModelObject attribute registers the class under this constant; any change to it is
        /// fixed into other assemblies only when they are compiled.
        /// </summary>
        public const string TypeName = "GLSLinexInjectorDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GLSLinexInjector(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GLSLinexInjector" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GLSLinexInjector" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GLSLinexInjector CreateUpdateObject()
        {
            // The result of the base call is converted with ToModelObject so that the caller gets
            // the typed parameter properties.
            return base.CreateUpdateObject().ToModelObject<GLSLinexInjector>();
        }
        #endregion

        #region |  Metadata  |  
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection on this exact type only, evaluated on every get; the [0] index
                // depends on the attribute above the class.
                return typeof(GLSLinexInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        public ParameterAccessor<double> PositionTolerance
        {
            get { return new ParameterAccessor<double>(this, "PositionTolerance"); }
        }

        /// <summary>
        /// The class also implements IMinPenetrationDepthTarget. This key is stored on its own,
        /// with no link in this class to any maximum depth.
        /// </summary>
        public ParameterAccessor<double> MinNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "MinNdlPenetrDepth"); }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        public ParameterAccessor<MachineObjectReference> LinerType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "LinerType"); }
        }

        /// <summary>
        /// A reference to another machine object. GSTAlexInjector has no ControlSignal or
        /// LinerOffset key, so these two are specific to this class.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> ControlSignal
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "ControlSignal"); }
        }

        /// <summary>
        /// A plain double kept separate from LinerType, which is a reference; nothing here combines
        /// them.
        /// </summary>
        public ParameterAccessor<double> LinerOffset
        {
            get { return new ParameterAccessor<double>(this, "LinerOffset"); }
        }
        #endregion
    }
}
