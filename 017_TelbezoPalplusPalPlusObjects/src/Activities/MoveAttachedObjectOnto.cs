/*
 * Exposes the MoveAttachedObjectOnto activity over ActivityData. Its parameters are a destination
 * machine object, an int index, a double motion factor, an int motion option, and double
 * retract-distance and detection-current values. TypeName is taken from the class's ModelObject
 * attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveAttachedObjectOnto")]
    public class MoveAttachedObjectOnto : ActivityData
    {
        #region Construction

        /// <summary>
        /// This internal constructor wraps an existing ActivityData record and can only be called
        /// from inside this assembly.
        /// </summary>
        internal MoveAttachedObjectOnto(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveAttachedObjectOnto()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveAttachedObjectOnto).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// Destination here is a MachineObjectReference, not a Vector as in Move. DestinationIndex
        /// is a separate int key stored beside it.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Destination => new ParameterAccessor<MachineObjectReference>(this, "Destination");
        public ParameterAccessor<int> DestinationIndex => new ParameterAccessor<int>(this, "DestinationIndex");
        public ParameterAccessor<double> MotionFactor => new ParameterAccessor<double>(this, "MotionFactor");
        public ParameterAccessor<int> MotionOption => new ParameterAccessor<int>(this, "MotionOption");
        public ParameterAccessor<double> RetractDistanceAfterTouchdown => new ParameterAccessor<double>(this, "RetractDistanceAfterTouchdown");
        public ParameterAccessor<double> DetectionCurrent => new ParameterAccessor<double>(this, "DetectionCurrent");
        #endregion
    }
}
