using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// Any vial will have a state. These states are used by the
    /// <see cref="Telbezo.Palplus.Integration.Controls.TrayControls.TrayViewControl"/> to provide
    /// appropriate visual feedback.
    /// </summary>
    [DataContract]
    public enum VialStates
    {
        /// <summary>
        /// Just created. No decision required yet, by whom this vial will be hanlded
        /// </summary>
        [EnumMember]
        Created,

        /// <summary>
        /// The vial is queued, will be handled
        /// </summary>
        [EnumMember]
        Queued,

        /// <summary>
        /// A driver is currently handling this vial, i.e. it is about to be handled or it is currently under execution
        /// </summary>
        [EnumMember]
        Running,

        /// <summary>
        /// The vial was handled without any problems
        /// </summary>
        [EnumMember]
        Success,

        /// <summary>
        /// Something went wrong while handling the vial
        /// </summary>
        [EnumMember]
        Failed,

        /// <summary>
        /// The job of the vial waits in the queue
        /// </summary>
        [EnumMember]
        Pending,

        /// <summary>
        /// The job of the vial is being executed
        /// </summary>
        [EnumMember]
        InAction,

        /// <summary>
        /// The job of the vial is paused
        /// </summary>
        [EnumMember]
        Paused,

        /// <summary>
        /// The job of the vial has been processed
        /// </summary>
        [EnumMember]
        Processed,

        /// <summary>
        /// The job of the vial has been processed with a result other than Ok
        /// </summary>
        [EnumMember]
        Target,

        /// <summary>
        /// Clears the state shown for the vial
        /// </summary>
        [EnumMember]
        Reset
    }
}
