using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Locates the floor of a container using the current sensed by the robot to detect collisions.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PushObject")]
    public class PushObject : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; Force and SearchDistance are exposed but marked
        /// deprecated in favour of the motion profile chosen by Index.
        /// </summary>
        internal PushObject(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PushObject()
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
                // Returns the attribute named "PushObject".
                return typeof(PushObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Object to detect the bottom of</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Index to the motion profile in the Sample Prep robot config. Overrides any default settings.</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>Deprecated, use motion profiles</summary>
        public ParameterAccessor<double> Force { get { return new ParameterAccessor<double>(this, "Force"); } }

        /// <summary>Distance to search before throwing an exception.  This is a deprecated field, all collision detection searches are defined in the Motion Profiles in the robot config file.</summary>
        public ParameterAccessor<double> SearchDistance { get { return new ParameterAccessor<double>(this, "SearchDistance"); } }
        #endregion
    }
}
