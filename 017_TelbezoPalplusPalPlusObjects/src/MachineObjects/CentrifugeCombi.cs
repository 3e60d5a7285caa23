/*
 * Typed wrapper over MachineObjectData for a centrifuge object that declares container, rotator,
 * move-target, data publisher, obstacle and teach interfaces. The internal constructor wraps an
 * existing data object, CreateUpdateObject converts the base update object to this class, and
 * every parameter property returns a new ParameterAccessor bound to this instance and a literal
 * name. The class holds no state of its own. Counters are Int32 accessors, and their reset dates
 * are exposed as strings rather than date types.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CentrifugeCombi : MachineObjectData,  ICentrifuge,  IObjectContainer,  IMoveTarget,  IRotator,  IDataPublisher,  IObstacle,  ITeachable,  ITeachTarget
    {
        public const string TypeName = "CentrifugeCombiDescription";

        internal CentrifugeCombi(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// The base result passes through ToModelObject, so a caller holding a CentrifugeCombi gets
        /// one back instead of the base type.
        /// </summary>
        public new CentrifugeCombi CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CentrifugeCombi>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection lookup of the ModelObjectAttribute declared on this class, inherited ones
            // excluded, returning the first entry.
            get { return ((ModelObjectAttribute)(typeof(CentrifugeCombi).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        public ParameterAccessor<System.Int32> MaxIndex
        {
            get { return new ParameterAccessor<System.Int32>(this, "MaxIndex"); }

        }
        public ParameterAccessor<System.Double> ActualSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualSpeed"); }

        }
        /// <summary>
        /// ActualGForce is Int32 while ActualSpeed and ActualRotorTemperature are Double, so
        /// callers get it as a whole number.
        /// </summary>
        public ParameterAccessor<System.Int32> ActualGForce
        {
            get { return new ParameterAccessor<System.Int32>(this, "ActualGForce"); }

        }
        public ParameterAccessor<System.Double> ActualRotorTemperature
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualRotorTemperature"); }

        }
        public ParameterAccessor<System.Double> ImbalanceThreshold
        {
            get { return new ParameterAccessor<System.Double>(this, "ImbalanceThreshold"); }

        }
        public ParameterAccessor<System.Int32> RotorCentrifugationCycleCount
        {
            get { return new ParameterAccessor<System.Int32>(this, "RotorCentrifugationCycleCount"); }

        }
        /// <summary>
        /// The reset date is a string accessor; this class does no parsing or formatting of it.
        /// </summary>
        public ParameterAccessor<string> RotorCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "RotorCentrifugationCycleCountResetDate"); }

        }
        public ParameterAccessor<System.Int32> BeltCentrifugationCycleCount
        {
            get { return new ParameterAccessor<System.Int32>(this, "BeltCentrifugationCycleCount"); }

        }
        public ParameterAccessor<string> BeltCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "BeltCentrifugationCycleCountResetDate"); }

        }
        /// <summary>
        /// Revolution and cycle totals go through Int32-typed accessors, so callers receive values
        /// within Int32 range.
        /// </summary>
        public ParameterAccessor<System.Int32> TotalRotorRevolutionCount
        {
            get { return new ParameterAccessor<System.Int32>(this, "TotalRotorRevolutionCount"); }

        }
        public ParameterAccessor<System.Int32> TotalCentrifugationCycleCount
        {
            get { return new ParameterAccessor<System.Int32>(this, "TotalCentrifugationCycleCount"); }

        }
        public ParameterAccessor<System.Double> AutoStop
        {
            get { return new ParameterAccessor<System.Double>(this, "AutoStop"); }

        }
        public ParameterAccessor<System.Boolean> CheckVialGeometry
        {
            get { return new ParameterAccessor<System.Boolean>(this, "CheckVialGeometry"); }

        }
    }
}
