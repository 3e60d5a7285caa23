using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// set actual volume on a container(only for chart 10546363)
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetActualVolume")]
    public class SetActualVolume : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetActualVolume"/> object is instantiated.
        /// </summary>
        internal SetActualVolume(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetActualVolume() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetActualVolume" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the attribute is removed, and the reflection runs on every
                // read.
                return (ModelObjectAttribute) typeof(SetActualVolume).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Instrument to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // A fresh accessor is built on each read, keyed "Target".
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// Index
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> Index
        {
            // The index defaults to 1 through "(Object)1", so it starts at 1 rather than 0 unless
            // it is set.
            get {return new ParameterAccessor<int>(this, "Index");}
        }

        /// <summary>
        /// Volume[uL]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 2)]
        public ParameterAccessor<double> Volume
        {
            // The volume is in microlitres (uL) and defaults to 0.
            get {return new ParameterAccessor<double>(this, "Volume");}
        }
    }
}
