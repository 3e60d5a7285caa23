/*
 * Typed wrapper for the DetectObject activity. A Target machine object and an int Index pick the
 * position, a bool records whether a cover plate is open, and SearchDistance and DetectionCurrent
 * are doubles. Each accessor is keyed by the same text as its property name, and TypeName reads
 * the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DetectObject")]
    public class DetectObject : ActivityData
    {
        internal DetectObject(ActivityData dataObject)
          : base(dataObject)
        {
        }

        public DetectObject() : base()
        {
        }

        public static string TypeName
        {
            get
            {
                // Qualifying Metadata with the class name changes nothing; it resolves to the same
                // private static property as an unqualified call.
                return DetectObject.Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (typeof(DetectObject).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }

        public ParameterAccessor<int> Index
        {
            get
            {
                return new ParameterAccessor<int>(this, "Index");
            }
        }

        /// <summary>
        /// CoverPlateIsOpen is passed as a bool parameter beside Target and Index, and this class
        /// supplies no default for it.
        /// </summary>
        public ParameterAccessor<bool> CoverPlateIsOpen
        {
            get
            {
                return new ParameterAccessor<bool>(this, "CoverPlateIsOpen");
            }
        }

        public ParameterAccessor<double> SearchDistance
        {
            get
            {
                return new ParameterAccessor<double>(this, "SearchDistance");
            }
        }

        public ParameterAccessor<double> DetectionCurrent
        {
            get
            {
                return new ParameterAccessor<double>(this, "DetectionCurrent");
            }
        }
    }
}
