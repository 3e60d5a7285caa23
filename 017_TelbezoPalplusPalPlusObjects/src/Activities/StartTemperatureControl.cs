/*
 * Activity model object with no parameters. It has only the two constructors and a static
 * TypeName, which returns the Name of the ModelObject attribute found on this class by reflection.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartTemperatureControl")]
    public class StartTemperatureControl : ActivityData
    {
        #region Constructors

        internal StartTemperatureControl(ActivityData dataObject) : base(dataObject) { }

        public StartTemperatureControl() : base() { }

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
                // Inherited attributes are ignored, and the [0] index throws if this class loses
                // its ModelObject attribute.
                return typeof(StartTemperatureControl).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

    }
}
