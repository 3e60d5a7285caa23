/*
 * Typed wrapper for the DispenseSyringe activity with two double parameters, volume and flow rate,
 * and no machine object or index parameter; TypeName reads the ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DispenseSyringe")]
    public class DispenseSyringe : ActivityData
    {
        /// <summary>
        /// Wraps an existing ActivityData through the base constructor.
        /// </summary>
        internal DispenseSyringe(ActivityData dataObject) : base(dataObject) { }
        public DispenseSyringe() : base() { }
        /// <summary>
        /// The name associated with the DispenseSyringe activity.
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
                return (typeof(DispenseSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }        

        /// <summary>
        /// Volume and FlowRate are plain doubles that this class neither converts nor checks.
        /// </summary>
        public ParameterAccessor<double> Volume        {
            get {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }

        public ParameterAccessor<double> FlowRate {
            get {
                return new ParameterAccessor<double>(this, "FlowRate");
            }
        }
    }
}
