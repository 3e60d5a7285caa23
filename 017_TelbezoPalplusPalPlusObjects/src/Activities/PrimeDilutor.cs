using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the Solvent Controller to prime the Dilutor.
    /// The Dilutor will use the syringe to wash out its lines, and dilutor volume sensor volume calibrations will be used
    /// to ensure the wash volume is sufficient to purge the dilutor lines of any old solvent.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PrimeDilutor")]
    public class PrimeDilutor : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; Volume here is in uL, while PrimeDilutorUtility's
        /// Volume is documented in mL.
        /// </summary>
        internal PrimeDilutor(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PrimeDilutor()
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
            // This getter throws if the attribute is missing from the class.
            get
            {
                // Returns the attribute named "PrimeDilutor".
                return typeof(PrimeDilutor).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Dilutor containing the lines to purge</summary>
        public ParameterAccessor<MachineObjectReference> Dilutor { get { return new ParameterAccessor<MachineObjectReference>(this, "Dilutor"); } }

        /// <summary>Position to which the injector will purge during priming</summary>
        public ParameterAccessor<MachineObjectReference> WastePosition { get { return new ParameterAccessor<MachineObjectReference>(this, "WastePosition"); } }

        /// <summary>Dilutor line to use for sending and receiving syringe fluid (Example: SolventPort.Port_2 prime
        /// - use dilutor line 2 for sending fluid to the injector)</summary>
        public ParameterAccessor<int> SolventPort { get { return new ParameterAccessor<int>(this, "SolventPort"); } }

        /// <summary>Volume (in uL) of fluid to be dispensed in each stroke</summary>
        public ParameterAccessor<double> Volume { get { return new ParameterAccessor<double>(this, "Volume"); } }

        /// <summary>Volumetric flow rate (in ul/s) while dispensing and retracting liquid, until validation is attempted.   When dispensing the last strok flow rate may be limited to achieve low minimum volumes</summary>
        public ParameterAccessor<double> FlowRate { get { return new ParameterAccessor<double>(this, "FlowRate"); } }
        #endregion
    }
}
