/*
 * Exposes the LcPValveCloggedTestUtility activity as a typed view over ActivityData, with four
 * parameters reached through accessors keyed by fixed names. Metadata reads the class's
 * ModelObject attribute back by reflection, and TypeName returns that attribute's Name.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LcPValveCloggedTestUtility")]
    public class LcPValveCloggedTestUtility : ActivityData
    {
        #region Construction

        internal LcPValveCloggedTestUtility(ActivityData dataObject) : base(dataObject)
        {
        }

        public LcPValveCloggedTestUtility()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The reflection lookup runs on every read and is not cached. Because inherit is false,
        /// only this class's own attribute counts, and indexing [0] throws if that attribute is
        /// removed.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(LcPValveCloggedTestUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// The key is "machineObject" in lower camel case, unlike the other three keys here, so the
        /// string and the property name differ in case.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        public ParameterAccessor<MachineObjectReference> Injector => new ParameterAccessor<MachineObjectReference>(this, "Injector");
        public ParameterAccessor<MachineObjectReference> WashStation => new ParameterAccessor<MachineObjectReference>(this, "WashStation");
        public ParameterAccessor<double> ClotDetectionLimit => new ParameterAccessor<double>(this, "ClotDetectionLimit");
        #endregion
    }
}
