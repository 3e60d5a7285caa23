using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm state machine to measure the plunger offset before performing a needle tip plunger calibration.
    /// The robot state machine will use a knock down routine to determine the plunger home after the plunger offset calibration is performed.
    /// This Activity is required since the knockdown routine is vulnerable to syringe friction.  This activity is used to reset the offset to
    /// correct for the position of the plunger at the end of the run.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PreparePlungerForToolExchange")]
    public class PreparePlungerForToolExchange : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; this activity exposes no parameters.
        /// </summary>
        internal PreparePlungerForToolExchange(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PreparePlungerForToolExchange()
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
            // With no parameters, TypeName is the only member that reads anything, and it does so
            // through this attribute lookup.
            get
            {
                // Returns the attribute named "PreparePlungerForToolExchange".
                return typeof(PreparePlungerForToolExchange).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion
    }
}
