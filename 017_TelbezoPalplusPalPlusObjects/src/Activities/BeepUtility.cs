/*
 * Typed wrapper for the "BeepUtility" activity. Like Beep it has Duration and Frequency as
 * doubles, and it adds a machine-object reference.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "BeepUtility")]
    public class BeepUtility : ActivityData
    {
        internal BeepUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public BeepUtility()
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
                return typeof(BeepUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// The key passed here is "machineObject" with a lower-case first letter. That differs from
        /// the property name and from every other key in these wrappers, and the accessor receives
        /// the string exactly as written.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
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
