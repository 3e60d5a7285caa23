/*
 * Declares the GSTOperatemVAPLocking activity as a typed ActivityData wrapper with a "Target"
 * machine-object reference and an integer "Position". This is the same parameter pair that
 * GLSOperateLinexInjectorHead has.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTOperatemVAPLocking")]
    public class GSTOperatemVAPLocking : ActivityData
    {
        internal GSTOperatemVAPLocking(ActivityData dataObject) : base(dataObject) { }
        public GSTOperatemVAPLocking() { }

        /// <summary>
        /// Static and read from the ModelObject attribute above, so the returned name follows that
        /// attribute string rather than the class name.
        /// </summary>
        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTOperatemVAPLocking).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        public ParameterAccessor<int> Position { get { return new ParameterAccessor<int>(this, "Position"); } }// Position
    }
}
