using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// USPE Cartridge Type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class UspeCartridgeType : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, IRackItemType
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "UspeCartridgeTypeDescription";

        /// <summary>
        /// Constructs a new  <see cref="UspeCartridgeType" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal UspeCartridgeType(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into UspeCartridgeType update object (that is, copy) which can be use to change properties of UspeCartridgeType object.
        /// </summary>
        /// <returns>UspeCartridgeType update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public UspeCartridgeType CreateUpdateObject()
        {
            // The `new` modifier hides the base method, so the typed copy comes back only through
            // a UspeCartridgeType reference.
            return (UspeCartridgeType)(base.CreateUpdateObject().ToModelObject<UspeCartridgeType>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // This throws if the ModelObject attribute is absent, because index 0 is read
		        // without a check.
		        return (typeof(UspeCartridgeType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the IsImmutable parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsImmutable
        {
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
        /// Gets the Diameter parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> Diameter
        {
            // Diameter, Height and Volume are stored independently, so Volume is not derived from
            // the other two here.
            get { return new ParameterAccessor<System.Double>(this, "Diameter"); }
        }

		/// <summary>
        /// Gets the Height parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> Height
        {
            get { return new ParameterAccessor<System.Double>(this, "Height"); }
        }

		/// <summary>
        /// Gets the MaxUpperAdditionalHeight parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> MaxUpperAdditionalHeight
        {
            // MaxUpperAdditionalHeight is not checked against Height in this class.
            get { return new ParameterAccessor<System.Double>(this, "MaxUpperAdditionalHeight"); }
        }

		/// <summary>
        /// Gets the Volume parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> Volume
        {
            get { return new ParameterAccessor<System.Double>(this, "Volume"); }
        }

		/// <summary>
        /// Gets the ZTolerance parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ZTolerance
        {
            // ZTolerance is a raw double with no sign check.
            get { return new ParameterAccessor<System.Double>(this, "ZTolerance"); }
        }

		/// <summary>
        /// Gets the AnchorOffset parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> AnchorOffset
        {
            get { return new ParameterAccessor<System.Double>(this, "AnchorOffset"); }
        }

		/// <summary>
        /// Gets the DisposeInWasteContainer parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> DisposeInWasteContainer
        {
            get { return new ParameterAccessor<System.Boolean>(this, "DisposeInWasteContainer"); }
        }

		/// <summary>
        /// Gets the AttachmentSpecifier parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> AttachmentSpecifier
        {
            // AttachmentSpecifier is an Int32 whose values are not defined in this class.
            get { return new ParameterAccessor<System.Int32>(this, "AttachmentSpecifier"); }
        }

		/// <summary>
        /// Gets the DefNdlPenetrDepth parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DefNdlPenetrDepth
        {
            // Nothing here keeps DefNdlPenetrDepth at or below MaxNdlPenetrDepth.
            get { return new ParameterAccessor<System.Double>(this, "DefNdlPenetrDepth"); }
        }

		/// <summary>
        /// Gets the MaxNdlPenetrDepth parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> MaxNdlPenetrDepth
        {
            get { return new ParameterAccessor<System.Double>(this, "MaxNdlPenetrDepth"); }
        }

		/// <summary>
        /// Gets the PenetrationSpeed parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PenetrationSpeed
        {
            // PenetrationSpeed and DepenetrationSpeed are separate values, and neither is checked
            // for zero or a negative value.
            get { return new ParameterAccessor<System.Double>(this, "PenetrationSpeed"); }
        }

		/// <summary>
        /// Gets the DepenetrationSpeed parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DepenetrationSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "DepenetrationSpeed"); }
        }

		/// <summary>
        /// Gets the AllowNeedleTransport parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> AllowNeedleTransport
        {
            get { return new ParameterAccessor<System.Boolean>(this, "AllowNeedleTransport"); }
        }

		/// <summary>
        /// Gets the IsNeedleSealable parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsNeedleSealable
        {
            // IsNeedleSealable is stored apart from the seal search parameters below; this class
            // does not make them depend on it.
            get { return new ParameterAccessor<System.Boolean>(this, "IsNeedleSealable"); }
        }

		/// <summary>
        /// Gets the SealSearchSpeed parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> SealSearchSpeed
        {
            get { return new ParameterAccessor<System.Double>(this, "SealSearchSpeed"); }
        }

		/// <summary>
        /// Gets the SealSearchDistance parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> SealSearchDistance
        {
            get { return new ParameterAccessor<System.Double>(this, "SealSearchDistance"); }
        }

		/// <summary>
        /// Gets the SealCurrent parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> SealCurrent
        {
            // SealCurrent is a raw double, and its unit and bounds are not given here.
            get { return new ParameterAccessor<System.Double>(this, "SealCurrent"); }
        }

		/// <summary>
        /// Gets the TipLength parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> TipLength
        {
            // TipLength is stored unchecked and is not tied to any depth parameter here.
            get { return new ParameterAccessor<System.Double>(this, "TipLength"); }
        }

    }
}
