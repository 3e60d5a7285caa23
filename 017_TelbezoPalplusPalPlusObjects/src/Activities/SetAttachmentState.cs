using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using System;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Activity that controls an attachment (standard or supported)
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "SetAttachmentState")]
    public class SetAttachmentState : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetAttachmentState"/> object is instantiated.
        /// </summary>
        internal SetAttachmentState(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetAttachmentState() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetAttachmentState" from the attribute.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObject attribute is removed.
                return (ModelObjectAttribute) typeof(SetAttachmentState).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// Attachment to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// True extended, False retracted
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)true", 1)]
        public ParameterAccessor<bool> State
        {
            // The default "(Object)true" means extended.
            get {return new ParameterAccessor<bool>(this, "State");}
        }

        /// <summary>
        /// Mode   0= Standard, 1 = Supported
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)0", 2)]
        public ParameterAccessor<int> Mode
        {
            // The int mode defaults to 0, which is Standard. The summary lists only 0 and 1.
            get {return new ParameterAccessor<int>(this, "Mode");}
        }

        /// <summary>
        /// Grip Offset (does not apply to containers)
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object){  Name=0,Position= { X= 0.0, Y=0.0, Z=0.0, S=0.0, R=0.0, T=0.0 }}", 3)]
        public ParameterAccessor<Vector> Offset
        {
            // The default text is an all-zero six-component position (X, Y, Z, S, R, T) with
            // Name=0, so there is no offset by default.
            get {return new ParameterAccessor<Vector>(this, "Offset");}
        }
    }
}
