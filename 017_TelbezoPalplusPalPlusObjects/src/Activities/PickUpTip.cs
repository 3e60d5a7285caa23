using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot state machine to insert the syringe into the liner and ensure the seal is formed.
    /// An optional validation step will insert the plunger into the seal (but without any fluid being forced out) to validate the connection.
    /// Force and current settings can be altered via the velocity profile.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PickUpTip")]
    public class PickUpTip : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; ContinuationTarget, PickUpForce and ValidationForce
        /// are exposed but marked deprecated, and the force comes from the motion profile chosen by
        /// Index.
        /// </summary>
        internal PickUpTip(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PickUpTip()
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
            // TypeName resolves through this getter each time it is read.
            get
            {
                // Throws if the ModelObject attribute is missing, because element 0 is read
                // without a check.
                return typeof(PickUpTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Container that possesses the Needle Seals used to penetrate the needle seals at the tip of the syringe.</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>DEPRECATED - To be removed.</summary>
        public ParameterAccessor<MachineObjectReference> ContinuationTarget { get { return new ParameterAccessor<MachineObjectReference>(this, "ContinuationTarget"); } }

        /// <summary>MotionProfiles configure the force and current of the plunger as it moves.  This value corresponds to the index of the MotionProfile to use for the PickUpTip activity.</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>If true, will move the plunger slowly into the seal to validate the connection.</summary>
        public ParameterAccessor<bool> Validate { get { return new ParameterAccessor<bool>(this, "Validate"); } }

        /// <summary>The downward force to be applied in N on the plunger as it bypasses the needle seal.  This is a DEPRECATED parameter, and setting this value here will do nothing.
        /// For needle seal sealing, the value in the motion profile is used.</summary>
        public ParameterAccessor<double> PickUpForce { get { return new ParameterAccessor<double>(this, "PickUpForce"); } }

        /// <summary>DEPRECATED - Do not use</summary>
        public ParameterAccessor<double> ValidationForce { get { return new ParameterAccessor<double>(this, "ValidationForce"); } }
        #endregion
    }
}
