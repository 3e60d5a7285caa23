/*
 * Declares the GLSCapLiner activity as a typed view over ActivityData. Its ModelObject attribute
 * supplies the activity name, which TypeName reads back by reflection. Two properties expose
 * machine-object references under the parameter keys "Source" and "Cdcs".
 */
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GLSCapLiner")]
    public class GLSCapLiner : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can wrap an existing ActivityData as this activity type.
        /// </summary>
        internal GLSCapLiner(ActivityData dataObject) : base(dataObject) { }
        public GLSCapLiner() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            get { return typeof(GLSCapLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Source { get { return new ParameterAccessor<MachineObjectReference>(this, "Source"); } }// Source
        public ParameterAccessor<MachineObjectReference> Cdcs { get { return new ParameterAccessor<MachineObjectReference>(this, "Cdcs"); } }// Cdcs
    }
}
