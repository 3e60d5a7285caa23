using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Specifies shape of custom tray slots.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TraySlotTypeCustom : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, ITraySlotType
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TraySlotTypeCustomDescription";

        /// <summary>
        /// Constructs a new  <see cref="TraySlotTypeCustom" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TraySlotTypeCustom(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TraySlotTypeCustom update object (that is, copy) which can be use to change properties of TraySlotTypeCustom object.
        /// </summary>
        /// <returns>TraySlotTypeCustom update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TraySlotTypeCustom CreateUpdateObject()
        {
            // The `new` modifier hides the base method, and the cast matches the generic argument
            // passed to ToModelObject.
            return (TraySlotTypeCustom)(base.CreateUpdateObject().ToModelObject<TraySlotTypeCustom>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // Only this class's own attribute is read (inherit false), and element 0 must
		        // exist or the lookup throws.
		        return (typeof(TraySlotTypeCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the IsImmutable parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsImmutable
        {
            // IsImmutable and IsEmbeddedResource are only stored here; nothing in this class
            // checks them before an edit.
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
        /// Gets the ExtensionX parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ExtensionX
        {
            // The type keeps its own ExtensionX and ExtensionY. A slot holding the same names
            // keeps separate values, and nothing here links the two.
            get { return new ParameterAccessor<System.Double>(this, "ExtensionX"); }
        }

		/// <summary>
        /// Gets the ExtensionY parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ExtensionY
        {
            get { return new ParameterAccessor<System.Double>(this, "ExtensionY"); }
        }

    }
}
