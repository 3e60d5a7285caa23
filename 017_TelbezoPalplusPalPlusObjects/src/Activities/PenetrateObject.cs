using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Locates and enters the bottom the needle seal
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateObject")]
    public class PenetrateObject : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object so the Target, Index, Depth and Speed accessors
        /// operate on its stored parameters.
        /// </summary>
        internal PenetrateObject(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateObject()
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
            // The ModelObject attribute on this class must remain, or indexing the attribute array
            // at 0 throws when TypeName is read.
            get
            {
                // The name returned here is the string "PenetrateObject" from the attribute, so
                // renaming the class does not change TypeName.
                return typeof(PenetrateObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Object to penetrate</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Index of the velocity profile to use for penetration (internal index vs user index)</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>Depth of travel (in mm)</summary>
        public ParameterAccessor<double> Depth { get { return new ParameterAccessor<double>(this, "Depth"); } }

        /// <summary>Speed that defines the X and Y velocities of the robot motion (in mm/sec)</summary>
        public ParameterAccessor<double> Speed { get { return new ParameterAccessor<double>(this, "Speed"); } }
        #endregion
    }
}
