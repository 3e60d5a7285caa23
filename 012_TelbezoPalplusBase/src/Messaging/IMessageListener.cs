/*
 * Receiver that is handed each new message wrapped in a queue entry.
 */
namespace Telbezo.Palplus.Base.Messaging
{
    public interface IMessageListener
    {
        void ReportNewMessage(MessageQueueEntry<ILocalizableMessage> message);
    }
}
