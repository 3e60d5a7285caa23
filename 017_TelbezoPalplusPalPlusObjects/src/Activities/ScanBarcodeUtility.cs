using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity scanning a barcode
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ScanBarcodeUtility")]
    public class ScanBarcodeUtility : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="ScanBarcodeUtility"/> object is instantiated.
        /// </summary>
        internal ScanBarcodeUtility(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public ScanBarcodeUtility() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "ScanBarcodeUtility" from the ModelObject attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the attribute is missing, and the lookup repeats on every
                // read.
                return (ModelObjectAttribute) typeof(ScanBarcodeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The Barcode device to trigger
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<Base.MachineObjectReference> MachineObject
        {
            // The key is lower-case "machineObject", while the property is MachineObject. The key
            // string is the one the accessor uses.
            get {return new ParameterAccessor<Base.MachineObjectReference>(this, "machineObject");}
        }

        /// <summary>
        /// Maximum wait time [s]
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 1)]
        public ParameterAccessor<double> Duration
        {
            // The maximum wait is in seconds and defaults through "(Object)0".
            get {return new ParameterAccessor<double>(this, "Duration");}
        }
    }
}
