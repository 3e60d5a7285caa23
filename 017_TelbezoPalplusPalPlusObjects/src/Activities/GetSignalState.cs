/*
 * Declares the GetSignalState activity as a typed ActivityData wrapper with one machine-object
 * reference parameter keyed "Signal".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GetSignalState")]
    public class GetSignalState : ActivityData
    {
        internal GetSignalState(ActivityData dataObject) : base(dataObject) { }
        public GetSignalState() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Index 0 is the ModelObject attribute declared on this class; the false argument
            // keeps inherited attributes out of the lookup.
            get { return typeof(GetSignalState).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Signal { get { return new ParameterAccessor<MachineObjectReference>(this, "Signal"); } }// Signal

    }
}
