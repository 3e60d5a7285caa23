using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot state machine to prime the LC Tool.  This Activity sends a stroke count to the robot state machine to start the LC tool purging routine.
    /// Each stroke performs an individual syringe purge using the needle.  The number of strokes should be tuned such that at least 0.5mL is purged out of the LC tool.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PrimeLcTool")]
    public class PrimeLcTool : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; at the typical 100 uL per stroke, five FillingStrokes
        /// purge the 0.5 mL the summary asks for.
        /// </summary>
        internal PrimeLcTool(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PrimeLcTool()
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
            // The attribute must stay on the class, or TypeName throws.
            get
            {
                // Returns the attribute named "PrimeLcTool".
                return typeof(PrimeLcTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Machine Object that contains the Needle Wash Station to perform the purge</summary>
        public ParameterAccessor<MachineObjectReference> MachineObject { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        /// <summary>
        /// The key is the lowercase "robotArm", matching the other utility activities.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> RobotArm { get { return new ParameterAccessor<MachineObjectReference>(this, "robotArm"); } }

        /// <summary>Number of strokes to fill and dispense (100 uL per stroke typically)</summary>
        public ParameterAccessor<int> FillingStrokes { get { return new ParameterAccessor<int>(this, "FillingStrokes"); } }

        /// <summary>Solvent line to use to wash the LC Tool needle. For example, if the value is 2, valve line 2 of the dilutor will be used in the LC tool wash.</summary>
        public ParameterAccessor<int> WashSource { get { return new ParameterAccessor<int>(this, "WashSource"); } }
        #endregion
    }
}
