using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Uses the syringe to inject and retract in place for a speicifed amount of tim
    /// and distance
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PurgeVial")]
    public class PurgeVial : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; PenetrationDepth is the distance covered both on the
        /// way in and on the way out.
        /// </summary>
        internal PurgeVial(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PurgeVial()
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
                // Returns the attribute named "PurgeVial".
                return typeof(PurgeVial).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Container to purge</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Time to perform the purge before releasing the plunger</summary>
        public ParameterAccessor<double> PurgeTime { get { return new ParameterAccessor<double>(this, "PurgeTime"); } }

        /// <summary>Distance to penetrate and retract during the purge</summary>
        public ParameterAccessor<double> PenetrationDepth { get { return new ParameterAccessor<double>(this, "PenetrationDepth"); } }
        #endregion
    }
}
