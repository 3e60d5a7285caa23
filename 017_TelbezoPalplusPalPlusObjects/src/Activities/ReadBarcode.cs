using System;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the robot arm state machine to move to a barcode containing position and scan the label using the camera.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ReadBarcode")]
    public class ReadBarcode : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; ExpectedBarcode only affects the error details, and
        /// VerticalClearance is marked deprecated.
        /// </summary>
        internal ReadBarcode(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public ReadBarcode()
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
            // TypeName depends on this lookup, which throws if the attribute is removed.
            get
            {
                // Returns the attribute named "ReadBarcode".
                return typeof(ReadBarcode).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Barcode reader object (ex.  "TrayRack1_[BarcodeReader]")</summary>
        public ParameterAccessor<MachineObjectReference> Target { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        /// <summary>The container number (i.e. slot, tray, ...) over which to place the robot prior to starting the scan.  This helps the barcode camera focus appropriately on the labels.</summary>
        public ParameterAccessor<int> Index { get { return new ParameterAccessor<int>(this, "Index"); } }

        /// <summary>The home position (see BarcodePosition) from which the camera will start to traverse the barcode.</summary>
        public ParameterAccessor<int> Home { get { return new ParameterAccessor<int>(this, "Home"); } }

        /// <summary>Used only to place expected bar codes into the error message details.  Does not change the scanning process.</summary>
        public ParameterAccessor<string> ExpectedBarcode { get { return new ParameterAccessor<string>(this, "ExpectedBarcode"); } }

        /// <summary>Provides a factor for making the scan faster and also less likely to find the barcode.</summary>
        public ParameterAccessor<double> MotionFactor { get { return new ParameterAccessor<double>(this, "MotionFactor"); } }

        /// <summary>
        /// Stored as a plain int under the key "MotionOption".
        /// </summary>
        public ParameterAccessor<int> MotionOption { get { return new ParameterAccessor<int>(this, "MotionOption"); } }

        /// <summary>DEPRECATED - No longer performs do anything</summary>
        public ParameterAccessor<double> VerticalClearance { get { return new ParameterAccessor<double>(this, "VerticalClearance"); } }
        #endregion
    }
}
