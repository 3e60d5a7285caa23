/*
 * Exposes one machine object's stored parameters as typed accessors: a waiting time, a referenced
 * trigger event and a digital signal state. Each property builds a new ParameterAccessor bound to
 * this object and a parameter name.
 */
using System.Xml.Serialization;
using Microsoft.Win32;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The SimulatedInputEvent
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, SimulatedInputEvent.TypeName)]
    public class SimulatedInputEvent : MachineObjectData
    {

        /// <summary>
        /// The ModelObject attribute registers this same string, so it ties the class to its
        /// description type.
        /// </summary>
        public const string TypeName = "SimulatedInputEventDescription";

        internal SimulatedInputEvent(MachineObjectData dataObject)
            : base(dataObject)
        { }

        public SimulatedInputEvent CreateUpdateObject()
        {
            // Casts the base update object back to this type so callers keep the typed accessors.
            return PalPlusObjectsExtensions.ToModelObject<SimulatedInputEvent>(base.CreateUpdateObject());
        }

        static ModelObjectAttribute Metadata
        {
            // Index 0 relies on the class carrying the ModelObject attribute.
            get { return (typeof(SimulatedInputEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Waiting time before triggering
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> WaitingTime
        {
            // The string is the lookup key and must match the stored parameter name exactly.
            get { return (new ParameterAccessor<double>(this, "WaitingTime")); }
        }

        /// <summary>
        /// ParameterAccessor for the Event to trigger after the delay
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> TriggerEvent
        {
            // Holds a reference to another machine object rather than the event itself.
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "TriggerEvent")); }
        }

        /// <summary>
        /// ParameterAccessor for the Digital signal state
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> SignalOn
        {
            get { return (new ParameterAccessor<bool>(this, "SignalOn")); }
        }

    }

}
