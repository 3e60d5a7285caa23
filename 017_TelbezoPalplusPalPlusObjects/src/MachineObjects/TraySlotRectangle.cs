using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents tray slots applicable to rack items with rectangle cutout in top.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TraySlotRectangle : MachineObjectData, ITeachable, ITraySlot
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TraySlotRectangleDescription";

        /// <summary>
        /// Constructs a new  <see cref="TraySlotRectangle" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TraySlotRectangle(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TraySlotRectangle update object (that is, copy) which can be use to change properties of TraySlotRectangle object.
        /// </summary>
        /// <returns>TraySlotRectangle update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TraySlotRectangle CreateUpdateObject()
        {
            // The `new` modifier hides the base method, so the typed copy is returned only through
            // a TraySlotRectangle reference.
            return (TraySlotRectangle)(base.CreateUpdateObject().ToModelObject<TraySlotRectangle>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // The attribute is read by reflection on every access; nothing caches it. The read
		        // fails if the attribute is removed.
		        return (typeof(TraySlotRectangle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the ExtensionX parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ExtensionX
        {
            // The accessor is created on each read, so holding one across edits still addresses
            // the same named parameter of this instance.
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
            // The offset parameter name is the same as in TraySlotCustom, so code written against
            // either class can use one string for it.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "OffsetFromParent"); }
        }

    }
}
