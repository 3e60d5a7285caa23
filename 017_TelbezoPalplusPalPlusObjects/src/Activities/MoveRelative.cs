/*
 * Exposes the MoveRelative activity over ActivityData with a ReferencePoint machine object, three
 * double offsets along X, Y and Z, an acceleration factor, an int DrfOption and a bool
 * ForceDirectMovement flag. Its last three keys match those of MoveAbsolute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveRelative")]
    public class MoveRelative : ActivityData
    {
        #region Construction

        internal MoveRelative(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveRelative()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveRelative).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// ReferencePoint has no counterpart in MoveAbsolute, and this class has no Part key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> ReferencePoint => new ParameterAccessor<MachineObjectReference>(this, "ReferencePoint");
        /// <summary>
        /// The offsets use Movement keys rather than Destination keys, and each is a separate
        /// double.
        /// </summary>
        public ParameterAccessor<double> MovementX => new ParameterAccessor<double>(this, "MovementX");
        public ParameterAccessor<double> MovementY => new ParameterAccessor<double>(this, "MovementY");
        public ParameterAccessor<double> MovementZ => new ParameterAccessor<double>(this, "MovementZ");
        public ParameterAccessor<double> AccelerationFactor => new ParameterAccessor<double>(this, "AccelerationFactor");
        public ParameterAccessor<int> DrfOption => new ParameterAccessor<int>(this, "DrfOption");
        public ParameterAccessor<bool> ForceDirectMovement => new ParameterAccessor<bool>(this, "ForceDirectMovement");

        #endregion
    }
}
