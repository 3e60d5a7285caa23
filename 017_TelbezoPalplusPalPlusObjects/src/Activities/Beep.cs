/*
 * Typed wrapper for the "Beep" activity with two double parameters, Duration and Frequency, each
 * read through a new accessor keyed by its name.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "Beep")]
    public class Beep : ActivityData
    {
        internal Beep(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public Beep()
        {
        }

        /// <summary>
        /// Returns the attribute name "Beep" via reflection. BeepUtility declares the same two
        /// parameters and adds a machine object.
        /// </summary>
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
                return typeof(Beep).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<double> Duration
        {
            get { return new ParameterAccessor<double>(this, "Duration"); }
        }

        public ParameterAccessor<double> Frequency
        {
            get { return new ParameterAccessor<double>(this, "Frequency"); }
        }
    }
}
