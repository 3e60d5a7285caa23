/*
 * Declares the GripperReset activity as an ActivityData wrapper with no typed parameters, exposing
 * only the activity name from its ModelObject attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GripperReset")]
    public class GripperReset : ActivityData
    {
        internal GripperReset(ActivityData dataObject) : base(dataObject) { }
        public GripperReset() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // The false argument keeps inherited attributes out, so index 0 is the attribute
            // declared on this class.
            get { return typeof(GripperReset).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
    }
}
