namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// A validation message about a topic (a parameter, a module, ...), shown as
    /// "&lt;topicDisplayName&gt; - &lt;message&gt;".
    /// </summary>
    internal class ValidationMessage : IValidationMessage
    {
        internal ValidationMessage(string topic, string topicDisplayName, string message, MessageSeverity severity)
        {
            Topic = topic;
            TopicDisplayName = topicDisplayName;
            Message = message;
            Severity = severity;
        }

        public string Topic { get; private set; }

        /// <summary>
        /// The display name of the topic when the message was created; may be null.
        /// </summary>
        internal string TopicDisplayName { get; private set; }

        public string Message { get; private set; }

        public MessageSeverity Severity { get; private set; }

        public string GetMessage(string topicDisplayName)
        {
            if (string.IsNullOrEmpty(topicDisplayName))
            {
                return Message;
            }
            return topicDisplayName + " - " + Message;
        }

        public override string ToString()
        {
            return GetMessage(TopicDisplayName ?? Topic);
        }
    }
}
