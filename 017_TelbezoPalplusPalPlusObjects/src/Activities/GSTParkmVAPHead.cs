/*
 * Declares the GSTParkmVAPHead activity as a typed ActivityData wrapper with a "Target"
 * machine-object reference and an integer "Index". Its TypeName is taken from the ModelObject
 * attribute.
 */
using System;
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTParkmVAPHead")]
    public class GSTParkmVAPHead : ActivityData
    {
        internal GSTParkmVAPHead(ActivityData dataObject) : base(dataObject) { }
        public GSTParkmVAPHead() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GSTParkmVAPHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        /// <summary>
        /// Typed as int. The accessor is built anew on each get and bound to this activity under
        /// the key "Index".
        /// </summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }// Index
    }
}
