/*
 * Typed view over MachineObjectData for a liner-based injector. It wraps existing data through the
 * internal constructor, returns a typed changeable copy from CreateUpdateObject, and exposes four
 * keyed parameters. Those keys are the same as the first four of GLSLinexInjector, while the
 * interface list matches that class exactly.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GSTAlexInjector :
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
        /// This const is the name the ModelObject attribute registers; other assemblies take up a
        /// change only when they are rebuilt.
        /// </summary>
        public const string TypeName = "GSTAlexInjectorDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GSTAlexInjector(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GSTAlexInjector" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GSTAlexInjector" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GSTAlexInjector CreateUpdateObject()
        {
            // ToModelObject converts the base update object back into this class, since the base
            // method returns an untyped object.
            return base.CreateUpdateObject().ToModelObject<GSTAlexInjector>();
        }
        #endregion

        #region |  Metadata  |  
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Finds the class's own ModelObjectAttribute on every get; [0] throws if the
                // attribute is missing.
                return typeof(GSTAlexInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// A new accessor per get, bound to this object and the literal key; renaming the property
        /// alone would not change the stored parameter.
        /// </summary>
        public ParameterAccessor<double> PositionTolerance
        {
            get { return new ParameterAccessor<double>(this, "PositionTolerance"); }
        }

        public ParameterAccessor<double> MinNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "MinNdlPenetrDepth"); }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        /// <summary>
        /// A MachineObjectReference, so the parameter points at another machine object rather than
        /// storing liner values here.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> LinerType
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "LinerType"); }
        }
        #endregion
    }
}
