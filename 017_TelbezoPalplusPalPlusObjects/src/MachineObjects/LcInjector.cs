/*
 * Typed wrapper for an LcInjectorDescription machine object with SealingForce, speed, penetration
 * depth and MaxIndex parameters. It declares the same six accessors as InjectorLcStandAlone but
 * has no LcInjectorType reference. It also lacks that class's ICopyable and ICreatable interfaces.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LcInjectorDescription")]
    public class LcInjector : MachineObjectData,
            IComposite,
            IConstForceInjector,
            IInjector,
            IPenetratable,
            IMoveTarget,
            INeedleGuideDependentTeachTarget,
            ITeachTarget,
            ITeachable,
            IObstacle
    {
        public const string TypeName = "LcInjectorDescription";

        /// <summary>
        /// The constructor is internal, so instances come only from code in this assembly that
        /// already holds a MachineObjectData.
        /// </summary>
        internal LcInjector(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Returns the base update object converted by ToModelObject&lt;LcInjector&gt;, so callers
        /// get it typed without a cast.
        /// </summary>
        public LcInjector CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LcInjector>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)typeof(LcInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        /// <summary>
        /// SealingForce is a double parameter that InjectorLcStandAlone and LcInjectorType also
        /// declare under the same name.
        /// </summary>
        public ParameterAccessor<double> SealingForce { get { return new ParameterAccessor<double>(this, "SealingForce"); } }
        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }
        public ParameterAccessor<double> DepenetrationSpeed { get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }
        public ParameterAccessor<double> DefNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }
        public ParameterAccessor<double> MaxNdlPenetrDepth { get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }
    };
}
