using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Database configuration of a generic two position N port valve.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TwoPositionNPortValve : MachineObjectData, ITwoPositionNPortValve
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TwoPositionNPortValveDescription";

        /// <summary>
        /// Constructs a new  <see cref="TwoPositionNPortValve" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TwoPositionNPortValve(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TwoPositionNPortValve update object (that is, copy) which can be use to change properties of TwoPositionNPortValve object.
        /// </summary>
        /// <returns>TwoPositionNPortValve update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TwoPositionNPortValve CreateUpdateObject()
        {
            // The `new` modifier hides the base method, so the typed copy is returned only through
            // a TwoPositionNPortValve reference.
            return (TwoPositionNPortValve)(base.CreateUpdateObject().ToModelObject<TwoPositionNPortValve>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // Reflection runs on each access, and element 0 throws if the attribute is
		        // missing.
		        return (typeof(TwoPositionNPortValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the ActiveLoadPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ActiveLoadPosition
        {
            // ActiveLoadPosition and StandbyInjectPosition are stored separately, and nothing here
            // keeps them distinct.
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
        public ParameterAccessor<System.String> HomePosition
        {
            // HomePosition is a String here but an Int32 on TwoPositionNPortValveType, so copying
            // it between the two needs a conversion.
            get { return new ParameterAccessor<System.String>(this, "HomePosition"); }
        }

		/// <summary>
        /// Gets the SwitchTime parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> SwitchTime
        {
            // SwitchTime, Velocity and MoveDelay are raw doubles with no range checks in this
            // class.
            get { return new ParameterAccessor<System.Double>(this, "SwitchTime"); }
        }

		/// <summary>
        /// Gets the Velocity parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> Velocity
        {
            get { return new ParameterAccessor<System.Double>(this, "Velocity"); }
        }

		/// <summary>
        /// Gets the MoveDelay parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> MoveDelay
        {
            get { return new ParameterAccessor<System.Double>(this, "MoveDelay"); }
        }

		/// <summary>
        /// Gets the SyncPinLogic parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> SyncPinLogic
        {
            // SyncPinLogic is a bare flag, and its meaning is not defined here.
            get { return new ParameterAccessor<System.Boolean>(this, "SyncPinLogic"); }
        }

		/// <summary>
        /// Gets the Status parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> Status
        {
            // Status is an Int32 whose values are not defined in this class.
            get { return new ParameterAccessor<System.Int32>(this, "Status"); }
        }

		/// <summary>
        /// Gets the ValveDrivePosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ValveDrivePosition
        {
            // ValveDrivePosition is a double, while HomePosition on this class is a String.
            get { return new ParameterAccessor<System.Double>(this, "ValveDrivePosition"); }
        }

    }
}
