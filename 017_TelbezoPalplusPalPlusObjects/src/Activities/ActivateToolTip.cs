/*
 * Typed wrapper for the "ActivateToolTip" activity. It exposes one integer parameter, "ToolTip",
 * through an accessor built on demand.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "ActivateToolTip")]
    public class ActivateToolTip : ActivityData
    {
        internal ActivateToolTip(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public ActivateToolTip()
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
        /// Reads this class's own ModelObject attribute by reflection on every call, so TypeName
        /// always returns the name given in that attribute.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ActivateToolTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<int> ToolTip
        {
            get { return new ParameterAccessor<int>(this, "ToolTip"); }
        }
    }
}
