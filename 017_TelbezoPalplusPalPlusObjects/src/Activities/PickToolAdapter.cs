using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm to pickup the ToolAdapter from the specified ToolAdapterStation for other Activities
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickToolAdapter")]
    public class PickToolAdapter : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; its only parameter, ToolAdapter, is marked as
        /// deprecated.
        /// </summary>
        internal PickToolAdapter(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickToolAdapter()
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
            // TypeName is produced through this getter, so the attribute must remain on the class.
            get
            {
                // Element 0 is the ModelObject attribute named "PickToolAdapter".
                return typeof(PickToolAdapter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Adapter to pickup; this parameter is deprecated and will not do anything.  Attempting to use this parameter will throw a UnsupportedToolAdapterException.</summary>
        public ParameterAccessor<MachineObjectReference> ToolAdapter { get { return new ParameterAccessor<MachineObjectReference>(this, "ToolAdapter"); } }
        #endregion
    }
}
