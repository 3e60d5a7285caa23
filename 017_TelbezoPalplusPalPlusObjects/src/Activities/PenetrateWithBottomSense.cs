using System;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that penetrates the bottom of a rack or tray and uses the bottom sense
    /// feature of the gripper to stop.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateWithBottomSense")]
    public class PenetrateWithBottomSense : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; every accessor below creates a new ParameterAccessor
        /// bound to that object on each access.
        /// </summary>
        internal PenetrateWithBottomSense(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateWithBottomSense()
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
            // Each accessor is keyed by a string name, so the strings below must match the
            // parameter names the activity definition expects.
            get
            {
                // Returns the attribute whose name is "PenetrateWithBottomSense"; removing the
                // attribute makes this index throw.
                return typeof(PenetrateWithBottomSense).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Object to be sensed</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Index of the velocity profile to use for detection (internal index vs user index)</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>Distance from the bottom where bottom sense will be engaged</summary>
        public ParameterAccessor<double> HeightFromBottom { get { return new ParameterAccessor<double>(this, "HeightFromBottom"); } }

        /// <summary>Speed that defines the X and Y velocities of the robot motion (in mm/sec)</summary>
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }

        /// <summary>Penetration distance if bottom is not sensed when moving to Height from bottom</summary>
        public ParameterAccessor<double> SearchDistance { get { return new ParameterAccessor<double>(this, "SearchDistance"); } }

        /// <summary>Current to use to sense collision in gripper</summary>
        public ParameterAccessor<double> DetectionCurrent { get { return new ParameterAccessor<double>(this, "DetectionCurrent"); } }
        #endregion
    }
}
