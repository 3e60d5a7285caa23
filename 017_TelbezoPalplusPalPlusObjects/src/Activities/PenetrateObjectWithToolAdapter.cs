using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Penetrates the bottom of an object using the ToolAdapter's Adapter Rod as a probe for the detection
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateObjectWithToolAdapter")]
    public class PenetrateObjectWithToolAdapter : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; the Target and Speed accessors then read and write
        /// that object's stored parameters.
        /// </summary>
        internal PenetrateObjectWithToolAdapter(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateObjectWithToolAdapter()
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
            // TypeName comes from the attribute, so the name string in the attribute and this
            // typeof must both refer to this class.
            get
            {
                // Throws if the ModelObject attribute is missing, since element 0 of an empty
                // array is read.
                return typeof(PenetrateObjectWithToolAdapter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Target container to place in accessible position for detection/penetration</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Speed that defines the X and Y velocities of the robot motion (in mm/sec)</summary>
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        #endregion
    }
}
