namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Represents the state of the communication channel.
    /// </summary>
    public enum ChannelState
    {
        /// <summary>
        /// The channel is closed.
        /// </summary>
        Closed,

        /// <summary>
        /// The channel is faulted.
        /// </summary>
        Faulted,

        /// <summary>
        /// The channel is opening.
        /// </summary>
        Opening,
 
        /// <summary>
        /// The channel is opened.
        /// </summary>
        Opened,

        /// <summary>
        /// The channel is closing.
        /// </summary>
        Closing
    }
}
