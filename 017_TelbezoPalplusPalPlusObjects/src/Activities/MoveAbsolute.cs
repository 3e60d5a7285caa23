/*
 * Exposes the MoveAbsolute activity over ActivityData with seven parameters: three double
 * coordinates, an int Part, a double AccelerationFactor, an int DrfOption and a bool
 * ForceDirectMovement flag. Each property builds a new accessor keyed by its own name.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveAbsolute")]
    public class MoveAbsolute : ActivityData
    {
        #region Construction

        internal MoveAbsolute(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveAbsolute()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The reflection lookup repeats on each read, and the attribute must stay on this class or
        /// [0] throws.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MoveAbsolute).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// The destination is split into separate X, Y and Z keys, and each is reached through its
        /// own accessor.
        /// </summary>
        public ParameterAccessor<double> DestinationX => new ParameterAccessor<double>(this, "DestinationX");
        public ParameterAccessor<double> DestinationY => new ParameterAccessor<double>(this, "DestinationY");
        public ParameterAccessor<double> DestinationZ => new ParameterAccessor<double>(this, "DestinationZ");
        public ParameterAccessor<int> Part => new ParameterAccessor<int>(this, "Part");
        public ParameterAccessor<double> AccelerationFactor => new ParameterAccessor<double>(this, "AccelerationFactor");
        public ParameterAccessor<int> DrfOption => new ParameterAccessor<int>(this, "DrfOption");
        public ParameterAccessor<bool> ForceDirectMovement => new ParameterAccessor<bool>(this, "ForceDirectMovement");

        #endregion
    }
}
