using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that pauses the specified stirrer.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PauseStirrer")]
    public class PauseStirrer : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing ActivityData, so the parameters are read and written through that
        /// object rather than through a new empty parameter set.
        /// </summary>
        internal PauseStirrer(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PauseStirrer()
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
            // Reads the attribute again on every access; TypeName therefore always matches the
            // name given in this class's ModelObject attribute.
            get
            {
                // Index 0 throws if the ModelObject attribute is removed from the class; it must
                // stay on the class for TypeName to work.
                return typeof(PauseStirrer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Stirrer to pause</summary>
        public ParameterAccessor<MachineObjectReference> Stirrer { get { return new ParameterAccessor<MachineObjectReference>(this, "Stirrer"); } }
        #endregion
    }
}
