using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Performs a desorption sequence to purge contaminants off the fiber.  Upon completion of an injection, the desorption state machine state
    /// is usually run.  This state drives the penetration state machine into the oven where it will ramp the state machine through a series of positions (specified by FiberPenetrationDepths)
    /// a total of (ConditioningTime) times; each position corresponding to different gas flow values in the GC oven.  Giving the depths as (25, 30, 35) will result in a constant flow rate, which when
    /// paired with large conditioning times results in constant desorption.  Giving the depths as (25,35) with lots of conditioning time results in pulsed desorption. Pulsed desorption is preferred to
    /// constant desorption as it results in better extraction of spiked analytes.
    /// The Activity will not perform any motion if the sample is sitting in the oven (ex. bakeout/conditioning).
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PulsedSpmeConditioning")]
    public class PulsedSpmeConditioning : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; the summary mentions FiberPenetrationDepths in the
        /// plural, but the class exposes a single double, FiberPenetrationDepth. Setting
        /// PulseDuration equal to PauseDuration gives constant desorption; a shorter PulseDuration
        /// gives pulsed desorption.
        /// </summary>
        internal PulsedSpmeConditioning(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PulsedSpmeConditioning()
        {
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the type name of this class
        /// </summary>
        public static string TypeName { get { return Metadata.Name; } }

        #endregion

        #region Private Members

        /// <summary>
        /// Get model object attribute information that identifies the model element
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // TypeName resolves through this lookup, which needs the ModelObject attribute to be
            // declared on this class.
            get
            {
                // Returns the attribute named "PulsedSpmeConditioning".
                return typeof(PulsedSpmeConditioning).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Duration to stay in the gas chromatograph and perform the post-injection rack check</summary>
        public ParameterAccessor<double> ConditioningTime { get { return new ParameterAccessor<double>(this, "ConditioningTime"); } }

        /// <summary>Duration of the first desorption pulse in the desorption.  Setting this to equal PauseDuration will result in constant desorption.
        /// If pulsed desorption is desired, PulseDuration should typically be smaller than PauseDuration.
        /// </summary>
        public ParameterAccessor<double> PulseDuration { get { return new ParameterAccessor<double>(this, "PulseDuration"); } }

        /// <summary>Duration of the cooling desorption pulse.  Setting this to equal to PulseDuration will result in constant desorption.</summary>
        public ParameterAccessor<double> PauseDuration { get { return new ParameterAccessor<double>(this, "PauseDuration"); } }

        /// <summary>Target object</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Speed of the penetration state machine when entering the oven.  Does not control the fiber penetration motion, only the axial gripper motion.  Overrides any default value.</summary>
        public ParameterAccessor<double> PenetrationSpeed { get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }

        /// <summary>Height of the fiber inside the oven (in mm) - Does not consider needle height at all during calculation.  Does not overrider any gripper specific default values.</summary>
        public ParameterAccessor<double> FiberPenetrationDepth { get { return new ParameterAccessor<double>(this, "FiberPenetrationDepth"); } }
        #endregion
    }
}
