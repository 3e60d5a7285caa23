using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Move the ultra washer to the Wash position
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetLcToolPosition")]
    public class SetLcToolPosition : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetLcToolPosition"/> object is instantiated.
        /// </summary>
        internal SetLcToolPosition(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetLcToolPosition() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetLcToolPosition" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the attribute.
                return (ModelObjectAttribute) typeof(SetLcToolPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The ultra washer to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// True to wash at source position; False to wash over the lock
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<int> WashSource
        {
            // Held as an int with default "(Object)0".
            get {return new ParameterAccessor<int>(this, "WashSource");}
        }

        /// <summary>
        /// 1 the the Wash position; 2 for the Flush position
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 2)]
        public ParameterAccessor<int> LcPosition
        {
            // The default "(Object)1" selects the Wash position; 2 selects Flush, per the summary.
            get {return new ParameterAccessor<int>(this, "LcPosition");}
        }
    }
}
