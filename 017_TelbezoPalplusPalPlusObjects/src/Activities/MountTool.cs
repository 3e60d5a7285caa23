/*
 * Exposes the MountTool activity over ActivityData with two machine-object references, ParkSlot
 * and Tool, and one bool flag, DisablePlungerCheck. Each read creates a new accessor keyed by the
 * property's name.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MountTool")]
    public class MountTool : ActivityData
    {
        #region Construction

        internal MountTool(ActivityData dataObject) : base(dataObject)
        {
        }

        public MountTool()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Because inherit is false, a subclass would not see this attribute, and the [0] index
        /// throws when none is declared.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MountTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> ParkSlot => new ParameterAccessor<MachineObjectReference>(this, "ParkSlot");
        public ParameterAccessor<MachineObjectReference> Tool => new ParameterAccessor<MachineObjectReference>(this, "Tool");
        public ParameterAccessor<bool> DisablePlungerCheck => new ParameterAccessor<bool>(this, "DisablePlungerCheck");
        #endregion
    }
}
