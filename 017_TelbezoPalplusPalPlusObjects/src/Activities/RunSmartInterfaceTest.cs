using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that allows the user to run the must Smart Interface tests. Machines Object: SmartInterface
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "RunSmartInterfaceTest")]
    public class RunSmartInterfaceTest : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="RunSmartInterfaceTest"/> object is instantiated.
        /// </summary>
        internal RunSmartInterfaceTest(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public RunSmartInterfaceTest() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "RunSmartInterfaceTest" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObject attribute is removed. The lookup is not
                // inherited and not cached.
                return (ModelObjectAttribute) typeof(RunSmartInterfaceTest).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The id of the Smart Interface Test to be run: Transporter test... etc
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> Test
        {
            // This activity has no target parameter, so the Parameter sequence here starts at 1,
            // not 0.
            get {return new ParameterAccessor<int>(this, "Test");}
        }

        /// <summary>
        /// How many times the test should be run
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 2)]
        public ParameterAccessor<int> Iterations
        {
            // Each read gives a fresh accessor keyed "Iterations". The default text is
            // "(Object)1".
            get {return new ParameterAccessor<int>(this, "Iterations");}
        }
    }
}
