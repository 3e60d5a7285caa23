using System;

namespace Telbezo.Palplus.Base.Messaging
{
    /// <summary>
    /// A message as it was put into a message queue, with the time it was queued.
    /// </summary>
    public class MessageQueueEntry<T>
    {
        public MessageQueueEntry(T message)
        {
            Message = message;
            Enqueued = DateTime.Now;
        }

        public T Message { get; private set; }

        public DateTime Enqueued { get; private set; }
    }
}
