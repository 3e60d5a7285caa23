/*
 * Declares an activity type with an integer Timer and two double parameters, Time and Tolerance.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(WaitForTimer))]
    public class WaitForTimer : ActivityData
    {
        internal WaitForTimer(ActivityData dataObject) : base(dataObject) { }

        public WaitForTimer() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(WaitForTimer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Timer is an int keyed by nameof; Time and Tolerance are doubles keyed by literals that
        /// equal their property names but do not follow renames.
        /// </summary>
        public ParameterAccessor<int> Timer => new ParameterAccessor<int>(this, nameof(Timer));
        public ParameterAccessor<double> Time => new ParameterAccessor<double>(this, "Time");
        public ParameterAccessor<double> Tolerance => new ParameterAccessor<double>(this, "Tolerance");
    }
}
