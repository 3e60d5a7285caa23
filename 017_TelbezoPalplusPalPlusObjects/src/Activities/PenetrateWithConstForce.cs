using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Moves the robot towards the target until a specified preload force value is reached.
    /// The preload force setting, Target's speed setting, and maximum search distance are given in its velocity profile.
    /// If the search distance before the preload force is reached, PenetrateWithConstForce throws a SensorNotSatisfiedException.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateWithConstForce")]
    public class PenetrateWithConstForce : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; only Target and Index are exposed, because force,
        /// speed and search distance come from the velocity profile.
        /// </summary>
        internal PenetrateWithConstForce(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateWithConstForce()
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
            // The attribute name string, not the class name, is what TypeName reports.
            get
            {
                // Indexing at 0 requires exactly the ModelObject attribute declared above to be
                // present on this class.
                return typeof(PenetrateWithConstForce).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Container to penetrate for a needle seal replacement</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Index for the velocity profile to use in this penetration</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }
        #endregion
    }
}
