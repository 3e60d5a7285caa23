using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a priming request for the liners dispensed from the LinerStation to the Pump Controller
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PrimeWashLiner")]
    public class PrimeWashLiner : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; the "machineObject" key is lowercase.
        /// </summary>
        internal PrimeWashLiner(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PrimeWashLiner()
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
            // Only attributes declared on this class are searched.
            get
            {
                // Returns the attribute named "PrimeWashLiner".
                return typeof(PrimeWashLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Machine object with a LinerStation reference</summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        /// <summary>Duration to prime the liner dispensing tubes for</summary>
        public ParameterAccessor<double> Duration { get { return new ParameterAccessor<double>(this, "Duration"); } }
        #endregion
    }
}
