using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Utility Activity for priming the dilutor using the specified solvent port
    /// on the Solvent Controller targeting the specified dilutor.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PrimeDilutorUtility")]
    public class PrimeDilutorUtility : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; the keys mix lowercase ("machineObject", "robotArm")
        /// and capitalised ("SolventPort", "Volume") names.
        /// </summary>
        internal PrimeDilutorUtility(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PrimeDilutorUtility()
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
            // TypeName reads this attribute lookup each time it is accessed.
            get
            {
                // Returns the attribute named "PrimeDilutorUtility".
                return typeof(PrimeDilutorUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// The key is the lowercase "machineObject".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        /// <summary>Dilutor solvent port to use</summary>
        public ParameterAccessor<int> SolventPort { get { return new ParameterAccessor<int>(this, "SolventPort"); } }

        /// <summary>Volume of solvent to use in each stroke (mL)</summary>
        public ParameterAccessor<double> Volume { get { return new ParameterAccessor<double>(this, "Volume"); } }

        /// <summary>
        /// The key is the lowercase "robotArm".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }
        #endregion
    }
}
