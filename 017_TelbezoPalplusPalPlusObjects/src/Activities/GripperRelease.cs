/*
 * Declares the GripperRelease activity as an ActivityData wrapper with no typed parameters.
 * TypeName returns the name given in its ModelObject attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GripperRelease")]
    public class GripperRelease : ActivityData
    {
        internal GripperRelease(ActivityData dataObject) : base(dataObject) { }
        public GripperRelease() { }

        /// <summary>
        /// Static, so the name can be read without creating an activity.
        /// </summary>
        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GripperRelease).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
    }
}
