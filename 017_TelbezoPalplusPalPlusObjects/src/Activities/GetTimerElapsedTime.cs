/*
 * Declares the GetTimerElapsedTime activity as a typed ActivityData wrapper whose single
 * parameter, keyed "Timer", is an integer rather than a machine-object reference.
 */
using System.Reflection;

using NLog;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GetTimerElapsedTime")]
    public class GetTimerElapsedTime : ActivityData
    {
        internal GetTimerElapsedTime(ActivityData dataObject) : base(dataObject) { }
        public GetTimerElapsedTime() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GetTimerElapsedTime).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// Rebuilt on each get and bound to this activity, with the int type argument setting the
        /// accessor's value type.
        /// </summary>
        public ParameterAccessor<int> Timer { get { return new ParameterAccessor<int>(this, "Timer"); } }// Timer

    }
}
