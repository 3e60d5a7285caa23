/*
 * Typed wrapper for the DetectObjectContainer activity. It shares Target, Index, SearchDistance
 * and DetectionCurrent with DetectObject, using identical keys. It drops CoverPlateIsOpen and adds
 * a bool EvaluateContainerCollision. Each accessor is built over this instance, so a shared key
 * refers to the parameter on whichever activity object it was read from.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DetectObjectContainer")]
    public class DetectObjectContainer : ActivityData
    {
        internal DetectObjectContainer(ActivityData dataObject) : base(dataObject) { }
        /// <summary>
        /// The parameterless constructor gives a fresh activity, while the internal one wraps an
        /// existing ActivityData through the base constructor.
        /// </summary>
        public DetectObjectContainer() : base() { }
        /// <summary>
        /// The name associated with the DetectObjectContainer activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (typeof(DetectObjectContainer).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Target");
            }
        }

        /// <summary>
        /// Index is an int, and this class applies no range check to it.
        /// </summary>
        public ParameterAccessor<int> Index
        {
            get
            {
                return new ParameterAccessor<int>(this, "Index");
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

        /// <summary>
        /// EvaluateContainerCollision is the one parameter not found on DetectObject; its key
        /// matches the property name exactly.
        /// </summary>
        public ParameterAccessor<bool> EvaluateContainerCollision
        {
            get
            {
                return new ParameterAccessor<bool>(this, "EvaluateContainerCollision");
            }
        }
    }
}
