using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Pumps a liquid on the specified axis [uL]
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetPump")]
    public class SetPump : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetPump"/> object is instantiated.
        /// </summary>
        internal SetPump(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetPump() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetPump" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObject attribute is removed, and the lookup is not
                // cached.
                return (ModelObjectAttribute) typeof(SetPump).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the pump
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }
        /// <summary>
        /// The axis to use
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> PumpIndex
        {
            // The pump axis index defaults to 1.
            get {return new ParameterAccessor<int>(this, "PumpIndex");}
        }

        /// <summary>
        /// Volume to pump [uL] Negative value: suction, Positive value: dispensing
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 2)]
        public ParameterAccessor<double> Volume
        {
            // The sign sets the direction. For example, -50 aspirates 50 uL (suction) and +50
            // dispenses 50 uL; the default 0 moves nothing.
            get {return new ParameterAccessor<double>(this, "Volume");}
        }
        /// <summary>
        /// Flow rate [uL/s]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 3)]
        public ParameterAccessor<double> FlowRate
        {
            // In uL/s, with default 0.
            get {return new ParameterAccessor<double>(this, "FlowRate");}
        }
        /// <summary>
        /// the flow factor
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 4)]
        public ParameterAccessor<double> FlowFactor
        {
            // Defaults to 0. The unit is not stated.
            get {return new ParameterAccessor<double>(this, "FlowFactor");}
        }
        /// <summary>
        /// Turn the pump on or off
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)false", 5)]
        public ParameterAccessor<bool> State
        {
            // The pump defaults to off ("(Object)false").
            get {return new ParameterAccessor<bool>(this, "State");}
        }
        /// <summary>
        /// Wait for task to complete
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)false", 6)]
        public ParameterAccessor<bool> Wait
        {
            // The default "(Object)false" does not wait for the task to complete.
            get {return new ParameterAccessor<bool>(this, "Wait");}
        }
    }
}
