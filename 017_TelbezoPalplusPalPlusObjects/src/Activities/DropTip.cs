/*
 * Typed wrapper for the DropTip activity that declares no parameters, only the two constructors
 * and a TypeName read from its ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DropTip")]
    public class DropTip : ActivityData
    {
        internal DropTip(ActivityData dataObject) : base(dataObject) { }
        public DropTip() : base() { }
        /// <summary>
        /// The name associated with the DropTip activity.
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
                // With no parameter properties, the attribute string "DropTip" is the only data
                // this class adds.
                return (typeof(DropTip).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }
    }
}
