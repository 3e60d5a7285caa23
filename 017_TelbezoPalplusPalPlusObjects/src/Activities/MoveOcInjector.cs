/*
 * Exposes the MoveOcInjector activity over ActivityData with an OcInjector machine object and a
 * bool State parameter. TypeName comes from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveOcInjector")]
    public class MoveOcInjector : ActivityData
    {
        #region Construction

        /// <summary>
        /// Only code in this assembly can wrap an existing ActivityData this way.
        /// </summary>
        internal MoveOcInjector(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveOcInjector()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveOcInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> OcInjector => new ParameterAccessor<MachineObjectReference>(this, "OcInjector");
        /// <summary>
        /// State is typed bool here, unlike the string RequestedState of MoveDrawer.
        /// </summary>
        public ParameterAccessor<bool> State => new ParameterAccessor<bool>(this, "State");
        #endregion
    }
}
