using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using System;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Set the temperature to which the thermocycler will stay until it is commanded to move to a new temperature
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetStandbyTemperature")]
    public class SetStandbyTemperature : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetStandbyTemperature"/> object is instantiated.
        /// </summary>
        internal SetStandbyTemperature(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetStandbyTemperature() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetStandbyTemperature" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the attribute, and the lookup is repeated on every read.
                return (ModelObjectAttribute) typeof(SetStandbyTemperature).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Choose the Target from the Machine Configuration
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// The set temperature
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)25", 1)]
        public ParameterAccessor<double> StandbyTemperature
        {
            // The default is "(Object)25", written without a decimal point even though the value
            // is a double.
            get {return new ParameterAccessor<double>(this, "StandbyTemperature");}
        }

        /// <summary>
        /// Activate the temperature immediately, no stacking
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)false", 2)]
        public ParameterAccessor<bool> CommitImmediately
        {
            // The default false leaves the temperature stacked rather than activated immediately.
            get {return new ParameterAccessor<bool>(this, "CommitImmediately");}
        }
    }
}
