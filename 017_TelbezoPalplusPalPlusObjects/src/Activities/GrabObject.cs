/*
 * Declares the GrabObject activity as an ActivityData wrapper with no typed parameters. It only
 * exposes the activity name from its ModelObject attribute through TypeName.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GrabObject")]
    public class GrabObject : ActivityData
    {
        internal GrabObject(ActivityData dataObject) : base(dataObject) { }
        public GrabObject() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection runs on each call, with no caching.
            get { return typeof(GrabObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
    }
}
