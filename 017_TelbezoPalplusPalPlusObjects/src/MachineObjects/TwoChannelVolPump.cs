using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Two-Channel Volume Pump.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class TwoChannelVolPump : MachineObjectData, IPumpModule, IHomeable
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "TwoChannelVolPumpDescription";

        /// <summary>
        /// Constructs a new  <see cref="TwoChannelVolPump" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal TwoChannelVolPump(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into TwoChannelVolPump update object (that is, copy) which can be use to change properties of TwoChannelVolPump object.
        /// </summary>
        /// <returns>TwoChannelVolPump update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public TwoChannelVolPump CreateUpdateObject()
        {
            // The `new` modifier hides the base method, so a MachineObjectData reference gets the
            // untyped copy instead.
            return (TwoChannelVolPump)(base.CreateUpdateObject().ToModelObject<TwoChannelVolPump>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // Only this class's own attribute is read (inherit false), and index 0 throws if
		        // it is absent.
		        return (typeof(TwoChannelVolPump).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the DefaultFlowRate parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DefaultFlowRate
        {
            // DefaultFlowRate and MaxFlowRate are stored independently; nothing in this class
            // keeps the default at or below the maximum.
            get { return new ParameterAccessor<System.Double>(this, "DefaultFlowRate"); }
        }

		/// <summary>
        /// Gets the MaxFlowRate parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> MaxFlowRate
        {
            get { return new ParameterAccessor<System.Double>(this, "MaxFlowRate"); }
        }

		/// <summary>
        /// Gets the PistonAcceleration parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PistonAcceleration
        {
            get { return new ParameterAccessor<System.Double>(this, "PistonAcceleration"); }
        }

		/// <summary>
        /// Gets the PistonSynchronizationAdvance parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PistonSynchronizationAdvance
        {
            // PistonSynchronizationAdvance is a raw double with no range check in this class.
            get { return new ParameterAccessor<System.Double>(this, "PistonSynchronizationAdvance"); }
        }

		/// <summary>
        /// Gets the FlowMode parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> FlowMode
        {
            // FlowMode is stored as Int32, and the meaning of each value is not defined in this
            // class.
            get { return new ParameterAccessor<System.Int32>(this, "FlowMode"); }
        }

		/// <summary>
        /// Gets the PistonResetFlowRate parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PistonResetFlowRate
        {
            // PistonResetFlowRate is a separate parameter from DefaultFlowRate and MaxFlowRate,
            // and is not checked against either one here.
            get { return new ParameterAccessor<System.Double>(this, "PistonResetFlowRate"); }
        }

    }
}
