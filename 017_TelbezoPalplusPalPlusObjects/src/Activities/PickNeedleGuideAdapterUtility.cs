using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Utility used to pick the needle guide adapter from the Adapter Station
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickNeedleGuideAdapterUtility")]
    public class PickNeedleGuideAdapterUtility : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; the parameter keys in this class start with a
        /// lowercase letter.
        /// </summary>
        internal PickNeedleGuideAdapterUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickNeedleGuideAdapterUtility()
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
            // TypeName is served from this attribute lookup on every read.
            get
            {
                // Returns the attribute whose name is "PickNeedleGuideAdapterUtility".
                return typeof(PickNeedleGuideAdapterUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// The key is "machineObject" with a lowercase first letter; the property name differs in
        /// case and must not be used as the key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        /// <summary>
        /// The key is "robotArm", lowercase like the other utility parameter keys.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
        #endregion
    }
}
