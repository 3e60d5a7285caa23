/*
 * Typed wrapper for the EnablePalDriveUtility activity: it reads its own command name from its
 * ModelObject attribute by reflection, and exposes one machine-object reference parameter through
 * a ParameterAccessor bound to this instance.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Enables the given PAL drive.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "EnablePalDriveUtility")]
    public class EnablePalDriveUtility : ActivityData
    {
        /// <summary>
        /// Visible within the assembly; wraps an existing ActivityData.
        /// </summary>
        internal EnablePalDriveUtility(ActivityData dataObject) : base(dataObject) { }
        public EnablePalDriveUtility() : base() { }

        /// <summary>
        /// The name associated with the EnablePalDriveUtility activity.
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
                // Reflects on every read, with no caching; index 0 is valid because the class
                // carries one ModelObject attribute, so TypeName yields "EnablePalDriveUtility".
                return (typeof(EnablePalDriveUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get
            {
                // Each get returns a new accessor tied to this instance under the key
                // "machineObject", which starts lowercase, unlike the property name.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
