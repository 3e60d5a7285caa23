using System;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Experimental solution for detecting the liquid level of Target, targeting injection only containers.
    /// This method is faster, and more reliable than traditional liquid detection due to the small
    /// oscillations of the sampling robot and solvent controller interactions.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PenetrateWithLiquidLevelDetection")]
    public class PenetrateWithLiquidLevelDetection : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; BlowOutRate is in mL/sec, so 20 uL/sec corresponds to
        /// 0.02.
        /// </summary>
        internal PenetrateWithLiquidLevelDetection(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PenetrateWithLiquidLevelDetection()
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
            // TypeName is read through here; the attribute must stay on the class or this getter
            // throws.
            get
            {
                // Returns the attribute named "PenetrateWithLiquidLevelDetection".
                return typeof(PenetrateWithLiquidLevelDetection).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Target container to penetrate</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>Velocity profile index for liquid detection</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>Volume to displace per second (mL/sec) during liquid detection.
        /// Higher flow rates will displace the liquid level more than lower flow rates.
        /// Flow rates below 20uL/sec tend to allow for a secondary meniscus to travel up the needle seal.</summary>
        public ParameterAccessor<double> BlowOutRate { get { return new ParameterAccessor<double>(this, "BlowOutRate"); } }

        /// <summary>Distance the Sampling Robot will retract after detection (in mm)</summary>
        public ParameterAccessor<double> RetractionAfterDetection { get { return new ParameterAccessor<double>(this, "RetractionAfterDetection"); } }

        /// <summary>Current to use to detect a displaced liquid meniscus</summary>
        public ParameterAccessor<double> DetectionCurrent { get { return new ParameterAccessor<double>(this, "DetectionCurrent"); } }
        #endregion
    }
}
