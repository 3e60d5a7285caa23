using Telbezo.Palplus.Base.Exceptions;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Messaging
{
    /// <summary>
    /// Localizable message that can be reported as an alarm and offers actions to resolve it.
    /// </summary>
    public interface ISystemMessage : ILocalizableMessage
    {
        /// <summary>
        /// The unique identification of the message that should be used to control when systemMessage reports can occur
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// This is different from the error code because it is used to see a systemMessage on the SystemMessageView. A message does not have an error code if it is just an information message.
        /// </para>
        /// 	<para>
        /// Correct value usage is important because a same message can be reported several times and SR Team define a strategy to specify this Id:
        /// </para>
        /// 	<para>
        /// - use 0 when you can report several times this message and you want it to be reported even if the Id not defined
        /// </para>
        /// 	<para>
        /// - use -x when you can report several times this message but you don't want it to be reported if the Id not defined
        /// </para>
        /// 	<para>
        /// - use x when you want the message to be reported only once (excepted when SecondLevelDisplayStrategy is used)
        /// </para>
        /// </remarks>
        string Id { get; }

        /// <summary>
        /// Per the Id remarks, an information-only message has no error code.
        /// </summary>
        PalError ErrorCode { get; }
        /// <summary>
        /// Immediate or Queued; see SystemMessageDisplayMode for which kind of error uses which.
        /// </summary>
        SystemMessageDisplayMode DisplayMode { get; }

        IEnumerable<MessageAction> AvailableActions { get; }
        MessageAction GetAction(int index);
        MessageAction DefaultAction { get; }
    }
}
