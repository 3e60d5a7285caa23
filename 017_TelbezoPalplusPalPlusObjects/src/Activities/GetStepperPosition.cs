/*
 * Declares the GetStepperPosition activity as a typed ActivityData wrapper with one machine-object
 * reference parameter keyed "Target". TypeName returns the name from the class attribute.
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GetStepperPosition")]
    public class GetStepperPosition : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can wrap an existing ActivityData as this activity type.
        /// </summary>
        internal GetStepperPosition(ActivityData dataObject) : base(dataObject) { }
        public GetStepperPosition() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GetStepperPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target

    }
}
