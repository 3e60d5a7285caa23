/*
 * Declares the GSTPositionmVAPHead activity as a typed ActivityData wrapper. It has the same
 * "Target" and "Index" parameters as GSTParkmVAPHead, plus a double keyed "AddDetectionCurrent".
 */
using System;
using System.Reflection;

using NLog;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "GSTPositionmVAPHead")]
    public class GSTPositionmVAPHead : ActivityData
    {
        internal GSTPositionmVAPHead(ActivityData dataObject) : base(dataObject) { }
        public GSTPositionmVAPHead() { }

        public static string TypeName
        {
            get { return Metadata.Name; }
        }

        private static ModelObjectAttribute Metadata
        {
            // Looks the attribute up by reflection on every call. Passing false for inherit
            // confines the lookup to the attribute declared on this class, which is taken at index
            // 0.
            get { return typeof(GSTPositionmVAPHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }

        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }// Target
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }// Index
        public ParameterAccessor<double> AddDetectionCurrent { get { return new ParameterAccessor<double>(this, "AddDetectionCurrent"); } }// Add_Detection_Current
    }
}
