using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents tray slots applicable to custom rack items.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TraySlotCustom : MachineObjectData, ITeachable, ITraySlot
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TraySlotCustomDescription";

        /// <summary>
        /// Constructs a new  <see cref="TraySlotCustom" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TraySlotCustom(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TraySlotCustom update object (that is, copy) which can be use to change properties of TraySlotCustom object.
        /// </summary>
        /// <returns>TraySlotCustom update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TraySlotCustom CreateUpdateObject()
        {
            // The `new` modifier hides rather than overrides, so which version runs depends on the
            // static type of the reference. The result is a copy, and edits to it do not reach
            // this instance until it is saved.
            return (TraySlotCustom)(base.CreateUpdateObject().ToModelObject<TraySlotCustom>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // This throws if the class ever loses its ModelObject attribute, because element 0
		        // is read without a length check.
		        return (typeof(TraySlotCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the ExtensionX parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ExtensionX
        {
            // ExtensionX and ExtensionY are plain doubles with no range check here; any limits are
            // enforced elsewhere, if at all.
            get { return new ParameterAccessor<System.Double>(this, "ExtensionX"); }
        }

		/// <summary>
        /// Gets the ExtensionY parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ExtensionY
        {
            get { return new ParameterAccessor<System.Double>(this, "ExtensionY"); }
        }

		/// <summary>
        /// Gets the OffsetFromParent parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> OffsetFromParent
        {
            // This file uses OffsetFromParent, not the DefaultOffsetFromParent name used by
            // TraySlotCustomDef, so code that copies between the two must map the names.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "OffsetFromParent"); }
        }

		/// <summary>
        /// Gets the SlotType parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SlotType
        {
            get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SlotType"); }
        }

		/// <summary>
        /// Gets the SlotDef parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SlotDef
        {
            // SlotDef and SlotType are separate references, so setting one does not update the
            // other.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SlotDef"); }
        }

    }
}
