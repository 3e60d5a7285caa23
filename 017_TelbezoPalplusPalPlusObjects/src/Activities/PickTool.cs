using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// 	Sends a tool pickup request to the Sample Prep Robot.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickTool")]
    public class PickTool : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; Slot is the only parameter exposed.
        /// </summary>
        internal PickTool(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickTool()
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
            // The attribute is required; an empty attribute array makes this getter throw.
            get
            {
                // Returns the attribute whose name is "PickTool".
                return typeof(PickTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Tool Slot from which the robot will pickup its tool</summary>
        public ParameterAccessor<MachineObjectReference> Slot { get { return new ParameterAccessor<MachineObjectReference>(this, "Slot"); } }
        #endregion
    }
}
