using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that allows the user to run the DeCapper Fatigue Test.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "RunDeCapperFatigueTest")]
    public class RunDeCapperFatigueTest : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="RunDeCapperFatigueTest"/> object is instantiated.
        /// </summary>
        internal RunDeCapperFatigueTest(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public RunDeCapperFatigueTest() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // The name comes from the ModelObject attribute, "RunDeCapperFatigueTest", and not
                // from the class name.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection over this type only. Index 0 throws if the ModelObject attribute is
                // missing, and every call repeats the lookup.
                return (ModelObjectAttribute) typeof(RunDeCapperFatigueTest).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Chose the DeCapper Machine Object.
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // A new accessor is built on each read, keyed by "Target". A machine reference has an
            // empty default text, unlike the numeric parameters.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// The id of the Decapper Fatigue Test to be run: decapping or recapping
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> Test
        {
            // The test id is an int with default text "(Object)1". Which test each id selects is
            // not defined in this class.
            get {return new ParameterAccessor<int>(this, "Test");}
        }

        /// <summary>
        /// How many times the test should be run
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 2)]
        public ParameterAccessor<int> Iterations
        {
            // The repeat count defaults to 1 through the text "(Object)1". The key "Iterations" is
            // the same as in the other test activities.
            get {return new ParameterAccessor<int>(this, "Iterations");}
        }
    }
}
