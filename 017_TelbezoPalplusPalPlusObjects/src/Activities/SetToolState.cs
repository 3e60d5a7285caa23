/*
 * Activity model object with two parameters, a machine object reference keyed "Attachable" and a
 * bool keyed "AttachmentState". Instances come from the public empty constructor or, inside this
 * assembly, from an existing ActivityData, and TypeName reports the name stored in the ModelObject
 * attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetToolState")]
    public class SetToolState : ActivityData
    {
        #region Constructors

        internal SetToolState(ActivityData dataObject) : base(dataObject) { }

        public SetToolState() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every TypeName read, since nothing here caches the attribute;
                // the [0] index throws if the class loses its ModelObject attribute.
                return typeof(SetToolState).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Attachable
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Attachable"); }
        }

        public ParameterAccessor<bool> AttachmentState
        {
            get { return new ParameterAccessor<bool>(this, "AttachmentState"); }
        }

        #endregion
    }
}
