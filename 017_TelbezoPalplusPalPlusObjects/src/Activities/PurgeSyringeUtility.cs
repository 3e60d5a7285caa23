using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that injects and retracts the syringe to dispense any fluid attached to the tip
    /// of the needle.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PurgeSyringeUtility")]
    public class PurgeSyringeUtility : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; Duration uses a capitalised key, while
        /// "machineObject" is lowercase.
        /// </summary>
        internal PurgeSyringeUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PurgeSyringeUtility()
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
            // The ModelObject attribute is required; an empty attribute array makes this getter
            // throw.
            get
            {
                // Returns the attribute named "PurgeSyringeUtility".
                return typeof(PurgeSyringeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Duration to purge the needle tip of any fluid</summary>
        public ParameterAccessor<double> Duration { get { return new ParameterAccessor<double>(this, "Duration"); } }

        /// <summary>
        /// The key is the lowercase "machineObject".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        #endregion
    }
}
