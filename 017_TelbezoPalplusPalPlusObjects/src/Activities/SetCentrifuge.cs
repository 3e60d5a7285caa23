using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using System;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity for controlling the Centrifuge
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetCentrifuge")]
    public class SetCentrifuge : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetCentrifuge"/> object is instantiated.
        /// </summary>
        internal SetCentrifuge(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetCentrifuge() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (ModelObjectAttribute) typeof(SetCentrifuge).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the Centrifuge
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// The Centrifuge revolution speed  (rpm)
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<double> Speed
        {
            get {return new ParameterAccessor<double>(this, "Speed");}
        }

        /// <summary>
        /// The g-force
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 2)]
        public ParameterAccessor<int> GForce
        {
            get {return new ParameterAccessor<int>(this, "gForce");}
        }

        /// <summary>
        /// [True/False] Centrifuge State
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)true", 3)]
        public ParameterAccessor<bool> State
        {
            get {return new ParameterAccessor<bool>(this, "State");}
        }

        /// <summary>
        /// [True/False] (If state = True) Wait for the start of revolutions
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)true", 4)]
        public ParameterAccessor<bool> WaitForConstSpeed
        {
            get {return new ParameterAccessor<bool>(this, "WaitForConstSpeed");}
        }
    }
}
