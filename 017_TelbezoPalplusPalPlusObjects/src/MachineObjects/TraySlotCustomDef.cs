using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Specifies custom slot definition to be used for <see cref="ITraySlot"/> operations.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TraySlotCustomDef : MachineObjectData, ITeachingGeometryInfo, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TraySlotCustomDefDescription";

        /// <summary>
        /// Constructs a new  <see cref="TraySlotCustomDef" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TraySlotCustomDef(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TraySlotCustomDef update object (that is, copy) which can be use to change properties of TraySlotCustomDef object.
        /// </summary>
        /// <returns>TraySlotCustomDef update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TraySlotCustomDef CreateUpdateObject()
        {
            // The `new` modifier hides the base method rather than overriding it, so a caller
            // holding a MachineObjectData reference gets the base copy, not this typed one.
            // ToModelObject<TraySlotCustomDef>() already yields this type, so the cast only
            // restates the return type.
            return (TraySlotCustomDef)(base.CreateUpdateObject().ToModelObject<TraySlotCustomDef>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // The index [0] assumes the class carries its ModelObject attribute; without it
		        // the lookup throws. Passing false ignores inherited attributes, so only this
		        // class's own declaration counts.
		        return (typeof(TraySlotCustomDef).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the IsImmutable parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsImmutable
        {
            // Each get builds a new accessor bound to this instance. The string must match the
            // stored parameter name exactly, and renaming the property does not rename the
            // parameter.
            get { return new ParameterAccessor<System.Boolean>(this, "IsImmutable"); }
        }

		/// <summary>
        /// Gets the IsEmbeddedResource parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsEmbeddedResource
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsEmbeddedResource"); }
        }

		/// <summary>
        /// Gets the SlotType parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SlotType
        {
            // Holds a reference to another machine object, not the object itself.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SlotType"); }
        }

		/// <summary>
        /// Gets the DefaultOffsetFromParent parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> DefaultOffsetFromParent
        {
            // DefaultOffsetFromParent and DefaultRotationFromParent share the Vector type but are
            // separate parameters, so setting one leaves the other unchanged.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "DefaultOffsetFromParent"); }
        }

		/// <summary>
        /// Gets the DefaultRotationFromParent parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> DefaultRotationFromParent
        {
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "DefaultRotationFromParent"); }
        }

    }
}
