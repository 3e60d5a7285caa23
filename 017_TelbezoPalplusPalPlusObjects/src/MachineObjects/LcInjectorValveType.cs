/*
 * Wraps an LcInjectorValveTypeDescription machine object that carries the IsImmutable and
 * IsEmbeddedResource flags plus valve settings. These settings are load and inject positions, an
 * int HomePosition, SwitchTime, MoveDelay and SyncPinLogic. The internal constructor adopts
 * existing data, and CreateUpdateObject returns the base update copy converted to
 * LcInjectorValveType.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "LcInjectorValveTypeDescription")]
    public class LcInjectorValveType : MachineObjectData,
            IComposite,
            ICopyable,
            ICreatable,
            ITemplateBasedMachineObject,
            ITemplateBasedMachineObjectType,
            IValveType
    {
        public const string TypeName = "LcInjectorValveTypeDescription";

        internal LcInjectorValveType(MachineObjectData dataObject)
                : base((IMachineObjectData)dataObject)
        {
        }

        public LcInjectorValveType CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<LcInjectorValveType>();
        }

        private static ModelObjectAttribute Metadata
        {
            // With inherit set to false, GetCustomAttributes returns only attributes declared on
            // this class. Index 0 is the ModelObject attribute above, and the lookup repeats on
            // each read.
            get { return (ModelObjectAttribute)typeof(LcInjectorValveType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]; }
        }

        /// <summary>
        /// The two flags are plain bool accessors, and no code in this class reads them.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable { get { return new ParameterAccessor<bool>(this, "IsImmutable"); } }
        public ParameterAccessor<bool> IsEmbeddedResource { get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); } }
        public ParameterAccessor<double> ActiveLoadPosition { get { return new ParameterAccessor<double>(this, "ActiveLoadPosition"); } }
        public ParameterAccessor<double> StandbyInjectPosition { get { return new ParameterAccessor<double>(this, "StandbyInjectPosition"); } }
        /// <summary>
        /// This is an int here, whereas LcInjectorValve types its HomePosition parameter as string.
        /// </summary>
        public ParameterAccessor<int> HomePosition { get { return new ParameterAccessor<int>(this, "HomePosition"); } }
        public ParameterAccessor<double> SwitchTime { get { return new ParameterAccessor<double>(this, "SwitchTime"); } }
        public ParameterAccessor<double> MoveDelay { get { return new ParameterAccessor<double>(this, "MoveDelay"); } }
        public ParameterAccessor<bool> SyncPinLogic { get { return new ParameterAccessor<bool>(this, "SyncPinLogic"); } }
    };
}
