using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Utility used to pick a tool for the specified instrument
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickToolUtility")]
    public class PickToolUtility : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; it uses the same lowercase keys as the other utility
        /// activities.
        /// </summary>
        internal PickToolUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickToolUtility()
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
            // Inherited attributes are not searched, so the ModelObject attribute must be declared
            // on this class itself.
            get
            {
                // Returns the attribute whose name is "PickToolUtility".
                return typeof(PickToolUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// The key is the lowercase "machineObject".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        /// <summary>
        /// The key is the lowercase "robotArm".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
        #endregion
    }
}
