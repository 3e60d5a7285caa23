/*
 * Typed wrapper for the Depenetrate activity with a bool WipeOff flag and a double DepthReduction,
 * both reached through ParameterAccessor objects; TypeName reads the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "Depenetrate")]
    public class Depenetrate : ActivityData
    {
        internal Depenetrate(ActivityData dataObject) : base(dataObject) { }
        public Depenetrate() : base() { }
        /// <summary>
        /// The name associated with the Depenetrate activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Metadata repeats this reflection lookup on every TypeName read instead of
                // caching the attribute.
                return (typeof(Depenetrate).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<bool> WipeOff {
            get {
                return new ParameterAccessor<bool>(this, "WipeOff");
            }
        }

        /// <summary>
        /// DepthReduction is a plain double; no sign or range check is applied here.
        /// </summary>
        public ParameterAccessor<double> DepthReduction {
            get {
                return new ParameterAccessor<double>(this, "DepthReduction");
            }
        }
    }
}
