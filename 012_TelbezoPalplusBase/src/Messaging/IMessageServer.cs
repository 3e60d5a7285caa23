/*
 * Accepts localizable messages for queuing; the bool reports whether enqueueing succeeded.
 */
namespace Telbezo.Palplus.Base.Messaging
{
    public interface IMessageServer
    {
        bool TryEnqueueMessage(ILocalizableMessage message);
    }
}
