/*
 * Declares the GripperGrip activity as an ActivityData wrapper without typed parameters, whose
 * TypeName is read from its ModelObject attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GripperGrip")]
    public class GripperGrip : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can wrap an existing ActivityData as this type.
        /// </summary>
        internal GripperGrip(ActivityData dataObject) : base(dataObject) { }
        public GripperGrip() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GripperGrip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
    }
}
