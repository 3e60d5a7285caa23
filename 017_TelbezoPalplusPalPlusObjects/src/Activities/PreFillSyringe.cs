using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm state machine to prefill the syringe held by the arm.
    /// This Activity can only be performed with LC tools.  Use the SyringeFiller Activities when
    /// using a SyringeFiller tool.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PreFillSyringe")]
    public class PreFillSyringe : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; Volume is the only parameter, and its documented
        /// typical value is about 10% of the syringe.
        /// </summary>
        internal PreFillSyringe(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PreFillSyringe()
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
            // TypeName depends on this attribute staying on the class.
            get
            {
                // Returns the attribute named "PreFillSyringe".
                return typeof(PreFillSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Volume to prefill (usually set to about 10% of the syringe)</summary>
        public ParameterAccessor<double> Volume { get { return new ParameterAccessor<double>(this, "Volume"); } }
        #endregion
    }
}
