/*
 * Activity model object with no parameters of its own. It offers only the two constructors and a
 * static TypeName that returns the name from its ModelObject attribute, read by reflection on each
 * call.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartIdleDrift")]
    public class StartIdleDrift : ActivityData
    {
        #region Constructors

        internal StartIdleDrift(ActivityData dataObject) : base(dataObject) { }

        public StartIdleDrift() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The [0] index throws if the ModelObject attribute is taken off this class.
                return typeof(StartIdleDrift).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

    }
}
