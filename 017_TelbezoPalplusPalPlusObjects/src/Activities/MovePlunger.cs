/*
 * Exposes the MovePlunger activity over ActivityData with a double Movement, a double Speed and a
 * bool IsRelativeMovement flag. TypeName is read back from its ModelObject attribute by
 * reflection.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MovePlunger")]
    public class MovePlunger : ActivityData
    {
        #region Construction

        internal MovePlunger(ActivityData dataObject) : base(dataObject)
        {
        }

        public MovePlunger()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The lookup runs on every read, and [0] throws if the class carries no ModelObject
        /// attribute of its own.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MovePlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// This class checks no bounds on Movement or Speed.
        /// </summary>
        public ParameterAccessor<double> Movement => new ParameterAccessor<double>(this, "Movement");
        public ParameterAccessor<double> Speed => new ParameterAccessor<double>(this, "Speed");
        public ParameterAccessor<bool> IsRelativeMovement => new ParameterAccessor<bool>(this, "IsRelativeMovement");
        #endregion
    }
}
