/*
 * Typed wrapper for the "CalibrateCoupling" activity with one integer parameter, CalibrationMode,
 * reached through a new accessor keyed by that name.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "CalibrateCoupling")]
    public class CalibrateCoupling : ActivityData
    {
        internal CalibrateCoupling(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public CalibrateCoupling()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(CalibrateCoupling).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Held as a plain int; this class does not define what each mode value means.
        /// </summary>
        public ParameterAccessor<int> CalibrationMode
        {
            get { return new ParameterAccessor<int>(this, "CalibrationMode"); }
        }
    }
}
