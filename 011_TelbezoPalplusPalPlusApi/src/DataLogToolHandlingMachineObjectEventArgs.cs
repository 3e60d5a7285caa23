using System;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    public class DataLogToolHandlingMachineObjectEventArgs : DataLogMachineObjectEventArgs
    {
        public DataLogToolHandlingMachineObjectEventArgs(MachineObjectReference modifiedMachineObject, SubscriptionTopics topic, string parameterName) :
            base(modifiedMachineObject, topic, parameterName)
        {}

        /// <summary>
        /// The changed type tells whether the change came from the subscription itself or reached
        /// it directly or indirectly.
        /// </summary>
        public DataLogToolHandlingMachineObjectEventArgs(MachineObjectChangedType type, MachineObjectReference modifiedMachineObject, SubscriptionTopics topic, string parameterName) 
            : base(type, modifiedMachineObject, topic, parameterName)
        { }

        /// <summary>
        /// The tool reference provides the reference of the tool that is being handled by an attachment  (i.e. when a tool is
        /// attached to a tool holder the reference points to the tool and not the tool holder (ObjectReference)
        /// </summary>
        public MachineObjectReference ToolReference { get; internal set; }

        /// <summary>
        /// Describes if the tool reference is an attchment or a detachment to the ObjectReference.
        /// </summary>
        internal ToolHandlingTypes ToolHandling { get; set; }

        public override string ToString()
        {
            // The placeholders are not in argument order: {4} is ToolHandling after the topic and
            // {5} is ToolReference.
            return String.Format("<DataLogToolHandlingMachineObjectEventArgs[{0}/{4}] {1}={2} on {3} child:{5}>", this.Topic, this.ParameterName, this.ParameterValue, this.ObjectReference, this.ToolHandling, this.ToolReference);
        }
    }
}
