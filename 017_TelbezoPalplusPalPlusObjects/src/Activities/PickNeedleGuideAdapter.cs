using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm State Machine to pickup the needle guide adapter using the Adapter Station
    /// for a needle seal replacement, or to place the needle guide adapter at the Adapter Station when an Instrument
    /// requests a needle seal replacement
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickNeedleGuideAdapter")]
    public class PickNeedleGuideAdapter : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object so AdapterStation and CheckAdapterMounted address its
        /// stored parameters.
        /// </summary>
        internal PickNeedleGuideAdapter(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickNeedleGuideAdapter()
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
            // The lookup reads attributes declared on this class only, because inherit is false.
            get
            {
                // Throws on an empty attribute array, so the ModelObject attribute is required.
                return typeof(PickNeedleGuideAdapter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>AdapterStation that the needle guide is sitting on.  This Adapter should already be mounted on the robotic arm.</summary>
        public ParameterAccessor<MachineObjectReference> AdapterStation { get { return new ParameterAccessor<MachineObjectReference>(this, "AdapterStation"); } }

        /// <summary>Whether or not to check if a PAL adapter is mounted</summary>
        public ParameterAccessor<bool> CheckAdapterMounted { get { return new ParameterAccessor<bool>(this, "CheckAdapterMounted"); } }
        #endregion
    }
}
