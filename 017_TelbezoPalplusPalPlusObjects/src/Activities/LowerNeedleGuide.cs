/*
 * Declares the LowerNeedleGuide activity over ActivityData with no typed parameters of its own. It
 * has only its two constructors and a TypeName read back from its ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LowerNeedleGuide")]
    public class LowerNeedleGuide : ActivityData
    {
        #region Construction

        internal LowerNeedleGuide(ActivityData dataObject) : base(dataObject)
        {
        }

        public LowerNeedleGuide()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Reflection runs on every access, because the property body is not cached.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(LowerNeedleGuide).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion
    }
}
