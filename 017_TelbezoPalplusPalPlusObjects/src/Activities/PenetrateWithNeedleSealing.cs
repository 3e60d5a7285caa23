using System;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Penetrates target using the sealing plug as a guide.
    /// This Activity will check if a sealing plug is present before attempting penetration.
    /// If a sealing plug is not present, this Activity is equivalent to PenetrateWithConstForce, except will allow the error handler to attempt penetration again.
    /// If a sealing plug is present, targets from the cap rack are penetrated using the LC tool, and targets from the sealing plug are penetrated with the sealing plug.
    /// Sealing will throw a SealingPlugSensorNotSatisfied exception if the plunger does not make contact with sealing plug after 0.25mm.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateWithNeedleSealing")]
    public class PenetrateWithNeedleSealing : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; only Target and Index are exposed, the same parameter
        /// names PenetrateWithConstForce uses.
        /// </summary>
        internal PenetrateWithNeedleSealing(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateWithNeedleSealing()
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
            // TypeName depends on this lookup, which fails if the ModelObject attribute is
            // removed.
            get
            {
                // Reads the first ModelObject attribute, whose name is
                // "PenetrateWithNeedleSealing".
                return typeof(PenetrateWithNeedleSealing).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Container to penetrate for a needle seal replacement</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Index for the velocity profile to use for the penetration</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }
        #endregion
    }
}
