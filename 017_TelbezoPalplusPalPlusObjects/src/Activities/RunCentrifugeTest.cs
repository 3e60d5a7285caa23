using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that allows the user to run the Centrifuge Tests from Centrifuge Test Fixture(only for tunnel)
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "RunCentrifugeTest")]
    public class RunCentrifugeTest : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="RunCentrifugeTest"/> object is instantiated.
        /// </summary>
        internal RunCentrifugeTest(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public RunCentrifugeTest() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // The name comes from the ModelObject attribute on this class, so renaming the
                // class alone does not change it; here it is "RunCentrifugeTest".
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reads only this type's own attribute (inherit false). Index 0 throws if the
                // ModelObject attribute is removed. The reflection lookup runs on every read and
                // is not cached.
                return (ModelObjectAttribute) typeof(RunCentrifugeTest).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Chose the Machine Object
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // Each read builds a new accessor bound to this object and the key "Target". The key
            // string, not the property name, is what the accessor is built with.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// The id of the Centrifuge Test to be run
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 1)]
        public ParameterAccessor<int> Test
        {
            // The default is given as text, "(Object)1", so the test id starts at 1 unless it is
            // set.
            get {return new ParameterAccessor<int>(this, "Test");}
        }

        /// <summary>
        /// How many times the test should be run
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)1", 2)]
        public ParameterAccessor<int> Iterations
        {
            // The key "Iterations" and the default text "(Object)1" must stay as they are. The
            // last Parameter argument runs 0, 1, 2 across these properties.
            get {return new ParameterAccessor<int>(this, "Iterations");}
        }
    }
}
