using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// screw cap
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ScrewCap")]
    public class ScrewCap : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="ScrewCap"/> object is instantiated.
        /// </summary>
        internal ScrewCap(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public ScrewCap() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "ScrewCap" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only this type's attribute is read. Index 0 throws when it is absent.
                return (ModelObjectAttribute) typeof(ScrewCap).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Capper to command
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The capper reference has an empty default text and sits at position 0 in the
            // sequence.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// Enable height check
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)false", 1)]
        public ParameterAccessor<bool> HeightCheck
        {
            // The height check is off by default ("(Object)false").
            get {return new ParameterAccessor<bool>(this, "HeightCheck");}
        }

        /// <summary>
        /// Maximum cap deviation from nest [mm] Default=1.5mm
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1.5", 2)]
        public ParameterAccessor<double> HeightCheckMaxDeviation
        {
            // The deviation limit in mm defaults to 1.5, which matches the summary above. It is
            // written as "(Object)1.5".
            get {return new ParameterAccessor<double>(this, "HeightCheckMaxDeviation");}
        }
    }
}
