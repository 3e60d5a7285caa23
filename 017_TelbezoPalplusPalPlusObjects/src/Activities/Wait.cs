/*
 * Declares an activity type with one double parameter, Time, and a TypeName taken from its
 * ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(Wait))]
    public class Wait : ActivityData
    {
        internal Wait(ActivityData dataObject) : base(dataObject) { }

        public Wait() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(Wait).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Keyed by nameof; the literal "Time" in other activities yields the same name.
        /// </summary>
        public ParameterAccessor<double> Time => new ParameterAccessor<double>(this, nameof(Time));
    }
}
