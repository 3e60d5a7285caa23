using System;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    public class DataLogMachineObjectEventArgs : EventArgs
    {
        /// <summary>
        /// The machine object reference with the changed data (which is what the application subscribed if not a tool attachment or detachment)
        /// This property provides the reference if the changed data belongs to. This is used for robot and other internal updates to recognize
        /// data changes from other references than the actual subscribed references.
        /// </summary>
        public MachineObjectReference ObjectReference { get; private set; }

        /// <summary>
        /// Describes how the changed object reference/topic relates to the currently set subscription (Subscription, Direct or Indirect).
        /// </summary>
        public MachineObjectChangedType ChangedType { get; private set; }

        /// <summary>
        /// The subscribed topic type that triggered the data log changed event.
        /// </summary>
        public SubscriptionTopics Topic { get; private set; }

        /// <summary>
        /// The changed parameter name.
        /// </summary>
        public string ParameterName { get; private set; }

        /// <summary>
        /// The changed parameter value.
        /// </summary>
        public object ParameterValue { get; internal set; }

        /// <summary>
        /// Without an explicit type, the change is reported as coming from the subscription itself.
        /// </summary>
        public DataLogMachineObjectEventArgs(MachineObjectReference modifiedObjectReference, SubscriptionTopics topic,
            string parameterName)
            : this(MachineObjectChangedType.MachineObjectModified, modifiedObjectReference, topic, parameterName)
        { }

        public DataLogMachineObjectEventArgs(MachineObjectChangedType type, MachineObjectReference modifiedObjectReference, 
            SubscriptionTopics topic, string parameterName)
        {
            this.ChangedType = type;
            this.ObjectReference = modifiedObjectReference;
            this.Topic = topic;
            this.ParameterName = parameterName;
        }

        public override string ToString()
        {
            return String.Format("<DataLogMachineObjectEventArgs[{0}] {1}={2} on {3}>", Topic, ParameterName, ParameterValue, ObjectReference);
        }
    }
}
