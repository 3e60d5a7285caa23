namespace Telbezo.Palplus.Base.Messaging
{
    /// <summary>
    /// Immediate is value 0, so an unset field of this type reads as Immediate, the non-recoverable
    /// mode.
    /// </summary>
    public enum SystemMessageDisplayMode
    {
        /// <summary>
        /// used for not recoverable error (error such as robot problem that can stop complete system)
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// This enumeration is used to define how a SystemMessage can be displayed on PalPlus. This define the message priority of the SystemMessage)
        /// </para>
        /// </remarks>
        Immediate,

        /// <summary>
        /// Queued message is for recoverable error (use Queued)
        /// </summary>
        Queued,
    }
}
