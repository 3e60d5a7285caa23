using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetContactState")]
    public class SetContactState : ActivityData
    {
        /// <summary>
        /// Internal constructor. Called from inside the scope when the <see cref="SetContactState"/> object is instantiated.
        /// </summary>
        internal SetContactState(ActivityData dataObject) : base(dataObject) {}
        /// <summary> Default Constructor </summary>
        public SetContactState() : base() {}

        /// <summary> Method for getting the actual activity model object class type name </summary>
        public static string TypeName
        {
            get
            {
                // Returns "SetContactState" from the attribute. This class has no summary of its
                // own.
                return Metadata.Name;
            }
        }

        /// <summary> Method for getting the actual activity model object class description </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws without the attribute, and the lookup is repeated on every read.
                return (ModelObjectAttribute) typeof(SetContactState).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
            }
        }

        /// <summary>
        /// The Loader Door to control
        /// </summary>
        [Parameter(DirectionType.In, false, "", 0)]
        public ParameterAccessor<MachineObjectReference> Target
        {
            // The key is "Target" and the default text is empty.
            get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
        }

        /// <summary>
        /// True for jockey pulley down; False for jockey pulley up
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object)true", 1)]
        public ParameterAccessor<bool> State
        {
            // The default is "(Object)true", which means jockey pulley down per the summary.
            get {return new ParameterAccessor<bool>(this, "State");}
        }

        /// <summary>
        /// Grip Offset
        /// </summary>
        [Parameter(DirectionType.In, false, "(Object){  Name=0,Position= { X= 0.0, Y=0.0, Z=0.0, S=0.0, R=0.0, T=0.0 }}", 2)]
        public ParameterAccessor<Vector> Offset
        {
            // The same all-zero six-component default offset text as SetAttachmentState, with
            // Name=0.
            get {return new ParameterAccessor<Vector>(this, "Offset");}
        }
    }
}
