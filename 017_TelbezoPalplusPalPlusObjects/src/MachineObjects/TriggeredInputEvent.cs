using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents the triggered input event of a certain digital input.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TriggeredInputEvent : MachineObjectData
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TriggeredInputEventDescription";

        /// <summary>
        /// Constructs a new  <see cref="TriggeredInputEvent" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TriggeredInputEvent(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TriggeredInputEvent update object (that is, copy) which can be use to change properties of TriggeredInputEvent object.
        /// </summary>
        /// <returns>TriggeredInputEvent update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TriggeredInputEvent CreateUpdateObject()
        {
            // The `new` modifier hides rather than overrides, so the typed copy comes back only
            // when called through a TriggeredInputEvent reference.
            return (TriggeredInputEvent)(base.CreateUpdateObject().ToModelObject<TriggeredInputEvent>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // This throws if the ModelObject attribute is missing, because index 0 is read
		        // without a check.
		        return (typeof(TriggeredInputEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the SignalOn parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> SignalOn
        {
            // The parameter name is the same as in TriggeredResetEvent, but each object keeps its
            // own value.
            get { return new ParameterAccessor<System.Boolean>(this, "SignalOn"); }
        }

		/// <summary>
        /// Gets the LowActive parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> LowActive
        {
            // LowActive is the one parameter present here and absent from TriggeredResetEvent, so
            // shared handling of both events cannot rely on it.
            get { return new ParameterAccessor<System.Boolean>(this, "LowActive"); }
        }

		/// <summary>
        /// Gets the DebounceTime parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DebounceTime
        {
            // DebounceTime is a double with no range check in this class; its unit is not stated
            // here.
            get { return new ParameterAccessor<System.Double>(this, "DebounceTime"); }
        }

    }
}
