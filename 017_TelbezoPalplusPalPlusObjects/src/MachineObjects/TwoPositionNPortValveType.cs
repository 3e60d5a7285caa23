using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generic two position N port valve configuration.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TwoPositionNPortValveType : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, IValveType
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TwoPositionNPortValveTypeDescription";

        /// <summary>
        /// Constructs a new  <see cref="TwoPositionNPortValveType" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TwoPositionNPortValveType(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TwoPositionNPortValveType update object (that is, copy) which can be use to change properties of TwoPositionNPortValveType object.
        /// </summary>
        /// <returns>TwoPositionNPortValveType update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TwoPositionNPortValveType CreateUpdateObject()
        {
            // The `new` modifier hides rather than overrides; the cast matches the generic
            // argument passed to ToModelObject.
            return (TwoPositionNPortValveType)(base.CreateUpdateObject().ToModelObject<TwoPositionNPortValveType>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // Only this class's own attribute counts, and a missing attribute makes index 0
		        // throw.
		        return (typeof(TwoPositionNPortValveType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the IsImmutable parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsImmutable
        {
            // IsImmutable is only stored here; this class does not block edits when it is set.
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
        /// Gets the ActiveLoadPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ActiveLoadPosition
        {
            // These position names match TwoPositionNPortValve, but each object keeps its own
            // values.
            get { return new ParameterAccessor<System.Double>(this, "ActiveLoadPosition"); }
        }

		/// <summary>
        /// Gets the StandbyInjectPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> StandbyInjectPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "StandbyInjectPosition"); }
        }

		/// <summary>
        /// Gets the HomePosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> HomePosition
        {
            // HomePosition is an Int32 here, unlike the String used on TwoPositionNPortValve.
            get { return new ParameterAccessor<System.Int32>(this, "HomePosition"); }
        }

		/// <summary>
        /// Gets the SwitchTime parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> SwitchTime
        {
            get { return new ParameterAccessor<System.Double>(this, "SwitchTime"); }
        }

		/// <summary>
        /// Gets the MoveDelay parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> MoveDelay
        {
            // MoveDelay and SwitchTime are unchecked doubles, and this type has no Velocity
            // parameter.
            get { return new ParameterAccessor<System.Double>(this, "MoveDelay"); }
        }

		/// <summary>
        /// Gets the SyncPinLogic parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> SyncPinLogic
        {
            get { return new ParameterAccessor<System.Boolean>(this, "SyncPinLogic"); }
        }

    }
}
