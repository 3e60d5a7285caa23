using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents the triggered reset event of a certain digital input.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TriggeredResetEvent : MachineObjectData
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TriggeredResetEventDescription";

        /// <summary>
        /// Constructs a new  <see cref="TriggeredResetEvent" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TriggeredResetEvent(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TriggeredResetEvent update object (that is, copy) which can be use to change properties of TriggeredResetEvent object.
        /// </summary>
        /// <returns>TriggeredResetEvent update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TriggeredResetEvent CreateUpdateObject()
        {
            // The `new` modifier hides the base method; the result is an editable copy, not this
            // instance.
            return (TriggeredResetEvent)(base.CreateUpdateObject().ToModelObject<TriggeredResetEvent>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // The attribute is looked up by reflection on each read; a missing attribute makes
		        // index 0 throw.
		        return (typeof(TriggeredResetEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the SignalOn parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> SignalOn
        {
            // This is a separate parameter from TriggeredInputEvent.SignalOn, even though the
            // names match.
            get { return new ParameterAccessor<System.Boolean>(this, "SignalOn"); }
        }

		/// <summary>
        /// Gets the DebounceTime parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DebounceTime
        {
            // DebounceTime is a double with no validation here; negative or zero values are not
            // rejected by this class.
            get { return new ParameterAccessor<System.Double>(this, "DebounceTime"); }
        }

    }
}
