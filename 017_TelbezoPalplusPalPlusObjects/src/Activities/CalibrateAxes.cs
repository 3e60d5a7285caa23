/*
 * Typed wrapper for the "CalibrateAxes" activity, which declares no parameters of its own. It only
 * carries the model name through its attribute and the two constructors.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "CalibrateAxes")]
    public class CalibrateAxes : ActivityData
    {
        internal CalibrateAxes(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public CalibrateAxes()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        /// <summary>
        /// Reflection fetches the attribute on each call.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(CalibrateAxes).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
    }
}
